/*
 * Holds the two 3連複 ながし methods, one with a single axis and one with two axes. Each constructor
 * sets its label, its housiki code (Nagasi1 or Nagasi2) and its nagasi type. GetBetData then
 * builds a BetDataSanren parent with that code, adds one child per precomputed combination string
 * and returns a one-element list. Neither class sets _canMulti, and neither reads isMulti.
 */
using System.Collections.Generic;

using Com.Solvaza.Purchase.Method;
using Com.Solvaza.Purchase.Bet;
using static Com.Solvaza.Common.ClassConst;

namespace Com.Solvaza.Purchase.Method.Nagasi
{
    /// <summary>
    /// ながし（３連複１軸）のメソッド
    /// </summary>
    public class MethodSanrenNagasi1 : MethodNagasi, IBetMethod
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodSanrenNagasi1()
        {
            // Nagasi1 is labelled 1軸ながし by GetHousikiString for any sikibetu other than Umatan or
            // Santan.
            _methodString = "軸１頭ながし";
            _housikiCode = PurchaseCode.Housiki.Nagasi1;
            _nagasiType = NagasiType.axisOne;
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
            BetDataSanren parent = new BetDataSanren(kensu, umaban, kingaku, kumisu, this._housikiCode);
            foreach (string kumi in umakumi)
            {
                // An empty combination list leaves the parent with no children, but it is still
                // returned.
                BetDataSanren child = new BetDataSanren(kensu, kumi, kingaku);
                parent.AddChild(new BetData(child));
            }
            // Only the BetData built from the parent is returned; the children are reachable only
            // through that parent.
            return new List<BetData>() { new BetData(parent) };
        }
    }

    /// <summary>
    /// ながし（３連複２軸）のメソッド
    /// </summary>
    public class MethodSanrenNagasi2 : MethodNagasi, IBetMethod
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodSanrenNagasi2()
        {
            // Same layout as the one-axis class but with Nagasi2 and axisTwo; the two GetBetData
            // bodies differ only in the code they pass.
            _methodString = "軸２頭ながし";
            _housikiCode = PurchaseCode.Housiki.Nagasi2;
            _nagasiType = NagasiType.axisTwo;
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
            BetDataSanren parent = new BetDataSanren(kensu, umaban, kingaku, kumisu, this._housikiCode);
            foreach (string kumi in umakumi)
            {
                BetDataSanren child = new BetDataSanren(kensu, kumi, kingaku);
                parent.AddChild(new BetData(child));
            }
            return new List<BetData>() { new BetData(parent) };
        }
    }
}
