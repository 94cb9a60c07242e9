using Com.Solvaza.Common;

namespace Com.Solvaza.SearchCondition {
    /// <summary>
    /// Condition for the sokuho setup page. It has no state to copy, so SaveCondition does nothing.
    /// </summary>
    public class SokuhoSetUpSearchCondition : SearchCondition {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SokuhoSetUpSearchCondition() {
        }

        /// <summary>
        /// 検索条件の保存 
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dest">コピー先</param>
        public void SaveCondition(SokuhoSetUpSearchCondition src, SokuhoSetUpSearchCondition dest) {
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
