/*
 * Quinella-place (wide) bet type, listing normal, nagashi, box and formation methods in that
 * order, with normal kept as its Normal property. The multi flag is never set, so CanMulti returns
 * false.
 */
using Com.Solvaza.Purchase.Method.Normal;
using Com.Solvaza.Purchase.Method.Box;
using Com.Solvaza.Purchase.Method.Nagasi;
using Com.Solvaza.Purchase.Method.Formation;
using Com.Solvaza.Common;

namespace Com.Solvaza.Purchase.Sikibetu
{
    /// <summary>
    /// ワイド式別クラス
    /// </summary>
    public class Wide : Sikibetu
    {
        /// <summary>
        /// Removing the inherited placeholder first leaves the normal method at index 0.
        /// </summary>
        public Wide()
        {
            // 式別選択して下さいを消す
            _methodList.RemoveAt(0);

            // 式別名
            _sikibetuString = "ワイド";
            // 式別タイプ
            _sikibetuType = ClassConst.SikibetuType.quiPlace;

            // 通常
            _methodList.Add(new MethodWide());
            // Read right after the first add, so it captures the normal method.
            _normalMethod = _methodList[_methodList.Count - 1];

            // ながし
            _methodList.Add(new MethodWideNagasi());

            // ボックス
            _methodList.Add(new MethodWideBox());

            // フォーメーション
            _methodList.Add(new MethodWideFormation());
        }
    }
}
