/*
 * Keeps a single date string, empty by default and settable through Date, and formats it as
 * "Date=..." query text; SaveCondition copies only that date.
 */
using Com.Solvaza.Common;

namespace Com.Solvaza.SearchCondition {
    public class TopSearchCondition : SearchCondition {
        private string _Date;

        /// <summary>
        /// 取得・設定
        /// </summary>
        public string Date {
            get {
                return _Date;
            }
            set {
                _Date = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TopSearchCondition() {
            _Date = "";
        }

        /// <summary>
        /// 検索条件の保存 
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dest">コピー先</param>
        public void SaveCondition(TopSearchCondition src, TopSearchCondition dest) {
            dest._Date = src._Date;
        }

        /// <summary>
        /// 検索条件の取得
        /// </summary>
        /// <returns>検索条件</returns>
        public override string getCondition() {
            // The date is read at call time, so a value set after construction is reflected: date
            // "D" gives "Date=D", and the default gives "Date=".
            return string.Format("Date={0}", _Date);
        }
    }
}
