/*
 * Builds plain bracket bets. Each combination string in umakumi becomes its own BetDataWakuren,
 * wrapped in a BetData, with the same kensu and kingaku. The wakuban, kumisu and isMulti arguments
 * are not read, and an empty umakumi gives an empty list.
 */
using System.Collections.Generic;
using Com.Solvaza.Purchase;
using Com.Solvaza.Purchase.Bet;

namespace Com.Solvaza.Purchase.Method.Normal
{
    /// <summary>
    /// 枠連 通常クラス
    /// </summary>
    public class MethodWakuren : MethodNormal, IBetMethod
    {
        /// <summary>
        /// Adds nothing; the MethodNormal constructor supplies the normal name, type and code.
        /// </summary>
        public MethodWakuren()
            : base()
        {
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
            List<BetData> returnBetData = new List<BetData>();

            // There is one flat entry per combination, with no parent record as
            // MethodWakurenNagasi builds.
            foreach (string s in umakumi)
            {
                BetDataWakuren betDataWakuren = new BetDataWakuren(kensu, s, kingaku);
                returnBetData.Add( new BetData(betDataWakuren));
            }

            // For example, two strings in umakumi give a list of two BetData.
            return returnBetData;

        }

        #endregion
    }
}
