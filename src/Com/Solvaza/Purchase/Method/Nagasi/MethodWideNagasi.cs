/*
 * Builds a quinella-place (wide) nagashi purchase as one parent BetDataWide made from the
 * horse-number lists. The parent holds one child per combination string and is returned in a
 * single-element list. isMulti is not read, and the display name stays the one the MethodNagasi
 * constructor set.
 */
using System.Collections.Generic;
using Com.Solvaza.Purchase;
using Com.Solvaza.Purchase.Bet;
using Com.Solvaza.Common;

namespace Com.Solvaza.Purchase.Method.Nagasi
{
    /// <summary>
    /// ワイドながしクラス
    /// </summary>
    public class MethodWideNagasi : MethodNagasi, IBetMethod
    {
        /// <summary>
        /// Sets code Nagasi1 and the nagasi type; GetBetData passes the stored code to the parent.
        /// </summary>
        public MethodWideNagasi()
            : base()
        {
            // 方式コード
            _housikiCode = PurchaseCode.Housiki.Nagasi1;

            // ながしタイプ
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
            // The parent takes the horse-number lists and kumisu plus the stored code, whatever
            // isMulti says.
            BetDataWide betData = new BetDataWide(kensu, umaban, kingaku, kumisu, _housikiCode);

            foreach (string s in umakumi)
            {
                // Each combination string becomes a child with the same kensu and kingaku; an
                // empty umakumi leaves the parent childless.
                BetDataWide child = new BetDataWide(kensu, s, kingaku);
                betData.AddChild(new BetData(child));
            }

            // Only the parent is returned, so the list always has one entry.
            return new List<BetData>() { new BetData(betData) };
        }

        #endregion
    }
}
