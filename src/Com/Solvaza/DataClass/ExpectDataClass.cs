/*
 * Holds a list of StHtml entries, an StSpecial_Ex value and a race-state string, each behind a
 * get/set property, and satisfies IBaseDataClass. All values arrive through the setters. The list
 * and the string default to null.
 */
using System.Collections.Generic;
using Com.Solvaza.TorrelinInterface;
using static Com.Solvaza.Common.CMN;

namespace Com.Solvaza.DataClass
{
    public class ExpectDataClass : IBaseDataClass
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

        /// <summary>出走レース状態</summary>
        private string _strRaceState;
        /// <summary>
        /// Plain string passthrough; no format or value is checked on assignment.
        /// </summary>
        public string RaceState
        {
            get
            {
                return _strRaceState;
            }
            set
            {
                _strRaceState = value;
            }
        }

        /// <summary>クラスセット</summary>
        /// <param name="Databuff">str</param>
        public void SetDataClass(string Databuff)
        {
        }

    }
}
