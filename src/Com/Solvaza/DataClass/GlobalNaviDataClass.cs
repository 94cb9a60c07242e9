/*
 * Holds the display switches for navigation: flags for the horse-pillar, data, odds, expectation,
 * training and comment views, a flag for whether confirmed information exists, and a header parsed
 * from a tab-separated line. Each flag is a plain backing field with a get/set property and
 * defaults to false. The header struct's SetData fills an entry count and a display index, turning
 * non-numeric text into 0.
 */
using System;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.Common;
using static Com.Solvaza.Common.CMN;

namespace Com.Solvaza.DataClass
{
    public class GlobalNaviDataClass : IBaseDataClass
    {
        #region Field
        /// <summary>馬柱表示フラグ</summary>
        private bool _blHorsePillar;
        /// <summary>データ 表示 フラグ</summary>
        private bool _blData;
        /// <summary>オッズ 表示 フラグ</summary>
        private bool _blOdds;
        /// <summary>予想 表示 フラグ</summary>
        private bool _blExpect;
        /// <summary>調教 表示 フラグ</summary>
        private bool _blTraining;
        /// <summary>　handbook 表示 フラグ</summary>
        private bool _blComment;
        /// <summary>　確定 情報?あるならtrueないならfalse</summary>
        private bool _blIsKakutei;

        /// <summary>
        /// A struct, so StHeader's getter hands out a copy. Calling SetData on the property's
        /// result changes only that copy; parse into a local, then assign it through the setter.
        /// </summary>
        private StHeder _stHeader;
        #endregion

        #region method
        /// <summary>クラスセット</summary>
        /// <param name="Databuff">str</param>
        public void SetDataClass(string Databuff)
        {
        }
        #endregion

        #region Poparty
        /// <summary>ヘッダ情報</summary>
        public StHeder StHeader
        {
            get
            {
                return _stHeader;
            }
            set
            {
                _stHeader = value;
            }
        }

        /// <summary>馬柱表示フラグ</summary>
        public bool HorsePillar
        {
            get
            {
                return _blHorsePillar;
            }
            set
            {
                _blHorsePillar = value;
            }
        }
        /// <summary>データ 表示 フラグ</summary>
        public bool Data
        {
            get
            {
                return _blData;
            }
            set
            {
                _blData = value;
            }

        }
        /// <summary>オッズ 表示 フラグ</summary>
        public bool Odds
        {
            get
            {
                return _blOdds;
            }
            set
            {
                _blOdds = value;
            }
        }

        /// <summary>予想 表示 フラグ</summary>
        public bool Expect
        {
            get
            {
                return _blExpect;
            }
            set
            {
                _blExpect = value;
            }
        }

        /// <summary>調教 表示 フラグ</summary>
        public bool Training
        {
            get
            {
                return _blTraining;
            }
            set
            {
                _blTraining = value;
            }
        }

        /// <summary>　handbook 表示 フラグ</summary>
        public bool Comment
        {
            get
            {
                return _blComment;
            }
            set
            {
                _blComment = value;
            }
        }

        /// <summary>　確定 情報?あるならtrueないならfalse</summary>
        public bool IsKakutei
        {
            get
            {
                return _blIsKakutei;
            }
            set
            {
                _blIsKakutei = value;
            }
        }
        #endregion

        /// <summary>
        /// Two integers read from fields 1 and 2 of a tab-split line; field 0 is skipped.
        /// </summary>
        public struct StHeder
        {
            /// <summary>出走馬数</summary>
            public int EntryHorseCount;

            /// <summary>表示インデックス</summary>
            public int DisplayIndex;

            /// <summary>値設定</summary>
            /// <param name="value"></param>
            public void SetData(string value)
            {
                //ex区切り文字
                string[] strow = value.Split('\t');

                // Parsing needs at least three fields; fewer makes the index reads throw
                // IndexOutOfRangeException.
                if (strow == null) return;
                int i = 1;
                // Parses only when CMN.vrIsNumeric accepts the text, otherwise it stores 0. So for
                // a line whose fields are x, 12 and abc, the count becomes 12 if vrIsNumeric
                // accepts 12, and the display index becomes 0 unless it accepts abc. The i++ moves
                // on to field 2.
                this.EntryHorseCount = (CMN.vrIsNumeric(strow[i])) ? int.Parse(strow[i]) : 0; i++;
                
                // Same rule for field 2: text that CMN.vrIsNumeric rejects leaves DisplayIndex at
                // 0, not at its earlier value.
                this.DisplayIndex = (CMN.vrIsNumeric(strow[i])) ? int.Parse(strow[i]) : 0;
            }
        }
    }
}
