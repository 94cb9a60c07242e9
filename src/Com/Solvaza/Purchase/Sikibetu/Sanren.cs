/*
 * Trio bet type, listing normal, two nagashi variants, box and formation methods in that order,
 * with normal kept as its Normal property. The multi flag is never set, so CanMulti returns false.
 */
using Com.Solvaza.Purchase.Method.Normal;
using Com.Solvaza.Purchase.Method.Box;
using Com.Solvaza.Purchase.Method.Nagasi;
using Com.Solvaza.Purchase.Method.Formation;
using Com.Solvaza.Common;

namespace Com.Solvaza.Purchase.Sikibetu
{
    /// <summary>
    /// ３連複式別クラス
    /// </summary>
    public class Sanren : Sikibetu
    {
        /// <summary>
        /// The base constructor has already added the placeholder at index 0; removing it first
        /// leaves the normal method at index 0.
        /// </summary>
        public Sanren()
        {
            // 式別選択して下さいを消す
            _methodList.RemoveAt(0);

            // 式別名
            _sikibetuString = "3連複";
            // 式別タイプ
            _sikibetuType = ClassConst.SikibetuType.trio;

            // 通常
            _methodList.Add(new MethodSanren());
            // This is taken right after the add, so it is the normal method; reordering the adds
            // would change it.
            _normalMethod = _methodList[_methodList.Count - 1];

            // １着固定
            _methodList.Add(new MethodSanrenNagasi1());

            // ２着固定
            _methodList.Add(new MethodSanrenNagasi2());

            // ボックス
            _methodList.Add(new MethodSanrenBox());

            // フォーメーション
            _methodList.Add(new MethodSanrenFormation());
        }
    }
}
