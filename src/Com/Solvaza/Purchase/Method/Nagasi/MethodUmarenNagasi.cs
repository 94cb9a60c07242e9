/*
 * Builds a quinella nagashi purchase as one parent BetDataUmaren and returns it in a one-element
 * list. The parent is made from the horse-number lists and holds one child BetData per combination
 * string. The display name stays the one the MethodNagasi constructor set.
 */
using System.Collections.Generic;
using Com.Solvaza.Purchase.Bet;
using Com.Solvaza.Common;

namespace Com.Solvaza.Purchase.Method.Nagasi
{
    /// <summary>
    /// 馬連ながしクラス
    /// </summary>
    public class MethodUmarenNagasi : MethodNagasi, IBetMethod
    {
        /// <summary>
        /// Only the nagasi type is set here, so _housikiCode keeps its default value; GetBetData
        /// passes Nagasi1 directly instead of reading it.
        /// </summary>
        public MethodUmarenNagasi()
            : base()
        {
            // ながしタイプ１
            _nagasiType = ClassConst.NagasiType.Type1;
        }
        #region IBetMethod メンバ

        /// <summary>
        /// 購入データ取得
        /// </summary>
        /// <param name="kensu">件数</param>
        /// <param name="umaban">馬番情報構造体</param>
        /// <param name="kingaku">金額</param>
        /// <param name="umakumi">ばくみ</param>
        /// <param name="kumisu">加算する数値</param>
        /// <param name="isMulti">マルチかどうか</param>
        /// <returns>購入リスト</returns>
        public List<BetData> GetBetData(int kensu, List<string>[] umaban, int kingaku, List<string> umakumi, int kumisu, bool isMulti)
        {
            // The parent always gets code Nagasi1, and isMulti is not read.
            BetDataUmaren betData = new BetDataUmaren(kensu, umaban, kingaku, kumisu, PurchaseCode.Housiki.Nagasi1);

            foreach (string s in umakumi)
            {
                // Each combination string becomes its own child with the same kensu and kingaku;
                // an empty umakumi leaves the parent with no children.
                BetDataUmaren child = new BetDataUmaren(kensu, s, kingaku);
                betData.AddChild(new BetData(child));
            }

            // Only the parent is wrapped, so the list has exactly one entry however many children
            // it holds.
            return new List<BetData>() { new BetData(betData) };
        }

        #endregion
    }
}
