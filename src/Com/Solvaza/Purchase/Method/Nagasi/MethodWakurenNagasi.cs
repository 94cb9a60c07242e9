/*
 * Builds a bracket nagashi purchase as one parent BetDataWakuren made from the bracket-number
 * lists. The parent holds one child per combination string and is returned in a one-element list.
 * isMulti is ignored, and the display name stays the one MethodNagasi set.
 */
using System.Collections.Generic;
using Com.Solvaza.Purchase.Bet;
using Com.Solvaza.Common;

namespace Com.Solvaza.Purchase.Method.Nagasi
{
    /// <summary>
    /// 枠連ながしクラス
    /// </summary>
    public class MethodWakurenNagasi : MethodNagasi, IBetMethod
    {
        /// <summary>
        /// Sets the nagasi type and the code Nagasi1; GetBetData passes that stored code to the
        /// parent.
        /// </summary>
        public MethodWakurenNagasi()
            : base()
        {
            // ながしタイプ１
            _nagasiType = ClassConst.NagasiType.Type1;

            // 方式コード
            _housikiCode = PurchaseCode.Housiki.Nagasi1;
        }

        #region IBetMethod メンバ

        /// <summary>
        /// 購入データ取得
        /// </summary>
        /// <param name="kensu">件数</param>
        /// <param name="wakuban">枠番情報構造体</param>
        /// <param name="kingaku">金額</param>
        /// <param name="umakumi">ばくみ</param>
        /// <param name="kumisu">加算する数値</param>
        /// <param name="isMulti">マルチかどうか</param>
        /// <returns>購入リスト</returns>
        public List<BetData> GetBetData(int kensu, List<string>[] wakuban, int kingaku, List<string> umakumi, int kumisu, bool isMulti)
        {
            // The parent is built from the bracket-number lists and kumisu, using the stored code
            // whatever isMulti says.
            BetDataWakuren betData = new BetDataWakuren(kensu, wakuban, kingaku, kumisu, _housikiCode);

            foreach (string s in umakumi)
            {
                // Each combination string becomes a child with the same kensu and kingaku; an
                // empty umakumi leaves the parent childless.
                BetDataWakuren child = new BetDataWakuren(kensu, s, kingaku);
                betData.AddChild(new BetData(child));
            }

            // The result always holds just the wrapped parent.
            return new List<BetData>() { new BetData(betData) };
        }

        #endregion
    }
}
