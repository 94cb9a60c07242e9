/*
 * Holds the ながし methods for 馬連, ワイド and 馬単. All three constructors set the same label 1頭ながし,
 * Nagasi1, the first nagasi type and _canMulti = false, so the classes differ only in the BetData
 * type they build. GetBetData makes one parent from the selection array with Nagasi1, adds one
 * child per precomputed combination string and returns a one-element list. isMulti is never read,
 * so passing true changes nothing.
 */
using System.Collections.Generic;

using Com.Solvaza.Purchase.Method;
using Com.Solvaza.Purchase.Bet;
using static Com.Solvaza.Common.ClassConst;

namespace Com.Solvaza.Purchase.Method.Nagasi
{
    /// <summary>
    /// ながし（馬番連勝複式）のメソッド
    /// </summary>
    public class MethodUmarenNagasi : MethodNagasi, IBetMethod
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodUmarenNagasi()
        {
            _methodString = "１頭ながし";
            // GetHousikiString labels Nagasi1 as 1軸ながし for any type other than Umatan and Santan.
            _housikiCode = PurchaseCode.Housiki.Nagasi1;
            _nagasiType = NagasiType.first;
            _canMulti = false;
        }

        /// <summary>
        /// 購入データを取得する
        /// </summary>
        /// <param name="kensu">件数</param>
        /// <param name="umaban">馬番の選択状態のリスト</param>
        /// <param name="kingaku">金額</param>
        /// <param name="umakumi">馬番の組み合わせのリスト</param>
        /// <param name="kumisu">組数</param>
        /// <param name="isMulti">マルチのチェック</param>
        /// <returns>購入データのリスト</returns>
        public List<BetData> GetBetData(int kensu, List<string>[] umaban, int kingaku, List<string> umakumi, int kumisu, bool isMulti)
        {
            // There is no multi branch: the parent always takes Nagasi1 from the constructor.
            BetDataUmaren parent = new BetDataUmaren(kensu, umaban, kingaku, kumisu, this._housikiCode);
            foreach (string kumi in umakumi)
            {
                // Each combination string becomes its own child at the same count and amount; an
                // empty list leaves the parent childless.
                BetDataUmaren child = new BetDataUmaren(kensu, kumi, kingaku);
                parent.AddChild(new BetData(child));
            }
            return new List<BetData>() { new BetData(parent) };
        }
    }

    /// <summary>
    /// ながし（馬番ワイド）のメソッド
    /// </summary>
    public class MethodWideNagasi : MethodNagasi, IBetMethod
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodWideNagasi()
        {
            _methodString = "１頭ながし";
            // Same settings as the 馬連 class; only the BetDataWide type below differs.
            _housikiCode = PurchaseCode.Housiki.Nagasi1;
            _nagasiType = NagasiType.first;
            _canMulti = false;
        }

        /// <summary>
        /// 購入データを取得する
        /// </summary>
        /// <param name="kensu">件数</param>
        /// <param name="umaban">馬番の選択状態のリスト</param>
        /// <param name="kingaku">金額</param>
        /// <param name="umakumi">馬番の組み合わせのリスト</param>
        /// <param name="kumisu">組数</param>
        /// <param name="isMulti">マルチのチェック</param>
        /// <returns>購入データのリスト</returns>
        public List<BetData> GetBetData(int kensu, List<string>[] umaban, int kingaku, List<string> umakumi, int kumisu, bool isMulti)
        {
            BetDataWide parent = new BetDataWide(kensu, umaban, kingaku, kumisu, this._housikiCode);
            foreach (string kumi in umakumi)
            {
                // The children are BetDataWide as well, one per string.
                BetDataWide child = new BetDataWide(kensu, kumi, kingaku);
                parent.AddChild(new BetData(child));
            }
            return new List<BetData>() { new BetData(parent) };
        }
    }

    /// <summary>
    /// ながし（馬番馬単）のメソッド
    /// </summary>
    public class MethodUmatanNagasi : MethodNagasi, IBetMethod
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodUmatanNagasi()
        {
            _methodString = "１頭ながし";
            // This is Nagasi1 again, which GetHousikiString shows as 1着ながし when the sikibetu is
            // Umatan.
            _housikiCode = PurchaseCode.Housiki.Nagasi1;
            _nagasiType = NagasiType.first;
            // Multi is off here, unlike the 3連単 ながし classes, and GetBetData ignores isMulti to
            // match.
            _canMulti = false;
        }

        /// <summary>
        /// 購入データを取得する
        /// </summary>
        /// <param name="kensu">件数</param>
        /// <param name="umaban">馬番の選択状態のリスト</param>
        /// <param name="kingaku">金額</param>
        /// <param name="umakumi">馬番の組み合わせのリスト</param>
        /// <param name="kumisu">組数</param>
        /// <param name="isMulti">マルチのチェック</param>
        /// <returns>購入データのリスト</returns>
        public List<BetData> GetBetData(int kensu, List<string>[] umaban, int kingaku, List<string> umakumi, int kumisu, bool isMulti)
        {
            BetDataUmatan parent = new BetDataUmatan(kensu, umaban, kingaku, kumisu, this._housikiCode);
            foreach (string kumi in umakumi)
            {
                BetDataUmatan child = new BetDataUmatan(kensu, kumi, kingaku);
                parent.AddChild(new BetData(child));
            }
            // One BetData built from the parent; the children are reached through it.
            return new List<BetData>() { new BetData(parent) };
        }
    }
}
