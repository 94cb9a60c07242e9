/*
 * Builds a 3連単 box purchase as one aggregate entry. GetBetData creates a BetDataSantan parent from
 * the selection array, count, amount, combination count and the Box code set by MethodBox. It then
 * attaches one BetDataSantan child per ordering in umakumi, each with the same count and amount.
 */
using System.Collections.Generic;

using Com.Solvaza.Purchase.Method;
using Com.Solvaza.Purchase.Bet;
using static Com.Solvaza.Common.ClassConst;

namespace Com.Solvaza.Purchase.Method.Box
{
    /// <summary>
    /// ボックス（３連単）のメソッド
    /// </summary>
    public class MethodSantanBox : MethodBox, IBetMethod
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodSantanBox()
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
			BetDataSantan parent = new BetDataSantan(kensu, umaban, kingaku, kumisu, this._housikiCode);
			// Orderings must already be expanded by the caller, since nothing here permutes them;
			// isMulti is not read.
			foreach (string kumi in umakumi)
			{
				BetDataSantan child = new BetDataSantan(kensu, kumi, kingaku);
				parent.AddChild(new BetData(child));
			}
			return new List<BetData>() { new BetData(parent) };
        }
    }
}
