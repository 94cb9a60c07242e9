/*
 * Declares one operation that turns a count, pick lists, amount, combinations and a multi flag
 * into BetData entries.
 */
using System.Collections.Generic;

using Com.Solvaza.Purchase.Bet;

namespace Com.Solvaza.Purchase.Method
{
    /// <summary>
    /// BetDataを作ります。
    /// </summary>
    interface IBetMethod
    {
        List<BetData> GetBetData(int kensu, List<string>[] umawaku, int kingaku, List<string> umakumi, int kumisu, bool isMulti);
    }
}
