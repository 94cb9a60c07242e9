using Com.Solvaza.Common;

namespace Com.Solvaza.SearchCondition {
    /// <summary>
    /// Search condition for the print page. It carries no parameters of its own.
    /// </summary>
    public class PrintSearchCondition : SearchCondition {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PrintSearchCondition() {
        }

        /// <summary>
        /// 検索条件の保存 
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dest">コピー先</param>
        public void SaveCondition(PrintSearchCondition src, PrintSearchCondition dest) {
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
