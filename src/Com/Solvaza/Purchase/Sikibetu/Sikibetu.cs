/*
 * Base bet type. Its constructor starts the method list with a placeholder entry, and each
 * subclass removes that entry and appends its own methods. The list, the normal method, the type
 * and the multi flag are then exposed to callers. A plain Sikibetu keeps only the placeholder, a
 * prompt name, a null Normal and false for CanMulti.
 */
using System.Collections.Generic;
using Com.Solvaza.Purchase.Method;
using Com.Solvaza.Purchase.Method.Normal;
using Com.Solvaza.Common;

namespace Com.Solvaza.Purchase.Sikibetu
{
    /// <summary>
    /// 式別クラス
    /// </summary>
    public class Sikibetu
    {
        /// <summary>マルチ対象かどうか</summary>
        protected bool _canMulti;

        /// <summary>式別タイプ</summary>
        protected ClassConst.SikibetuType _sikibetuType;

        /// <summary>購入方式リスト</summary>
        protected List<PurchaseMethod> _methodList;

        /// <summary>通常の方式</summary>
        protected PurchaseMethod _normalMethod;

        /// <summary>式別名</summary>
        protected string _sikibetuString = "選択して下さい";

        /// <summary>
        /// Runs before every subclass constructor, so subclasses can rely on index 0 holding the
        /// placeholder when they call RemoveAt(0).
        /// </summary>
        public Sikibetu()
        {
            _methodList = new List<PurchaseMethod>();

            // 方式
            _methodList.Add(new SelectPlease());
        }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>式別名</returns>
        public override string ToString()
        {
            // Defaults to the prompt name unless a subclass overwrites it.
            return _sikibetuString;
        }

        /// <summary>
        /// 方式リストを取得
        /// </summary>
        /// <returns>方式リスト</returns>
        public List<PurchaseMethod> GetMethod()
        {
            // Returns the field itself, not a copy, so changes a caller makes to the list affect
            // this object.
            return _methodList;
        }

        /// <summary>
        /// マルチ投票が可能かどうか
        /// </summary>
        /// <returns>マルチ投票可能:true,else:false</returns>
        public virtual bool CanMulti()
        {
            // Virtual, so a subclass may override it; here it just returns the flag the
            // constructor set.
            return _canMulti;
        }

        /// <summary>
        /// 式別タイプ
        /// </summary>
        public ClassConst.SikibetuType SikibetuType
        {
            get { return _sikibetuType; }
        }

        /// <summary>
        /// 通常方式タイプ
        /// </summary>
        public PurchaseMethod Normal
        {
            // Null unless a subclass constructor assigned it.
            get { return _normalMethod; }
        }
    }
}
