/*
 * Holds a list of StHtml entries behind a get/set property, satisfying IBaseDataClass. The list
 * starts as null and is only replaced through the setter.
 */
using System.Collections.Generic;
using Com.Solvaza.TorrelinInterface;
using static Com.Solvaza.Common.CMN;

namespace Com.Solvaza.DataClass
{
    public class ColumnListDataClass : IBaseDataClass
    {
        private List<StHtml> _htmlList;
        /// <summary>htmlリスト</summary>
        public List<StHtml> HtmlList
        {
            get
            {
                return _htmlList;
            }
            set
            {
                _htmlList = value;
            }
        }
 
        /// <summary>クラスセット</summary>
        /// <param name="Databuff">str</param>
        public void SetDataClass(string Databuff)
        {
        }
 
    }
}
