/*
 * Fetches the past-race pages for a chosen year and venue code and stores them as HTML blocks in a
 * PastRaceDataClass. GetData opens a session with the G2LI spec. Each start marker opens a block
 * that is gathered line by line until the end marker. A 0000 line is parsed into server
 * information, and only the last one is kept. Other lines are ignored.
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
    /// 過去レースMYPCデータ取得検索エンジン
    /// </summary>
    class PastRaceLoader : RaceDataGateway
    {
        private string _condition;
        private string _reqseq;  

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="condition">検索条件</param>
        public PastRaceLoader(PastRaceSearchCondition condition)
        {
            _condition = condition.getCondition();

            /// jv_dataの接続要求
            _reqseq = System.DateTime.Now.ToString("yyyyMMdd");
            // The sequence is today's yyyyMMdd, then DisplayYear or the current year, then
            // DisplayJyo or "00". With both empty, it is yyyyMMdd followed by yyyy and "00".
            _reqseq += (string.IsNullOrEmpty(condition.DisplayYear)) ?  System.DateTime.Now.ToString("yyyy") :  condition.DisplayYear;
            _reqseq += (string.IsNullOrEmpty(condition.DisplayJyo)) ? "00" : condition.DisplayJyo;
        }

        /// <summary>
        /// データ取得
        /// </summary>
        /// <param name="dataClass">過去レースMYPCデータ取得DataClass</param>
        /// <returns>取得処理の戻り値</returns>
        public int GetData(PastRaceDataClass dataClass)
        {
            StringBuilder strHtml;
            CMN.StHtml stHtml;
            string recData;
            int ret;
            try
            {
                // HtmlList is replaced inside the try, so a fresh empty list is in place even when
                // the open then fails.
                List<CMN.StHtml> htmlList = new List<CMN.StHtml>();
                dataClass.HtmlList = htmlList;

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
                        // PageInfo is the marker text after the first "=" with "-->" removed.
                        stHtml.PageInfo = recData.Substring(recData.IndexOf("=") + 1).Replace("-->", "");
                        strHtml = new StringBuilder();

                        ret = ReadLine(out recData);
                        // The end marker ends the block without being appended, and each other
                        // line gets a trailing newline. A non-positive read also ends the block,
                        // and the partial block is still stored.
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
                    else if (recData.StartsWith("0000"))
                    {
                        /// サーバ情報
                        PastRaceDataClass.StServerInfo ser = new PastRaceDataClass.StServerInfo();
                        ser.SetData(recData);
                        dataClass.StServer = ser;
                    }

                }
                CloseSession();
            }
            catch (Exception ex)
            {
                ret = -403;
                CloseSession();
            }

            // A -1 from the last read becomes 0; -403 and other codes pass through.
            ret = (ret != -1) ? ret : 0;
            return ret;
        }

        /// <summary>
        /// DataSpec
        /// </summary>
        public override string DataSpec
        {
            get { return "G2LI"; }
        }

    }
}
