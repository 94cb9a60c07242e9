/*
 * Abstract base whose subclasses turn their stored values into query text through getCondition;
 * RaceID is shared storage that several of them fill.
 */
namespace Com.Solvaza.SearchCondition {
    public abstract class SearchCondition {
        protected string _RaceID;

        public string RaceID {
            get {
                return _RaceID;
            }
            set {
                _RaceID = value;
            }
        }

        /// <summary>
        /// 検索条件の取得 
        /// </summary>
        /// <returns>検索条件</returns>
        public abstract string getCondition();
    }
}
