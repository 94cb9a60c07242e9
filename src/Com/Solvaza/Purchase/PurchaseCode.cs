namespace Com.Solvaza.Purchase
{
    public static class PurchaseCode
    {
        /// <summary>
        /// 式別を識別するための値
        /// </summary>
        public enum Sikibetu
        {
            /// <summary>
            /// Numbering starts at 1, so Wakuren is 3 and Wide is 5. Reordering the members changes
            /// every stored or compared code.
            /// </summary>
            Tansyo = 1, //単勝
            Fukusyo, //複勝
            Wakuren, //枠連
            Umaren, //馬連
            Wide, //ワイド
            Umatan, //馬単
            Sanren, //三連複
            Santan, //三連単
        }

        /// <summary>
        /// 方式コードを識別するための値
        /// </summary>
        public enum Housiki
        {
            /// <summary>
            /// Numbering starts at 0, so Box is 2, Nagasi1 is 3 and Multi1 is 9. The values depend
            /// on declaration order.
            /// </summary>
            Normal = 0, //通常
            Formation, //フォーメーション
            Box, //ボックス
            Nagasi1, //流し
            Nagasi2, //流し
            Nagasi3, //流し
            Nagasi12, //流し
            Nagasi13, //流し
            Nagasi23, //流し

            Multi1, //マルチ（単騎）
            Multi12, //マルチフォーメーション
            Multi13, //マルチフォーメーション
            Multi23, //マルチフォーメーション
        }
    }
}
