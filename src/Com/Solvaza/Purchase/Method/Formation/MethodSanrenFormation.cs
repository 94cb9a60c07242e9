/*
 * Turns a 3連複 formation selection into one aggregate entry. The BetDataSanren parent is built from
 * the per-slot selection array, count, amount, combination count and the Formation code set by
 * MethodFormation. One BetDataSanren child per precomputed combination string is attached, each
 * with the same count and amount.
 */
using System.Collections.Generic;

using Com.Solvaza.Purchase.Method;
using Com.Solvaza.Purchase.Bet;
using static Com.Solvaza.Common.ClassConst;

namespace Com.Solvaza.Purchase.Method.Formation
{
    /// <summary>
    /// フォーメーション（３連複）のメソッド
    /// </summary>
    public class MethodSanrenFormation : MethodFormation, IBetMethod
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodSanrenFormation()
        {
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
			// Nothing here expands the slots into combinations, so umakumi must already hold them.
			// An empty list yields a childless parent, and isMulti is unused.
			foreach (string kumi in umakumi)
			{
				BetDataSanren child = new BetDataSanren(kensu, kumi, kingaku);
				parent.AddChild(new BetData(child));
			}
			return new List<BetData>() { new BetData(parent) };
        }
    }
}
