/*
 * Trifecta bet type. It lists the normal method, then six nagashi variants fixing one or two
 * finishing places, then box and formation, in that order. It keeps the normal method as its
 * Normal property and is the only type shown here besides exacta that enables multi.
 */
using Com.Solvaza.Purchase.Method.Normal;
using Com.Solvaza.Purchase.Method.Box;
using Com.Solvaza.Purchase.Method.Nagasi;
using Com.Solvaza.Purchase.Method.Formation;
using Com.Solvaza.Common;

namespace Com.Solvaza.Purchase.Sikibetu
{
    /// <summary>
    /// ３連単式別クラス
    /// </summary>
    public class Santan : Sikibetu
    {
        /// <summary>
        /// The base constructor has already added the placeholder at index 0; removing it first
        /// leaves the normal method at index 0.
        /// </summary>
        public Santan()
        {
            // 式別選択して下さいを消す
            _methodList.RemoveAt(0);

            // 式別名
            _sikibetuString = "3連単";
            // 式別タイプ
            _sikibetuType = ClassConst.SikibetuType.trifecta;

            // 通常
            _methodList.Add(new MethodSantan());
            // Read immediately after adding the normal method, so it captures that method and no
            // later one.
            _normalMethod = _methodList[_methodList.Count - 1];

            // １着固定
            _methodList.Add(new MethodSantanNagasi1());

            // ２着固定
            _methodList.Add(new MethodSantanNagasi2());

            // ３着固定
            _methodList.Add(new MethodSantanNagasi3());

            // １、２着固定
            _methodList.Add(new MethodSantanNagasi12());

            // １、３着固定
            _methodList.Add(new MethodSantanNagasi13());

            // ２、３着固定
            _methodList.Add(new MethodSantanNagasi23());

            // ボックス
            _methodList.Add(new MethodSantanBox());

            // フォーメーション
            _methodList.Add(new MethodSantanFormation());

            // マルチ可能
            _canMulti = true;
        }
    }
}
