/*
 * Shared base for the formation methods: sets the label フォーメーション, the form type and
 * Housiki.Formation, which each formation subclass passes to its parent entry.
 */
using Com.Solvaza.Purchase.Method;
using static Com.Solvaza.Common.ClassConst;

namespace Com.Solvaza.Purchase.Method.Formation
{
    /// <summary>
    /// フォーメーションのメソッド
    /// </summary>
    public class MethodFormation : PurchaseMethod
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MethodFormation()
        {
            _methodString = "フォーメーション";
            _housikiType = HousikiType.form;
            _housikiCode = PurchaseCode.Housiki.Formation;
        }
    }
}
