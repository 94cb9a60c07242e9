using Com.Solvaza.Common;

namespace Com.Solvaza.SearchCondition {
    /// <summary>
    /// Condition for the startup page. It carries no parameters of its own.
    /// </summary>
    public class StartUpSearchCondition : SearchCondition {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public StartUpSearchCondition() {

        }

        /// <summary>
        /// 検索条件の保存 
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dest">コピー先</param>
        public void SaveCondition(StartUpSearchCondition src, StartUpSearchCondition dest) {
            dest.RaceID = src.RaceID;
        }

        /// <summary>
        /// 検索条件の取得
        /// </summary>
        /// <returns>検索条件</returns>
        public override string getCondition() {
            // Always the fixed query "Data=Dummy".
            return "Data=Dummy";
        }
    }
}
