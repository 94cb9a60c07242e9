/*
 * Bracket bet type, listing normal, nagashi, box and formation methods in that order, with normal
 * kept as its Normal property. The multi flag is never set, so CanMulti returns false.
 */
using Com.Solvaza.Purchase.Method.Normal;
using Com.Solvaza.Purchase.Method.Nagasi;
using Com.Solvaza.Purchase.Method.Box;
using Com.Solvaza.Purchase.Method.Formation;
using Com.Solvaza.Purchase.Method;
using Com.Solvaza.Common;

namespace Com.Solvaza.Purchase.Sikibetu
{
    /// <summary>
    /// 枠連式別クラス
    /// </summary>
    public class Wakuren : Sikibetu
    {
        /// <summary>
        /// Removing the inherited placeholder first leaves the normal method at index 0.
        /// </summary>
        public Wakuren()
        {
            // 式別選択して下さいを消す
            _methodList.RemoveAt(0);

            // 式別名
            _sikibetuString = "枠連";
            // 式別タイプ
            _sikibetuType = ClassConst.SikibetuType.bracket;

            // 通常
            _methodList.Add(new MethodWakuren());
            // Read right after the first add, so it captures the normal method.
            _normalMethod = _methodList[_methodList.Count - 1];

            // ながし
            _methodList.Add(new MethodWakurenNagasi());

            // ボックス
            _methodList.Add(new MethodWakurenBox());

            // フォーメーション
            _methodList.Add(new MethodWakurenFormation());
        }
    }
}
