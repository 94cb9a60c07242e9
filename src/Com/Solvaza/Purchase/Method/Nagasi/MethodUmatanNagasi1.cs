/*
 * Builds an exacta first-place nagashi purchase. It makes one parent BetDataUmatan from the
 * horse-number lists, with its method code chosen by isMulti, and adds one child per combination
 * string. It returns only that parent, in a single-element list. The constructor also marks the
 * method as multi-capable, and the CanMulti property reports that flag.
 */
using System.Collections.Generic;
using Com.Solvaza.Purchase.Bet;
using Com.Solvaza.Common;

namespace Com.Solvaza.Purchase.Method.Nagasi
{
    /// <summary>
    /// １着ながし 馬単クラス
    /// </summary>
    public class MethodUmatanNagasi1 : MethodNagasi, IBetMethod
    {
        /// <summary>
        /// Sets the name, the first-place nagasi type and code Nagasi1, and enables multi;
        /// GetBetData reads _housikiCode whenever isMulti is false.
        /// </summary>
        public MethodUmatanNagasi1()
            : base()
        {
            // 方式名
            _methodString = "１着ながし";

            // ながしタイプ１
            _nagasiType = ClassConst.NagasiType.first;

            // 方式コード
            _housikiCode = PurchaseCode.Housiki.Nagasi1;

            // マルチ可能
            _canMulti = true;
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
            BetDataUmatan betData;
            if (isMulti)
            {
                // A multi purchase is sent with code Multi1 in place of the stored code.
                betData = new BetDataUmatan(kensu, umaban, kingaku, kumisu, PurchaseCode.Housiki.Multi1);
            }
            else
            {
                // A non-multi purchase uses the stored code, Nagasi1 for this class.
                betData = new BetDataUmatan(kensu, umaban, kingaku, kumisu, _housikiCode);
            }

            foreach (string s in umakumi)
            {
                // Each combination string becomes a child sharing the parent's kensu and kingaku.
                BetDataUmatan child = new BetDataUmatan(kensu, s, kingaku);
                betData.AddChild(new BetData(child));
            }

            // Children live inside the parent, so the result always has exactly one entry, even
            // when umakumi is empty.
            return new List<BetData>() { new BetData(betData) };
        }

        #endregion
    }
}
