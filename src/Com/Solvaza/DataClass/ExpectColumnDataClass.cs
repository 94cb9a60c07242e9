/*
 * Holds the data for this view: a list of StHtml entries, a list of StKaisai_Ex values, an
 * StSpecial_Ex value, an StRaceLimit value and a small header struct, each behind a get/set
 * property. Only the header has parsing code; it takes a tab-separated line. The other values
 * arrive through the setters.
 */
using System;
using System.Collections.Generic;
using Com.Solvaza.TorrelinInterface;
using static Com.Solvaza.Common.CMN;

namespace Com.Solvaza.DataClass
{
    public class ExpectColumnDataClass : IBaseDataClass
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

        /// <summary>開催情報リスト</summary>
        private List<StKaisai_Ex> _stKaisaiList;
        public List<StKaisai_Ex> StKaisaiList
        {
            get
            {
                return _stKaisaiList;
            }
            set
            {
                _stKaisaiList = value;
            }
        }

        /// <summary>
        /// Distinct from the StHeder types nested in the other data classes; its two fields are
        /// read by index from a tab-split line.
        /// </summary>
        public struct StHeder
        {
            /// <summary>レースID</summary>
            public string RaceId;
            /// <summary>馬データID</summary>
            public string KisyaId;

            /// <summary>
            /// Splits on tab and reads index 1 into RaceId and index 2 into KisyaId, skipping index
            /// 0. For a line A, tab, B, tab, C it sets RaceId to B and KisyaId to C. A line with
            /// fewer than three fields throws IndexOutOfRangeException, and a null value throws
            /// before splitting.
            /// </summary>
            public void SetData(string value)
            {
                //ex区切り文字
                string[] strow = value.Split('\t');
                if (strow == null) return;
                RaceId = strow[1];
                KisyaId = strow[2];
            }
        }
        private StHeder _stHeader;
        /// <summary>ヘッダ情報</summary>
        public StHeder StHeader
        {
            get
            {
                return _stHeader;
            }
            // StHeder is a struct, so the getter returns a copy; to change the header, parse into
            // a local and assign it back here.
            set
            {
                _stHeader = value;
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

        /// <summary>レース制限</summary>
        private StRaceLimit _stRaceLimit;
        public StRaceLimit RaceLimit
        {
            get
            {
                return _stRaceLimit;
            }
            set
            {
                _stRaceLimit = value;
            }
        }


        /// <summary>クラスセット</summary>
        /// <param name="Databuff">str</param>
        public void SetDataClass(string Databuff)
        {
        }
 
    }
}
