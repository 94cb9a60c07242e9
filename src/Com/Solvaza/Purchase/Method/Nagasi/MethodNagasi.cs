/*
 * Base for the nagashi purchase methods: it sets the display name that ToString returns and marks
 * the method type as nagasi.
 */
using Com.Solvaza.Common;

namespace Com.Solvaza.Purchase.Method.Nagasi
{
    /// <summary>
    /// ながし方式クラス
    /// </summary>
    public class MethodNagasi : PurchaseMethod
    {
        public MethodNagasi()
            : base()
        {
            // 方式名
            _methodString = "ながし";

            // 方式タイプ
            _housikiType = ClassConst.HousikiType.nagasi;
        }
    }
}
