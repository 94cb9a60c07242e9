using Com.Solvaza.Common;

namespace Com.Solvaza.SearchCondition {
    /// <summary>
    /// Search condition for the column list page. Its query never varies with the race ID.
    /// </summary>
    public class ColumnListSearchCondition : SearchCondition {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ColumnListSearchCondition() {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        ///<param name="id">レースＩＤ</param>
        public ColumnListSearchCondition(string id) {
            RaceID = id;
        }

        /// <summary>
        /// 検索条件の保存 
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dest">コピー先</param>
        public void SaveCondition(ColumnListSearchCondition src, ColumnListSearchCondition dest) {
            dest.RaceID = src.RaceID;
        }

        /// <summary>
        /// 検索条件の取得
        /// </summary>
        /// <returns>検索条件</returns>
        public override string getCondition() {
            // Always the fixed query "Data=Dummy", even when a race ID was given to the
            // constructor.
            return "Data=Dummy";
        }
    }
}
