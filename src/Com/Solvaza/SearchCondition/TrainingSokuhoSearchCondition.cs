/*
 * Holds a date and a Jyoken string, both settable, and formats them as "Jyoken=...&Date=..." query
 * text; SaveCondition copies both into another instance and leaves RaceID alone.
 */
using Com.Solvaza.Common;

namespace Com.Solvaza.SearchCondition {
    public class TrainingSokuhoSearchCondition : SearchCondition {
        private string _date;
        private string _jyoken;

        /// <summary>
        /// 取得・設定
        /// </summary>
        public string Date {
            get {
                return _date;
            }
            set {
                _date = value;
            }
        }

        /// <summary>
        /// 取得・設定
        /// </summary>
        public string Jyoken {
            get {
                return _jyoken;
            }
            set {
                _jyoken = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TrainingSokuhoSearchCondition() {
            // With empty defaults the text is "Jyoken=&Date=", and both properties stay non-null
            // until they are set.
            _date = "";
            _jyoken = "";
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="date">開催日</param>
        /// <param name="jyoken">条件</param>
        public TrainingSokuhoSearchCondition(string date, string jyoken) {
            // The arguments come in the order date then jyoken, the reverse of their order in the
            // output.
            _date = date;
            _jyoken = jyoken;
        }

        /// <summary>
        /// 検索条件の保存 
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dest">コピー先</param>
        public void SaveCondition(TrainingSokuhoSearchCondition src, TrainingSokuhoSearchCondition dest) {
            dest._date = src._date;
            dest._jyoken = src._jyoken;
        }

        /// <summary>
        /// 検索条件の取得
        /// </summary>
        /// <returns>検索条件</returns>
        public override string getCondition() {
            // Jyoken is inserted exactly as given: jyoken "A" with date "D" gives
            // "Jyoken=A&Date=D".
            return string.Format("Jyoken={0}&Date={1}", _jyoken, _date);
        }
    }
}
