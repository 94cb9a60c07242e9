namespace Com.Solvaza.GlobalNavi
{
    /// <summary>
    /// グローバルナビの定義
    /// </summary>
    public class GlobalNaviConst
    {
        /// <summary>
        /// ナビゲーションボタンの種類（値はボタンの位置・画像リストの順番）
        /// </summary>
        public enum GlobalNaviType
        {
            /// <summary>なし</summary>
            none = -1,

            /// <summary>馬柱</summary>
            horsePillarImage = 0,

            /// <summary>データ</summary>
            dataImage = 1,

            /// <summary>調教</summary>
            trainingImage = 2,

            /// <summary>コメント</summary>
            commentImage = 3,

            /// <summary>本紙見解</summary>
            opinionImage = 4,

            /// <summary>予想</summary>
            expectImage = 5,

            /// <summary>オッズ</summary>
            oddsImage = 6,

            /// <summary>結果</summary>
            resultImage = 7,

            /// <summary>購入</summary>
            purchaseImage = 8,

            /// <summary>印刷</summary>
            printingImage = 9,

            /// <summary>戦績</summary>
            sensekiImage = 10
        }
    }
}
