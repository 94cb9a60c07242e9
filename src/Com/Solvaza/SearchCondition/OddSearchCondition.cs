using Com.Solvaza.Common;

namespace Com.Solvaza.SearchCondition {
    /// <summary>
    /// Search condition for the odds page of one race.
    /// </summary>
    public class OddSearchCondition : SearchCondition {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="kaisaiRaceId">レースＩＤ</param>
        public OddSearchCondition(string kaisaiRaceId) {
            RaceID = kaisaiRaceId;
        }

        /// <summary>
        /// 検索条件の保存 
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dest">コピー先</param>
        public void SaveCondition(OddSearchCondition src, OddSearchCondition dest) {
            dest.RaceID = src.RaceID;
        }

        /// <summary>
        /// 検索条件の取得
        /// </summary>
        /// <returns>検索条件</returns>
        public override string getCondition() {
            // The query is only the race ID, with no display options.
            return string.Format("RaceId={0}", RaceID);
        }
    }
}
