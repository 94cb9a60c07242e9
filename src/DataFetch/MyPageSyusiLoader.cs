/*
 * Fills a MyPageSyusiDataClass from one session opened with the G5AL spec. Lines are dispatched by
 * prefix. HTML blocks between the start and end markers become CMN.StHtml entries in arrival
 * order, G5RH fills the header, and G5D1 to G5D4 each fill one single-valued property. Other lines
 * are skipped. The session is closed both on the normal path and after an exception, and the read
 * result is mapped the same way as in the other loaders here.
 */
using Com.Solvaza.Common;
using Com.Solvaza.DataClass;
using Com.Solvaza.SearchCondition;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;



namespace DataFetch
{
    /// <summary>
    /// マイページ収支検索エンジンクラス
    /// </summary>
    class MyPageSyusiLoader : RaceDataGateway
    {
        private string _condition;
        private string _reqseq;                        // キー

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="condition">検索条件</param>
        public MyPageSyusiLoader(MyPageSyusiCondition condition)
        {
            _condition = condition.getCondition();

            /// jv_dataの接続要求
            _reqseq = System.DateTime.Now.ToString("yyyyMMdd");
            // The sequence is today's yyyyMMdd plus the Year text. With no Year it is the date
            // alone, so every such call on one day passes the same sequence.
            _reqseq += (string.IsNullOrEmpty(condition.Year)) ? "" : condition.Year;
        }

        /// <summary>
        /// データ取得
        /// </summary>
        public int GetData(MyPageSyusiDataClass dataClass)
        {
            // HtmlList is replaced before the session opens, so it is empty, not null, if the open
            // fails.
            dataClass.HtmlList = new List<CMN.StHtml>();
            StringBuilder strHtml;
            CMN.StHtml stHtml = new CMN.StHtml();
            string recData;
            int ret;
            try
            {
                ret = OpenSession(DataSpec, _reqseq, _condition);
                if (ret < 0)
                {
                    CloseSession();
                    return ret;
                }

                while ((ret = ReadLine(out recData)) > 0)
                {
                    if (recData.StartsWith("<!--HTML_PART_START//"))
                    {
                        /// HTML部（START）
                        stHtml = new CMN.StHtml();
                        // PageInfo is the text after the first "=" with "-->" stripped; a marker
                        // with no "=" leaves the whole line minus "-->".
                        stHtml.PageInfo = recData.Substring(recData.IndexOf("=") + 1).Replace("-->", "");
                        strHtml = new StringBuilder();

                        ret = ReadLine(out recData);
                        // Collects lines up to the end marker, each followed by a newline; the
                        // marker is not included. A read result of zero or less also ends the
                        // block, which is then still stored.
                        while (ret > 0 && recData != "<!--HTML_PART_END//-->")
                        {
                            /// HTML部
                            strHtml.Append(recData);
                            strHtml.Append(System.Environment.NewLine);
                            ret = ReadLine(out recData);
                            if (recData == "<!--HTML_PART_END//-->")
                            {
                                break;          // HTML部（END）
                            }
                        }
                        stHtml.HtmlText = strHtml.ToString();
                        dataClass.HtmlList.Add(stHtml);
                    }
                    else if (recData.StartsWith("G5RH"))
                    {
                        /// マイページ収支検索ヘッダーレコード
                        MyPageSyusiDataClass.StHeder hed = new MyPageSyusiDataClass.StHeder();
                        hed.SetData(recData);
                        dataClass.StHeader = hed;
                    }
                    else if (recData.StartsWith("G5D1"))
                    {
                        /// マイページ収支日次情報レコード
                        MyPageSyusiDataClass.StSyusiDailyList syd = new MyPageSyusiDataClass.StSyusiDailyList();
                        syd.SetData(recData);
                        // Each G5D1 to G5D4 kind is assigned, not appended, so if several lines of
                        // one kind arrive only the last is kept.
                        dataClass.SyusiDailyList = syd;
                    }
                    else if (recData.StartsWith("G5D2"))
                    {
                        /// マイページ収支月次情報レコード
                        MyPageSyusiDataClass.StSyusiMonghlyList monthly = new MyPageSyusiDataClass.StSyusiMonghlyList();
                        monthly.SetData(recData);
                        dataClass.SyusiMonthlyList = monthly;
                    }
                    else if (recData.StartsWith("G5D3"))
                    {
                        /// マイページ収支日次情報合計レコード
                        MyPageSyusiDataClass.StSyusiDailyListTotal sydTotal = new MyPageSyusiDataClass.StSyusiDailyListTotal();
                        sydTotal.SetData(recData);
                        dataClass.SyusiDailyListTotal = sydTotal;
                    }
                    else if (recData.StartsWith("G5D4"))
                    {
                        /// マイページ収支月次情報合計レコード
                        MyPageSyusiDataClass.StSyusiMonthlyListTotal monthlyTotal = new MyPageSyusiDataClass.StSyusiMonthlyListTotal();
                        monthlyTotal.SetData(recData);
                        dataClass.SyusiMonthlyListTotal = monthlyTotal;
                    }
                }
                CloseSession();
            }
            catch (Exception ex)
            {
                // Exceptions become -403; a -1 from the last read is later turned into 0.
                ret = -403;
                CloseSession();
            }

            ret = (ret != -1) ? ret : 0;
            return ret;
        }

        /// <summary>
        /// DataSpec
        /// </summary>
        public override string DataSpec
        {
            get { return "G5AL"; }
        }
    }
}
