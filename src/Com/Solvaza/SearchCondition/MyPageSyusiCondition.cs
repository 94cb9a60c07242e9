/*
 * Stores a year and a condition string given at construction, both replaceable through properties,
 * and builds query text from the year alone; SaveCondition copies RaceID, year and condition into
 * another instance.
 */
using Com.Solvaza.Common;

namespace Com.Solvaza.SearchCondition {
    public class MyPageSyusiCondition : SearchCondition {
        private string _Year;
        private string _Condition;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        ///<param name="strYear">年</param>
        ///<param name="strCondition">条件</param>
        public MyPageSyusiCondition(string strYear,string strCondition){
            // RaceID is left unset here, so it stays null unless it is assigned through the base
            // property.
            _Year     = strYear;
            _Condition = strCondition;
        }

        /// <summary>
        /// 検索条件の保存 
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dest">コピー先</param>
        public void SaveCondition(MyPageSyusiCondition src, MyPageSyusiCondition dest) {
            dest.RaceID = src.RaceID;
            dest._Year  = src._Year;
            dest._Condition  = src._Condition;
        }

        /// <summary>
        /// 取得・設定  
        /// </summary>
        public string Year {
            get {
                return _Year;
            }
            set {
                _Year = value;
            }
        }

        /// <summary>
        /// 取得・設定  
        /// </summary>
        public string Condition {
            get {
                return _Condition;
            }
            set {
                _Condition = value;
            }
        }
        /// <summary>
        /// 検索条件の取得
        /// </summary>
        /// <returns>検索条件</returns>
        public override string getCondition() {
            // Condition takes no part here, so two instances with the same Year give the same
            // text, e.g. Year "Y" gives "Year=Y".
            return  string.Format("Year={0}",Year );
        }
    }
}
