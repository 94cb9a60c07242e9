/*
 * Reads the jockey-detail data for one condition and collects it into a JockeyDetailDataClass.
 * GetData opens a session with the A2AL spec, then scans lines. An HTML start marker begins a
 * block whose lines are gathered into one CMN.StHtml until the end marker, and an A2RH line is
 * parsed into the header. Other lines are ignored. Negative open results return directly,
 * exceptions give -403, and a final -1 becomes 0.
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
    /// 騎手詳細検索エンジンクラス
    /// </summary>
    class JockeyDetailLoader : RaceDataGateway
    {
        private string _condition;
        private string _reqseq;                  // キー

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="condition">検索条件</param>
        public JockeyDetailLoader(JockeyDetailSearchCondition condition)
        {
            _condition = condition.getCondition();

            /// jv_dataの接続要求
            _reqseq = System.DateTime.Now.ToString("yyyyMMdd");
            // The sequence is today's yyyyMMdd followed by the jockey ID, or by the current HHmmss
            // when no ID is given.
            _reqseq += (string.IsNullOrEmpty(condition.JockeyID)) ? System.DateTime.Now.ToString("HHmmss") : condition.JockeyID;
        }

        /// <summary>
        /// データ取得
        /// </summary>
        public int GetData(JockeyDetailDataClass dataClass)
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
                        // PageInfo is everything after the first "=" with "-->" removed; for a
                        // marker ending in "=2-->" it is "2". With no "=", IndexOf gives -1 and
                        // the whole line is kept minus "-->".
                        stHtml.PageInfo = recData.Substring(recData.IndexOf("=") + 1).Replace("-->", "");
                        strHtml = new StringBuilder();

                        ret = ReadLine(out recData);
                        // Lines are joined with a newline after each, so the text ends with one,
                        // and the end marker itself is never appended. If ReadLine returns zero or
                        // less inside a block, the partial block is still added, and the outer
                        // loop's condition then calls ReadLine once more.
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
                    else if (recData.StartsWith("A2RH"))
                    {
                        /// データ検索ヘッダーレコード
                        JockeyDetailDataClass.StHeder hed = new JockeyDetailDataClass.StHeder();
                        hed.SetData(recData);
                        dataClass.StHeader = hed;
                    }
                }
                CloseSession();
            }
            catch (Exception ex)
            {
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
            get { return "A2AL"; }
        }
    }
}
