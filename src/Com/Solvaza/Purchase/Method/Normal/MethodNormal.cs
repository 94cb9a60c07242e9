/*
 * Base for the normal purchase methods; it sets the display name, the normal method type and
 * method code Normal.
 */
using Com.Solvaza.Purchase;
using Com.Solvaza.Purchase.Bet;
using Com.Solvaza.Common;

namespace Com.Solvaza.Purchase.Method.Normal
{
    /// <summary>
    /// 通常購入方式クラス
    /// </summary>
    public class MethodNormal : PurchaseMethod
    {
        /// <summary>
        /// Subclasses inherit these values unless they assign their own.
        /// </summary>
        public MethodNormal()
        {
            // 方式名
            _methodString = "通常";

            // 方式タイプ
            _housikiType = ClassConst.HousikiType.normal;

            // 方式コード
            _housikiCode = PurchaseCode.Housiki.Normal;
        }
    }
}
