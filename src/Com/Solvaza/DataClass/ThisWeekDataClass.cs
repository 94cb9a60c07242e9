/*
 * Holds the header and the CMN.StHtml list of a weekly page. StHeder.SetData reads one
 * tab-separated line: field 1 is the update date, fields 2 and 3 are a lower and an upper bound,
 * field 4 is the shown date, and every later field goes into KaisaiList. The two month flags come
 * from comparing the first seven characters of the shown date with each bound.
 */
using System;
using System.Collections.Generic;
using Com.Solvaza.TorrelinInterface;
using StHtml = Com.Solvaza.Common.CMN.StHtml;
using Com.Solvaza.Common;

namespace Com.Solvaza.DataClass
{
    public class ThisWeekDataClass : IBaseDataClass
    {
        #region 変数

        //headerInfo
        private StHeder _StHeder;

        private List<StHtml> _HtmlList;

        #endregion

        /// <summary>
        /// ヘッダー情報
        /// </summary>
        public StHeder StHeader
        {
            get { return _StHeder; }
            set { _StHeder = value; }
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

        /// <summary>
        /// ページ情報を格納するヘッダー
        /// </summary>
        public struct StHeder
        {
            public string UpdateDate;         //更新日
            public bool UseLastMonth;           //前月遷移可能フラグ
            public bool UseNextMonth;           //翌月遷移可能リンク

            public string SelectedDate;   //表示されている日付

            public List<string> KaisaiList;  //ribbonとして表示する日付群

            public void SetData(string value)
            {
                string[] strArrayData = value.Split('\t');

                if(strArrayData != null)
                {
                    // Needs at least five fields, and fields 2 to 4 must each be at least seven
                    // characters long. Otherwise IndexOutOfRangeException or
                    // ArgumentOutOfRangeException is thrown.
                    int i = 1;

                    //更新日
                    UpdateDate = strArrayData[i];

                    i++;

                    // Previous-month navigation is allowed only when the shown prefix sorts after
                    // the lower bound's prefix. With bounds "0000001" and "0000003" and shown
                    // "0000002" both flags are true, while a shown prefix equal to a bound turns
                    // that bound's flag false.
                    if (0 < strArrayData[i + 2].Substring(0, 7).CompareTo(strArrayData[i].Substring(0, 7)))
                    {
                        UseLastMonth = true;
                    }else{

                        UseLastMonth = false;
                    }
                    

                    // Next-month navigation mirrors the check above against field 3. CompareTo
                    // here is a culture-sensitive string comparison, not a date comparison.
                    if (0 > strArrayData[i + 2].Substring(0, 7).CompareTo(strArrayData[i + 1].Substring(0, 7)))
                    {
                        UseNextMonth = true;
                    }
                    else
                    {
                        UseNextMonth = false;
                    }

                    //選択されている日付
                    SelectedDate = strArrayData[i + 2];

                    // Skips past the two bounds and the shown date so that the loop starts at
                    // field 5. A line with nothing after field 4 leaves KaisaiList empty.
                    i += 3;

                    // The list is created once and cleared on each call, and struct copies taken
                    // earlier share it.
                    if(KaisaiList == null)
                    {
                        KaisaiList = new List<string>();
                    }

                    KaisaiList.Clear();

                    for (; i < strArrayData.Length; i++)
                    {
                        KaisaiList.Add(strArrayData[i]);
                    }
                }
            }
        }
    }
}
