/*
 * Holds a trainer ID that is fixed at construction and exposed read-only, and formats it as
 * "TrainerId=<id>" query text.
 */
using Com.Solvaza.Common;

namespace Com.Solvaza.SearchCondition {
    public class TrainerDetailSearchCondition : SearchCondition {
        private string _trainerID;

        /// <summary>
        /// 取得
        /// </summary>
        public string TrainerID {
            get {
                return _trainerID;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="trainerID">調教師ＩＤ</param>
        public TrainerDetailSearchCondition(string trainerID) {
            _trainerID = trainerID;
        }

        /// <summary>
        /// 検索条件の保存 
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dest">コピー先</param>
        public void SaveCondition(TrainerDetailSearchCondition src, TrainerDetailSearchCondition dest) {
            // Copies RaceID as well, though the text does not use it; this is the only way to
            // change the trainer ID of an existing instance, because TrainerID has no setter.
            dest.RaceID = src.RaceID;
            dest._trainerID = src._trainerID;
        }

        /// <summary>
        /// 検索条件の取得
        /// </summary>
        /// <returns>検索条件</returns>
        public override string getCondition() {
            return string.Format("TrainerId={0}", _trainerID);
        }
    }
}
