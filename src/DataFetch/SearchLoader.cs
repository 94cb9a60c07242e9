/*
 * Fetches the HTML pages for a search-flag switch and keeps nothing else. GetData opens a session
 * with the G4AL spec and collects each block between the start and end markers into a CMN.StHtml,
 * in arrival order. Lines outside blocks are ignored.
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
    /// 検索フラグ切替検索エンジンクラス
    /// </summary>
    class SearchLoader : RaceDataGateway
    {
        private string _condition;
        private string _reqseq;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="condition">検索条件</param>
        public SearchLoader(SearchSearchCondition condition)
        {
            // The sequence set next is today's yyyyMMdd plus CMN.GetNewReqSeq() padded to at least
            // four digits; for example, 7 gives "0007" and 12345 stays "12345".
            _condition = condition.getCondition();

            /// jv_dataの接続要求
            _reqseq = System.DateTime.Now.ToString("yyyyMMdd") + CMN.GetNewReqSeq().ToString("0000");

        }

        /// <summary>
        /// データ取得
        /// </summary>
        /// <param name="dataClass">検索フラグ切替DataClass</param>
        /// <returns>取得処理の戻り値</returns>
        public int GetData(SearchDataClass dataClass)
        {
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
                        // PageInfo is the text after the first "=" with "-->" removed.
                        stHtml.PageInfo = recData.Substring(recData.IndexOf("=") + 1).Replace("-->", "");
                        strHtml = new StringBuilder();

                        ret = ReadLine(out recData);
                        // Gathers lines until the end marker, each with a trailing newline and
                        // without the marker. If ReadLine returns zero or less first, the partial
                        // block is still stored.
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
                }
                CloseSession();
            }
            catch (Exception ex)
            {
                ret = -403;
                CloseSession();
            }

            // A -1 from the last read is reported as 0; other values, including -403 from the
            // catch, are returned unchanged.
            ret = (ret != -1) ? ret : 0;
            return ret;
        }


        /// <summary>
        /// DataSpec
        /// </summary>
        public override string DataSpec
        {
            get { return "G4AL"; }
        }
    }
}
