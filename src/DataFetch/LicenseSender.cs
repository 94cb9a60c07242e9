using Com.Solvaza.Common;
using Com.Solvaza.DataClass;
using Com.Solvaza.SearchCondition;
using System;


namespace DataFetch
{
    /// <summary>
    /// ライセンス一時解除検索エンジンクラス
    /// </summary>
    class LicenseSender :RaceDataGateway 
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LicenseSender() {}

        /// <summary>
        /// データ送信
        /// </summary>
        /// <param name="licenseKey">ライセンスキー</param>
        /// <returns>取得処理の戻り値</returns>
        public int SendData(String licenseKey)
        {
            /// ライセンスキーの送信
            return SetServiceKey(licenseKey);
        }

        /// <summary>
        /// DataSpec
        /// </summary>
        public override string DataSpec
        {
            get { return "XXXX"; }
        }
    }
}
