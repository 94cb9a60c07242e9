/*
 * Holds the list of CMN.StHtml entries for a search page behind the HtmlList property. The
 * property hands out and accepts the list object itself, with no copying or null check.
 */
using System.Collections.Generic;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.Common;
using StHtml = Com.Solvaza.Common.CMN.StHtml;

namespace Com.Solvaza.DataClass
{
    public class SearchDataClass:IBaseDataClass
    {
        #region 変数

        private List<StHtml> _HtmlList;

        #endregion

        /// <summary>
        /// Html簡易情報
        /// </summary>
        public List<StHtml> HtmlList
        {
            get { return _HtmlList; }
            set { _HtmlList = value; }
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
