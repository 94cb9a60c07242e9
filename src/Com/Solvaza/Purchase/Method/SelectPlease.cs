/*
 * Placeholder entry with a prompt name and method type none, used as the first item of a Sikibetu
 * method list.
 */
using Com.Solvaza.Common;

namespace Com.Solvaza.Purchase.Method
{
    /// <summary>
    /// 選択して下さいクラス
    /// </summary>
    public class SelectPlease : PurchaseMethod
    {
        public SelectPlease()
        {
            _methodString = "選択して下さい";
            // Type none lets callers tell this entry apart from a real method.
            _housikiType = ClassConst.HousikiType.none;
        }
    }
}
