/*
 * Holds the pieces of a result page: a display type, a header struct, a list of CMN.StHtml entries
 * and a RaceNameDataClass instance. Each is set and read through a plain property with no checks.
 * StHeder.SetData fills the header from one tab-separated line.
 */
using System;
using System.Collections.Generic;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.Common;
using StHtml = Com.Solvaza.Common.CMN.StHtml;

namespace Com.Solvaza.DataClass
{
    public class ResultDataClass:IBaseDataClass
    {
        #region 変数

        private DisplayType _DispType;

        private StHeder _StHeader;

        private List<StHtml> _HtmlList;

        private RaceNameDataClass _RaceNameData;

        #endregion

        /// <summary>
        /// ページタイプ
        /// </summary>
        public DisplayType DisplayType
        {
            get { return _DispType; }
            set { _DispType = value; }
        }

        /// <summary>
        /// ヘッダー情報
        /// </summary>
        public StHeder StHeader
        {
            get { return _StHeader; }
            set { _StHeader = value; }
        }

        /// <summary>
        /// Html簡易情報
        /// </summary>
        public List<StHtml> HtmlList
        {
            get { return _HtmlList; }
            set { _HtmlList = value; }
        }

        /// <summary>
        /// このデータクラスが保持しているレース名データクラスのインスタンス
        /// </summary>
        public RaceNameDataClass RaceNameData
        {
            get { return _RaceNameData; }
            set { _RaceNameData = value; }
        }

        /// <summary>
        /// データクラスの展開メソッド
        /// </summary>
        /// <param name="Databuff"></param>
        public void SetDataClass(string Databuff)
        {
            string[] buff_split = Databuff.Split(',');


        }

        public struct StHeder
        {
            public string UpdateDate;  //更新日(YYYY年 MM月 DD日 HH時MM分時点)

            public string EizouUrl; //映像のリンク

            public void SetData(string value)
            {
                // Field 0 is skipped, field 1 becomes UpdateDate and field 2 becomes EizouUrl, so
                // "H\tU\tV" gives "U" and "V". A line with fewer than three fields throws
                // IndexOutOfRangeException, and any fields after index 2 are ignored.
                string[] strArrayData = value.Split('\t');

                if (strArrayData != null)
                {
                    //更新日
                    UpdateDate = strArrayData[1];

                    //映像リンク
                    EizouUrl = strArrayData[2];
                }
            }
        }
    }
}
