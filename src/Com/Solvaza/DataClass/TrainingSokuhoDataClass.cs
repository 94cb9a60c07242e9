/*
 * Holds the header and the CMN.StHtml list of a training report page. StHeder.SetData splits one
 * tab-separated line: field 1 becomes NowDate, field 2 becomes Date, and every field from 3 onward
 * is appended to DateList.
 */
using System;
using System.Collections.Generic;
using Com.Solvaza.TorrelinInterface;
using StHtml = Com.Solvaza.Common.CMN.StHtml;

namespace Com.Solvaza.DataClass
{
    public class TrainingSokuhoDataClass:IBaseDataClass
    {

        #region 変数

        private StHeder _StHeader;

        private List<StHtml> _HtmlList;

        #endregion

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
        /// データ展開メソッド
        /// </summary>
        /// <param name="Databuff"></param>
        public void SetDataClass(string Databuff)
        {
        }

        public struct StHeder
        {
            public string NowDate;          //更新日

            public string Date;             //指定日

            public List<string> DateList;   //指定日一覧

            public void SetData(string value)
            {
                string[] strArrayData = value.Split('\t');

                if (strArrayData != null)
                {
                    // A new list is made on every call rather than cleared, so struct copies taken
                    // earlier keep their old DateList untouched.
                    DateList = new List<string>();

                    // Needs at least three fields, otherwise IndexOutOfRangeException is thrown.
                    // With exactly three fields, DateList ends empty.
                    NowDate  = strArrayData[1];
                    Date     = strArrayData[2];

                    for (int i = 3; i < strArrayData.Length; i++)
                    {
                        DateList.Add(strArrayData[i]);
                    }
                }


            }
        }
    }
}
