namespace Com.Solvaza.SearchCondition {
    /// <summary>
    /// Search condition for the comment page of one race. It is keyed only by the race ID.
    /// </summary>
    public class CommentSearchCondition : SearchCondition {

        /// <summary>
        ///  コンストラクタ
        /// </summary>
        ///<param name="id">レースＩＤ</param>
        public CommentSearchCondition(string id) {
            RaceID = id;
        }

        /// <summary>
        /// 検索条件の保存 
        /// </summary>
        /// <param name="src">コピー元</param>
        /// <param name="dest">コピー先</param>
        public void SaveCondition(CommentSearchCondition src, CommentSearchCondition dest) {
            dest.RaceID = src.RaceID;
        }

        /// <summary>
        /// 検索条件の取得
        /// </summary>
        /// <returns>検索条件</returns>
        public override string getCondition() {
            // A null race ID formats as "RaceId=", with nothing after the equals sign.
            return string.Format("RaceId={0}", RaceID);
        }
    }
}
