/*
 * Builds race query text from RaceID, appending a Yoko flag when CMN.isVertical is false;
 * SaveCondition copies only RaceID.
 */
using Com.Solvaza.Common;

namespace Com.Solvaza.SearchCondition {
    public class ExpectSearchCondition : SearchCondition {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        ///<param name="kaisaiRaceID">レースＩＤ</param>
        public ExpectSearchCondition(string kaisaiRaceID) {
            RaceID = kaisaiRaceID;
        }

        /// <summary>
        /// 検索条件の保存 
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dest">コピー先</param>
        public void SaveCondition(ExpectSearchCondition src, ExpectSearchCondition dest) {
            dest.RaceID = src.RaceID;
        }

        /// <summary>
        /// 検索条件の取得
        /// </summary>
        /// <returns>検索条件</returns>
        public override string getCondition() {
            // Starts empty so that the format below adds nothing in the vertical case: RaceID "A1"
            // gives "RaceId=A1", or "RaceId=A1&Yoko=1" when the flag is false.
            string y = "";
            if (!CMN.isVertical) {
                y = "&Yoko=1";
            }
            return string.Format("RaceId={0}{1}", RaceID, y);
        }
    }
}
