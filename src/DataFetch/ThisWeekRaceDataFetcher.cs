/*
 * Fetches the week's race pages under the G2RC spec. It builds a date key from the search
 * condition, opens a session and reads HTML blocks into ThisWeekDataClass.HtmlList and the G2RH
 * header into StHeader. It returns 0 on a normal end, a negative open code, or -403 when an
 * exception occurs.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Com.Solvaza.Common;
using Com.Solvaza.DataClass;
using Com.Solvaza.SearchCondition;

namespace DataFetch {
    class ThisWeekRaceDataFetcher : RaceDataGateway {
        public override string DataSpec {
            get { return "G2RC"; }
        }

        private string strCondition;
        private string strGetDate;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="condition"></param>
        public ThisWeekRaceDataFetcher(ThisWeekRaceSearchCondition condition) {

            // The key is chosen in this order: current time as yyyyMMddHHmmss when neither Date
            // nor Month is set, yyyyMM from Month when only Month is set, and yyyyMMdd from Date
            // otherwise.
            this.strCondition = condition.getCondition();

            try {
                if (string.IsNullOrEmpty(condition.Date) && string.IsNullOrEmpty(condition.Month)) {
                    this.strGetDate = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                } else if (string.IsNullOrEmpty(condition.Date)) {
                    // Characters 0–3 and 5–6 are taken, so a Month of the form yyyy-MM becomes
                    // yyyyMM. A shorter string throws and falls back to the current time.
                    this.strGetDate = condition.Month.Substring(0, 4) + condition.Month.Substring(5, 2);
                } else {
                    this.strGetDate = condition.Date.Substring(0, 4) + condition.Date.Substring(5, 2) + condition.Date.Substring(8, 2);
                }
            } catch {
                this.strGetDate = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            }
        }

        public int GetData(ThisWeekDataClass dataClass) {
            System.Text.StringBuilder sbHtml;
            List<CMN.StHtml> htmlList = new List<CMN.StHtml>();
            CMN.StHtml stHtml = new CMN.StHtml();
            // The list is attached before the open, so the caller always gets an empty or filled
            // list, even on failure.
            dataClass.HtmlList = htmlList;
            string strData;
            int lenght;

            try {
                //----------------
                //データを得る
                //----------------
                lenght = OpenSession(DataSpec, strGetDate, strCondition);
                if (lenght < 0) {
                    CloseSession();
                    return lenght;
                }

                lenght = ReadLine(out strData);
                while (lenght > 0) {
                    if (strData.StartsWith("<!--HTML_PART_START//")) {                  //<!--HTML_PART_START//
                        stHtml = new CMN.StHtml();
                        // PageInfo keeps the text after the first "=" with "-->" removed. Both
                        // markers are left out of HtmlText, and each body line ends with
                        // Environment.NewLine.
                        stHtml.PageInfo = strData.Substring(strData.IndexOf("=") + 1).Replace("-->", "");
                        sbHtml = new StringBuilder();
                        lenght = ReadLine(out strData);
                        while (lenght > 0 && strData != "<!--HTML_PART_END//-->") {
                            sbHtml.Append(strData);
                            sbHtml.Append(Environment.NewLine);

                            lenght = ReadLine(out strData);
                            if (strData == "<!--HTML_PART_END//-->") {                     //<!--HTML_PART_END//-->
                                break;
                            }
                        }
                        stHtml.HtmlText = sbHtml.ToString();
                        dataClass.HtmlList.Add(stHtml);
                    } else if (strData.StartsWith("G2RH")) {            //G2RH
                        //ヘッダデータClassが入ってる               
                        ThisWeekDataClass.StHeder stQap2010Heder = new ThisWeekDataClass.StHeder();
                        // When several G2RH lines come in, the last one is kept.
                        stQap2010Heder.SetData(strData);
                        dataClass.StHeader = stQap2010Heder;
                    }
                    lenght = ReadLine(out strData);
                }
                CloseSession();
            } catch {
                // Any exception is reported as -403 after closing the session.
                lenght = -403;
                CloseSession();
            }
            // A final read result of -1 is turned into 0, and any other value is returned
            // unchanged.
            if (lenght != -1) {
                return lenght;
            }
            return 0;
        }
    }
}
