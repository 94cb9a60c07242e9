/*
 * Holds a month and a date, both settable through properties, and formats them as
 * "Month=...&Date=..." query text; SaveCondition copies both into another instance. RaceID is not
 * used.
 */
using Com.Solvaza.Common;

namespace Com.Solvaza.SearchCondition {
    public class ThisWeekRaceSearchCondition : SearchCondition {
        private string _date;
        private string _month;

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
        public string Month {
            get {
                return _month;
            }
            set {
                _month = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ThisWeekRaceSearchCondition() {
            // With empty defaults the text is "Month=&Date=", and both properties stay non-null
            // until they are reassigned.
            _date = "";
            _month = "";
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        ///<param name="kaisaiMonth">月</param>
        ///<param name="kaisaiDate">日</param>
        public ThisWeekRaceSearchCondition(string kaisaiMonth, string kaisaiDate) {
            // Month comes first in the arguments, although Date is declared first; month "M" with
            // date "D" gives "Month=M&Date=D".
            _month = kaisaiMonth;
            _date = kaisaiDate;
        }

        /// <summary>
        /// 検索条件の保存 
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dest">コピー先</param>
        public void SaveCondition(ThisWeekRaceSearchCondition src, ThisWeekRaceSearchCondition dest) {
            // RaceID is not copied, so dest keeps its own.
            dest._month = src._month;
            dest._date = src._date;
        }

        /// <summary>
        /// 検索条件の取得
        /// </summary>
        /// <returns>検索条件</returns>
        public override string getCondition() {
            return string.Format("Month={0}&Date={1}", _month, _date);
        }
    }
}
