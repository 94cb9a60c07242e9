using Com.Solvaza.Common;
using Com.Solvaza.DataClass;
using Com.Solvaza.SearchCondition;

namespace DataFetch
{
    /// <summary>
    /// セットアップ情報検索エンジンクラス
    /// </summary>
    class SetUpLoader : RaceDataGateway
    {
        private string _condition;

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="condition">検索条件</param>
        public SetUpLoader(SetUpSearchCondition condition)
        {
            _condition = condition.getCondition();
        }

        /// <summary>
        /// データ取得
        /// </summary>
        /// <param name="data">セットアップデータクラス</param>
        public void GetData(SetUpDataClass data)
        {
        }

        /// <summary>
        /// DataSpec
        /// </summary>
        public override string DataSpec
        {
            // This type only returns its data spec; the stored condition is never sent.
            get { return "LGIN"; }
        }
    }
}
