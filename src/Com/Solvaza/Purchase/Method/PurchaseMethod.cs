/*
 * Holds the settings that each purchase method's constructor fills in: display name, method type,
 * nagasi type, multi flag and codes. It exposes them read-only to callers. ToString returns the
 * name, so a list of methods can be displayed directly.
 */
using Com.Solvaza.Common;

namespace Com.Solvaza.Purchase.Method
{
    /// <summary>
    /// 購入方式クラス
    /// </summary>
    public abstract class PurchaseMethod
    {
        /// <summary>方式名</summary>
        protected string _methodString;

        /// <summary>マルチ対象かどうか</summary>
        protected bool _canMulti;

        /// <summary>方式タイプ</summary>
        protected ClassConst.HousikiType _housikiType;

        /// <summary>ながしタイプ</summary>
        protected ClassConst.NagasiType _nagasiType;

        /// <summary>式別コード（各クラス設定）</summary>
        protected PurchaseCode.Sikibetu _sikibetuCode;

        /// <summary>方式コード（各クラス設定）</summary>
        protected PurchaseCode.Housiki _housikiCode;

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>方式名</returns>
        public override string ToString()
        {
            // Returns null if a subclass constructor never assigned a name.
            return _methodString;
        }

        /// <summary>
        /// 方式タイプ取得
        /// </summary>
        public ClassConst.HousikiType HousikiType
        {
            get { return _housikiType; }
        }

        /// <summary>
        /// ながしタイプ取得
        /// </summary>
        public ClassConst.NagasiType NagasiType
        {
            // Stays at the enum's default value for classes that do not assign it, such as the
            // normal methods.
            get { return _nagasiType; }
        }

        /// <summary>
        /// マルチ投票対応状態取得
        /// </summary>
        public bool CanMulti
        {
            // Only classes that set _canMulti, such as the exacta nagashi methods, report true;
            // all others report false.
            get { return _canMulti; }
        }
    }
}
