/*
 * Builds query text for a race page from RaceID and a PageIndex string, then appends Local and
 * Rest flags according to two shared settings read at call time; SaveCondition copies RaceID and
 * PageIndex.
 */
using Com.Solvaza.Common;

namespace Com.Solvaza.SearchCondition {
    public class HorsePillarSearchCondition : SearchCondition {

        private string _pageIndex;

        /// <summary>
        /// 取得・設定
        /// </summary>
        public string PageIndex {
            get {
                return _pageIndex;
            }
            set {
                _pageIndex = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="kaisaiRaceId">レースＩＤ</param>
        public HorsePillarSearchCondition(string kaisaiRaceId) {
            RaceID = kaisaiRaceId;
        }

        /// <summary>
        /// 検索条件の保存 
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dest">コピー先</param>
        public void SaveCondition(HorsePillarSearchCondition src, HorsePillarSearchCondition dest) {
            dest.RaceID = src.RaceID;
            dest._pageIndex = src._pageIndex;
        }

        /// <summary>
        /// 検索条件の取得
        /// </summary>
        /// <returns>検索条件</returns>
        public override string getCondition() {
            // The constructor does not set PageIndex, so until it is assigned, its null formats as
            // an empty value, giving "RaceId=R&PageIndex=".
            string str = string.Format("RaceId={0}&PageIndex={1}", RaceID, _pageIndex);

            // The two checks are independent, so both flags may appear, in this order:
            // "...&Local=1&Rest=1".
            if (Common.SetUp.data.isDisplayCoutryResult) {
                str += "&Local=1"; 
            }

            if (Common.SetUp.data.isDisplayAfterRest) {
                str += "&Rest=1";
            }

            return str;
        }
    }
}
