/*
 * Builds the 枠連 ながし purchase from frame selections rather than horse numbers. The constructor sets
 * the label 1枠ながし, Nagasi1, the first nagasi type and _canMulti = false. GetBetData makes one
 * BetDataWakuren parent from the frame array with that code, adds one child per precomputed
 * frame-combination string and returns a one-element list; isMulti is unused.
 */
using System.Collections.Generic;

using Com.Solvaza.Purchase.Method;
using Com.Solvaza.Purchase.Bet;
using static Com.Solvaza.Common.ClassConst;

namespace Com.Solvaza.Purchase.Method.Nagasi
{
    /// <summary>
    /// ながし（枠連）のメソッド
    /// </summary>
    public class MethodWakurenNagasi : MethodNagasi, IBetMethod
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodWakurenNagasi()
        {
            _methodString = "１枠ながし";
            _housikiCode = PurchaseCode.Housiki.Nagasi1;
            _nagasiType = NagasiType.first;
            _canMulti = false;
        }

        /// <summary>
        /// 購入データを取得する
        /// </summary>
        /// <param name="kensu">件数</param>
        /// <param name="wakuban">枠番の選択状態のリスト</param>
        /// <param name="kingaku">金額</param>
        /// <param name="umakumi">枠番の組み合わせのリスト</param>
        /// <param name="kumisu">組数</param>
        /// <param name="isMulti">マルチのチェック</param>
        /// <returns>購入データのリスト</returns>
        public List<BetData> GetBetData(int kensu, List<string>[] wakuban, int kingaku, List<string> umakumi, int kumisu, bool isMulti)
        {
            BetDataWakuren parent = new BetDataWakuren(kensu, wakuban, kingaku, kumisu, this._housikiCode);
            foreach (string kumi in umakumi)
            {
                // An empty combination list still yields the parent, just with no children.
                BetDataWakuren child = new BetDataWakuren(kensu, kumi, kingaku);
                parent.AddChild(new BetData(child));
            }
            return new List<BetData>() { new BetData(parent) };
        }
    }
}
