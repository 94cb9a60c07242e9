/*
 * Builds plain quinella-place bets. Each combination string in umakumi becomes its own
 * BetDataWide, wrapped in a BetData, with the same kensu and kingaku. The umaban, kumisu and
 * isMulti arguments are not read, and an empty umakumi gives an empty list.
 */
using System.Collections.Generic;
using Com.Solvaza.Purchase.Bet;

namespace Com.Solvaza.Purchase.Method.Normal
{
    /// <summary>
    /// ワイド 通常クラス
    /// </summary>
    public class MethodWide : MethodNormal, IBetMethod
    {
        /// <summary>
        /// Adds nothing; the MethodNormal constructor supplies the normal name, type and code.
        /// </summary>
        public MethodWide()
            : base()
        {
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
            List<BetData> returnBetData = new List<BetData>();

            // There is one flat entry per combination, with no parent record as MethodWideNagasi
            // builds.
            foreach (string s in umakumi)
            {
                BetDataWide betDataWide = new BetDataWide(kensu, s, kingaku);
                returnBetData.Add(new BetData(betDataWide));
            }

            // For example, three strings in umakumi give a list of three BetData.
            return returnBetData;

        }

        #endregion
    }
}
