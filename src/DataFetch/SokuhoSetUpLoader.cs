using Com.Solvaza.Common;
using Com.Solvaza.DataClass;
using Com.Solvaza.SearchCondition;

namespace DataFetch
{
    /// <summary>
    /// 速報セットアップ情報検索エンジンクラス
    /// </summary>
    class SokuhoSetUpLoader : RaceDataGateway
    {
        private string _condition;

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="condition">検索条件</param>
        public SokuhoSetUpLoader(SokuhoSetUpSearchCondition condition)
        {
            _condition = condition.getCondition();
        }

        /// <summary>
        /// データ取得
        /// </summary>
        /// <param name="data">セットアップデータクラス</param>
        public void GetData(SokuhoSetUpDataClass data)
        {
        }

        /// <summary>
        /// DataSpec
        /// </summary>
        public override string DataSpec
        {
            // This returns the same spec string as the license sender.
            get { return "XXXX"; }
        }
    }
}
