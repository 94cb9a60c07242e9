/*
 * Holds a horse-detail header and a list of StHtml entries behind get/set properties, satisfying
 * IBaseDataClass. The header struct parses eight values from fields 1 to 8 of a tab-separated
 * line. It wraps the affiliation in full-width brackets when the affiliation is present.
 */
using System;
using System.Collections.Generic;
using Com.Solvaza.TorrelinInterface;
using static Com.Solvaza.Common.CMN;

namespace Com.Solvaza.DataClass
{
    public class HorseDetailDataClass : IBaseDataClass
    {
        private StHeder _stHeader;
        /// <summary>ヘッダ情報</summary>
        public StHeder StHeader
        {
            get { return _stHeader; }
            // StHeder is a struct, so to update the header, parse into a local and assign it back;
            // SetData on the getter's result changes only a copy.
            set { _stHeader = value; }
        }

        /// <summary>htmlリスト</summary>
        private List<StHtml> _htmlList;
        /// <summary>htmlリスト</summary>
        public List<StHtml> HtmlList
        {
            get { return _htmlList; }
            set { _htmlList = value; }
        }

        public struct StHeder
        {
            /// <summary>更新日</summary>
            public string UpdateDate;
            /// <summary>出走馬名</summary>
            public string HorseName;
            /// <summary>馬性別</summary>
            public string HorseSex;
            /// <summary>馬毛色</summary>
            public string HorseColor;
            /// <summary>馬生年月日</summary>
            public string Birthday;
            /// <summary>馬所属</summary>
            public string Syozoku;

            /// <summary>調教師ID</summary>
            public string TrainerId;

            /// <summary>調教師</summary>
            public string TrainerName;

            /// <summary>
            /// Splits on tab and assigns fields 1 through 8 in order, skipping field 0, so the line
            /// needs at least nine fields or an index read throws. The running index i must advance
            /// exactly once per field, including past an empty affiliation, or every later value
            /// shifts.
            /// </summary>
            public void SetData(string value)
            {
                //ex区切り文字
                string[] strow = value.Split('\t');

                if (strow == null) return;
                int i = 1;
                this.UpdateDate = strow[i]; i++;
                this.HorseName = strow[i]; i++;
                this.HorseSex = strow[i]; i++;
                this.HorseColor = strow[i]; i++;
                this.Birthday = strow[i]; i++;
                // An empty affiliation leaves Syozoku unchanged, at null on a fresh struct. A
                // non-empty one such as A becomes ［A］ with full-width brackets.
                if (strow[i].Length > 0)
                {
                    this.Syozoku = "［" + strow[i] + "］"; 
                }
                // Advances past the affiliation field whether or not it was empty, keeping
                // TrainerId on field 7 and TrainerName on field 8.
                i++;
                this.TrainerId = strow[i]; i++;
                this.TrainerName = strow[i];
            }

        }

        /// <summary>クラスセット</summary>
        /// <param name="Databuff">str</param>
        public void SetDataClass(string Databuff)
        {
        }
    }
}
