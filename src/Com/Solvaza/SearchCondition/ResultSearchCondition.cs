namespace Com.Solvaza.SearchCondition {
    /// <summary>
    /// Search condition for the result page of one race.
    /// </summary>
    public class ResultSearchCondition : SearchCondition {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        ///<param name="id">レースＩＤ</param>
        public ResultSearchCondition(string id) {
            RaceID = id;
        }

        /// <summary>
        /// 検索条件の保存 
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dest">コピー先</param>
        public void SaveCondition(ResultSearchCondition src, ResultSearchCondition dest) {
            dest.RaceID = src.RaceID;
        }

        /// <summary>
        /// 検索条件の取得
        /// </summary>
        /// <returns>検索条件</returns>
        public override string getCondition() {
            // The query is only the race ID. A null ID gives "RaceId=".
            return string.Format("RaceId={0}", RaceID);
        }
    }
}
