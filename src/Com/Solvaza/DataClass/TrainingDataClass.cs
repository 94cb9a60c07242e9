/*
 * Holds two pieces for a training page, a CMN.StHtml list and a CMN.StSpecial_Ex value. Each is
 * exposed through a property that returns and stores the field directly.
 */
using System.Collections.Generic;
using StHtml = Com.Solvaza.Common.CMN.StHtml;
using StSpecial_Ex = Com.Solvaza.Common.CMN.StSpecial_Ex;
using Com.Solvaza.TorrelinInterface;

namespace Com.Solvaza.DataClass
{
    public class TrainingDataClass:IBaseDataClass
    {
        #region 変数

        private List<StHtml> _HtmlList;

        /// <summary>
        /// 指数系情報設定用
        /// </summary>
        private StSpecial_Ex _StSpecial;

        #endregion

        /// <summary>
        /// Html簡易情報
        /// </summary>
        public List<StHtml> HtmlList
        {
            // The getter returns the list object itself, so a caller that adds to it changes the
            // data held here.
            get { return _HtmlList; }
            set { _HtmlList = value; }
        }

        /// <summary>
        /// 指数系情報取得クラス
        /// </summary>
        public StSpecial_Ex StSpecial
        {
            get { return _StSpecial; }
            set { _StSpecial = value; }
        }

        /// <summary>
        /// データ展開メソッド
        /// </summary>
        /// <param name="Databuff"></param>
        public void SetDataClass(string Databuff)
        {
        }
    }
}
