/*
 * Reads one race's result: HTML blocks, the race name, meeting and limit records, and the R5RH
 * result header. GetData resets the meeting list and the HTML list and calls rnData.SetDataClass
 * before opening the session. It then opens the session with the R5AL spec and routes lines by
 * prefix. HTML blocks are gathered with the _sb field, which is replaced at each start marker. No
 * SetDataClass call follows the read.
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
    /// レース結果検索エンジンクラス
    /// </summary>
    class ResultLoader : RaceDataGateway
    {
        private string _condition;
        /// <summary>
        /// Holds the text of the HTML block currently being read. It is replaced for each block and
        /// keeps the last block's text after GetData.
        /// </summary>
        private StringBuilder _sb;
        private string _reqseq;

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="condition">検索条件</param>
        public ResultLoader(ResultSearchCondition condition)
        {
            _condition = condition.getCondition();

            /// jv_dataの接続要求
            _reqseq = (String.IsNullOrEmpty(condition.RaceID)) ? System.DateTime.Now.ToString("yyyyMMddHHmmss") : condition.RaceID;
        }

        /// <summary>
        /// データ取得
        /// </summary>
        /// <param name="dataClass">レース結果データクラス</param>
        /// <param name="rnData">レース名データクラス</param>
        /// <returns>取得処理の戻り値</returns>
        public int GetData(ResultDataClass dataClass, RaceNameDataClass rnData)
        {
            rnData.StKaisaiList = new List<CMN.StKaisai_Ex>(3);
            List<CMN.StHtml> htmlList = new List<CMN.StHtml>();
            CMN.StHtml stHtml = new CMN.StHtml();
            dataClass.HtmlList = htmlList;

            // SetDataClass runs here, before any record is read, on the just-reset meeting list
            // and on whatever StRace and RaceLimit rnData already held.
            rnData.SetDataClass("");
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
                        //HTML部（START）
                        stHtml = new CMN.StHtml();
                        // PageInfo is the marker text after the first "=" minus "-->"; a marker
                        // with no "=" keeps the whole line minus "-->".
                        stHtml.PageInfo = recData.Substring(recData.IndexOf("=") + 1).Replace("-->", "");
                        _sb = new StringBuilder();

                        ret = ReadLine(out recData);
                        // Block lines each get a trailing newline, and the end marker is dropped.
                        // A non-positive read also ends the block, which is still stored, and the
                        // outer loop then reads again.
                        while (ret > 0 && recData != "<!--HTML_PART_END//-->")
                        {
                            //HTML部
                            _sb.Append(recData);
                            _sb.Append(System.Environment.NewLine);
                            ret = ReadLine(out recData);
                            if (recData == "<!--HTML_PART_END//-->")
                            {
                                break;          // HTML部（END）
                            }
                        }
                        stHtml.HtmlText = _sb.ToString();
                        dataClass.HtmlList.Add(stHtml);
                       }
                   else if (recData.StartsWith("00R1"))
                    {
                        /// レース名情報
                        CMN.StRaceName ras = new CMN.StRaceName();
                        ras.SetData(recData);
                        rnData.StRace = ras;
                   }
                    else if (recData.StartsWith("00R2"))
                    {
                        /// 開催情報
                        CMN.StKaisai_Ex kais = new CMN.StKaisai_Ex();
                        kais.SetData(recData);
                        rnData.StKaisaiList.Add(kais);
                    }
                    else if (recData.StartsWith("R5RH"))
                    {
                        /// レース結果ヘッダ
                        ResultDataClass.StHeder res = new ResultDataClass.StHeder();
                        res.SetData(recData);
                        // Only the header from the last R5RH line is kept.
                        dataClass.StHeader = res;
                    }
                    else if (recData.StartsWith("00RL"))
                    {
                        /// レース制限情報
                        CMN.StRaceLimit rl = new CMN.StRaceLimit();
                        rl.SetData(recData);
                        rnData.RaceLimit = rl;
                    }
                }
                CloseSession();
            }
            catch (Exception ex)
            {
                ret = -403;
                CloseSession();
            }

            // A -1 from the last read becomes 0; an open failure returned above is never mapped.
            ret = (ret != -1) ? ret : 0;
            return ret;
        }

        /// <summary>
        /// DataSpec
        /// </summary>
        public override string DataSpec
        {
            get { return "R5AL"; }
        }
    }
}
