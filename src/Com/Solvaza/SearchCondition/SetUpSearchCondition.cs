using Com.Solvaza.Common;

namespace Com.Solvaza.SearchCondition {
    /// <summary>
    /// Condition for the setup page. It has no query parameters.
    /// </summary>
    public class SetUpSearchCondition : SearchCondition {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SetUpSearchCondition() {
        }

        /// <summary>
        /// 検索条件の保存 
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dest">コピー先</param>
        public void SaveCondition(SetUpSearchCondition src, SetUpSearchCondition dest) {
            dest.RaceID = src.RaceID;
        }

        /// <summary>
        /// 検索条件の取得
        /// </summary>
        /// <returns>検索条件</returns>
        public override string getCondition() {
            // Returns null rather than an empty string, so callers must handle null.
            return null;
        }
    }
}
