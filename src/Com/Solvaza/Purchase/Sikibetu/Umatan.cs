/*
 * Exacta bet type, listing normal, first-place and second-place nagashi, box and formation methods
 * in that order. It keeps the normal method as its Normal property and enables multi at the
 * bet-type level.
 */
using Com.Solvaza.Purchase.Method.Normal;
using Com.Solvaza.Purchase.Method.Nagasi;
using Com.Solvaza.Purchase.Method.Box;
using Com.Solvaza.Purchase.Method.Formation;
using Com.Solvaza.Common;

namespace Com.Solvaza.Purchase.Sikibetu
{
    /// <summary>
    /// 馬単式別クラス
    /// </summary>
    public class Umatan : Sikibetu
    {
        /// <summary>
        /// Removing the inherited placeholder first leaves the normal method at index 0.
        /// </summary>
        public Umatan()
        {
            // 式別選択して下さいを消す
            _methodList.RemoveAt(0);

            // 式別名
            _sikibetuString = "馬単";
            // 式別タイプ
            _sikibetuType = ClassConst.SikibetuType.exacta;

            // 通常
            _methodList.Add(new MethodUmatan());
            // Read right after the first add, so it captures the normal method.
            _normalMethod = _methodList[_methodList.Count - 1];

            // １着固定
            _methodList.Add(new MethodUmatanNagasi1());

            // ２着固定
            _methodList.Add(new MethodUmatanNagasi2());

            // ボックス
            _methodList.Add(new MethodUmatanBox());

            // フォーメーション
            _methodList.Add(new MethodUmatanFormation());

            // マルチ可能
            _canMulti = true;
        }
    }
}
