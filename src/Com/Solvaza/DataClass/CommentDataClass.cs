/*
 * Holds a list of StHtml entries and an StSpecial_Ex value, each behind a plain get/set property,
 * and satisfies IBaseDataClass. Both values arrive only through the setters. The list defaults to
 * null, and the special-item value defaults to its type's default.
 */
using System.Collections.Generic;
using Com.Solvaza.TorrelinInterface;
using static Com.Solvaza.Common.CMN;

namespace Com.Solvaza.DataClass
{
    public class CommentDataClass : IBaseDataClass
    {
        /// <summary>htmlリスト</summary>
        private List<StHtml> _htmlList;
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

        /// <summary>特殊事項</summary>
        private StSpecial_Ex _stSpecial;
        public StSpecial_Ex StSpecial
        {
            get
            {
                return _stSpecial;
            }
            set
            {
                _stSpecial = value;
            }
        }

        /// <summary>クラスセット</summary>
        /// <param name="Databuff">str</param>
        public void SetDataClass(string Databuff)
        {
        }

    }
}
