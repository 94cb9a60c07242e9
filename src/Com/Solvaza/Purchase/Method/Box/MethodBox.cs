/*
 * Shared base for the box methods: sets the label ボックス, the box type and Housiki.Box, which each
 * box subclass passes to its parent entry.
 */
using Com.Solvaza.Purchase.Method;
using static Com.Solvaza.Common.ClassConst;

namespace Com.Solvaza.Purchase.Method.Box
{
    /// <summary>
    /// ボックスのメソッド
    /// </summary>
    public class MethodBox : PurchaseMethod
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodBox()
        {
            _methodString = "ボックス";
            _housikiType = HousikiType.box;
            _housikiCode = PurchaseCode.Housiki.Box;
        }
    }
}
