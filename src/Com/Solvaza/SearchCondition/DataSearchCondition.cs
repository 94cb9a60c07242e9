/*
 * Turns a race ID into query text, appending a Yoko flag whenever CMN.isVertical is false;
 * SaveCondition copies RaceID from one instance to another.
 */
using Com.Solvaza.Common;

namespace Com.Solvaza.SearchCondition {
    public class DataSearchCondition : SearchCondition {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        ///<param name="id">レースＩＤ</param>
        public DataSearchCondition(string id) {
            RaceID = id;
        }

        /// <summary>
        /// 検索条件の保存 
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dest">コピー先</param>
        public void SaveCondition(DataSearchCondition src, DataSearchCondition dest) {
            dest.RaceID = src.RaceID;
        }

        /// <summary>
        /// 検索条件の取得
        /// </summary>
        /// <returns>検索条件</returns>
        public override string getCondition() {
            string str = string.Format("RaceId={0}", RaceID);

            // The flag is read on every call, so the text tracks the current setting: RaceID "A1"
            // with the flag false gives "RaceId=A1&Yoko=1".
            if (!CMN.isVertical) {
                str = str + "&Yoko=1";
            }


            return str;
        }
    }
}
