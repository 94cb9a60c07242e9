/*
 * Holds a jockey ID that is fixed at construction and read-only afterwards, and formats it as
 * "JockeyId=<id>" query text; RaceID plays no part in the text.
 */
using Com.Solvaza.Common;

namespace Com.Solvaza.SearchCondition {
    public class JockeyDetailSearchCondition : SearchCondition {
        private string _jockeyID;

        /// <summary>
        /// 取得
        /// </summary>
        public string JockeyID {
            get {
                return _jockeyID;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        ///<param name="jockeyID">騎手ＩＤ</param>
        public JockeyDetailSearchCondition(string jockeyID) {
            _jockeyID = jockeyID;
        }

        /// <summary>
        /// 検索条件の保存 
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dest">コピー先</param>
        public void SaveCondition(JockeyDetailSearchCondition src, JockeyDetailSearchCondition dest) {
            // Copies RaceID as well, even though getCondition ignores it; the jockey ID of an
            // existing instance can only change here, because the property has no setter.
            dest.RaceID = src.RaceID;
            dest._jockeyID = src._jockeyID;
        }

        /// <summary>
        /// 検索条件の取得
        /// </summary>
        /// <returns>検索条件</returns>
        public override string getCondition() {
            return string.Format("JockeyId={0}", _jockeyID);
        }
    }
}
