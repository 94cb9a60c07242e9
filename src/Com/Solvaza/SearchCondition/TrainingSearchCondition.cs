/*
 * Formats the race ID as query text and appends a Chukan flag when the shared setting
 * Common.SetUp.data.isMiddleTime is on; SaveCondition copies only RaceID.
 */
using Com.Solvaza.Common;

namespace Com.Solvaza.SearchCondition {
    public class TrainingSearchCondition : SearchCondition {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="raceid">レースＩＤ</param>
        public TrainingSearchCondition(string raceid) {
            RaceID = raceid;
        }

        /// <summary>
        /// 検索条件の保存 
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dest">コピー先</param>
        public void SaveCondition(TrainingSearchCondition src, TrainingSearchCondition dest) {
            dest.RaceID = src.RaceID;
        }

        /// <summary>
        /// 検索条件の取得
        /// </summary>
        /// <returns>検索条件</returns>
        public override string getCondition() {

            string str = string.Format("RaceId={0}", RaceID);
            // The setting is checked on every call: RaceID "R" gives "RaceId=R", or
            // "RaceId=R&Chukan=1" when the setting is on.
            if(Common.SetUp.data.isMiddleTime){
                 str += "&Chukan=1";
            }

            return str;
        }
    }
}
