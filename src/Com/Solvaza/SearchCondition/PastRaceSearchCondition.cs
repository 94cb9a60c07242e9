/*
 * Holds a year and a Jyo value, both read-only after construction, and formats them as
 * "Year=...&Jyo=..." query text. The parameterless constructor uses empty strings, so its text is
 * "Year=&Jyo=". SaveCondition is the only way to overwrite the pair on an existing instance.
 */
using Com.Solvaza.Common;

namespace Com.Solvaza.SearchCondition {
    public class PastRaceSearchCondition : SearchCondition {
        private string _displayYear;
        private string _displayJyo;

        public string DisplayYear {
            get {
                return _displayYear;
            }
        }

        public string DisplayJyo {
            get {
                return _displayJyo;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PastRaceSearchCondition() {
            _displayYear = "";
            _displayJyo = "";
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="year">開催年</param>
        /// <param name="jyo">競馬場</param>
        public PastRaceSearchCondition(string year, string jyo) {
            _displayYear = year;
            _displayJyo = jyo;
        }

        /// <summary>
        /// 検索条件の保存 
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dest">コピー先</param>
        public void SaveCondition(PastRaceSearchCondition src, PastRaceSearchCondition dest) {
            // Copies RaceID as well, though getCondition does not use it; writing to dest's
            // private fields is allowed because both are the same class.
            dest.RaceID = src.RaceID;
            dest._displayYear = src._displayYear;
            dest._displayJyo = src._displayJyo;
        }

        /// <summary>
        /// 検索条件の取得
        /// </summary>
        /// <returns>検索条件</returns>
        public override string getCondition() {
            return string.Format("Year={0}&Jyo={1}", _displayYear, _displayJyo);
        }
    }
}
