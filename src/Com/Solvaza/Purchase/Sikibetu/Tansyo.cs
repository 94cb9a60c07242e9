/*
 * Win bet type, offering only the normal method, which is also its Normal property.
 */
using Com.Solvaza.Purchase.Method.Normal;
using Com.Solvaza.Common;

namespace Com.Solvaza.Purchase.Sikibetu
{
    /// <summary>
    /// 単勝式別クラス
    /// </summary>
    public class Tansyo : Sikibetu
    {
        /// <summary>
        /// The base constructor runs first and adds the placeholder, which is removed so the list
        /// holds only real methods.
        /// </summary>
        public Tansyo()
        {
            // 式別選択して下さいを消す
            _methodList.RemoveAt(0);

            // 式別名
            _sikibetuString = "単勝";
            // 式別タイプ
            _sikibetuType = ClassConst.SikibetuType.win;

            // 通常
            _methodList.Add(new MethodTansyo());
            // With the placeholder gone, Count - 1 is index 0, the only method.
            _normalMethod = _methodList[_methodList.Count - 1];
        }
    }
}
