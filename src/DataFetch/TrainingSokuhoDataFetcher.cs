/*
 * Fetches training bulletin pages under the R6DT spec. It builds a key from a date and the
 * condition's Jyoken, opens a session, collects HTML blocks into TrainingSokuhoDataClass.HtmlList
 * and keeps the R6RH header in StHeader. It returns 0 on a normal end, a negative open code, or
 * -403 when an exception occurs.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Com.Solvaza.Common;
using Com.Solvaza.DataClass;
using Com.Solvaza.SearchCondition;

namespace DataFetch {
    class TrainingSokuhoDataFetcher : RaceDataGateway {
        public override string DataSpec {
            get { return "R6DT"; }
        }

        private string strCondition;
        private string strGetDate;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="condition"></param>
        public TrainingSokuhoDataFetcher(TrainingSokuhoSearchCondition condition) {

            this.strCondition = condition.getCondition();
            try {
                // The date is yyyyMMdd, taken from characters 0–3, 5–6 and 8–9 of Date or from
                // today, with Jyoken appended. A Date too short for those positions throws and
                // replaces the whole key with the current yyyyMMddHHmmss, without Jyoken.
                this.strGetDate = (string.IsNullOrEmpty(condition.Date)) ? System.DateTime.Now.ToString("yyyyMMdd") : condition.Date.Substring(0, 4) + condition.Date.Substring(5, 2) + condition.Date.Substring(8, 2);
                this.strGetDate += condition.Jyoken;
            } catch {
                this.strGetDate = System.DateTime.Now.ToString("yyyyMMddHHmmss");

            }
        }

        public int GetData(TrainingSokuhoDataClass dataClass) {
            // A fresh list is assigned first, so earlier pages are dropped even if the open fails.
            dataClass.HtmlList = new List<CMN.StHtml>();
            System.Text.StringBuilder sbHtml;
            CMN.StHtml stHtml = new CMN.StHtml();
            string strData;
            int lenght;

            try {
                //----------------
                //データを得る
                //----------------
                lenght = OpenSession(DataSpec, strGetDate, strCondition);

                // A failed open returns its negative code after closing the session.
                if (lenght < 0) {
                    CloseSession();
                    return lenght;
                }

                lenght = ReadLine(out strData);
                while (lenght > 0) {
                    if (strData.StartsWith("<!--HTML_PART_START//")) {                     //<!--HTML_PART_START//
                        //htmlList Class にセットする処理
                        stHtml = new CMN.StHtml();
                        // PageInfo is the text after the first "=" with "-->" removed. The body
                        // excludes both markers, and each line gets a trailing newline.
                        stHtml.PageInfo = strData.Substring(strData.IndexOf("=") + 1).Replace("-->", "");
                        sbHtml = new System.Text.StringBuilder();
                        lenght = ReadLine(out strData);
                        while (lenght > 0 && strData != "<!--HTML_PART_END//-->") {
                            sbHtml.Append(strData);
                            sbHtml.Append(Environment.NewLine);

                            lenght = ReadLine(out strData);
                            if (strData == "<!--HTML_PART_END//-->") {                        //<!--HTML_PART_END//-->
                                break;
                            }
                        }
                        stHtml.HtmlText = sbHtml.ToString();
                        dataClass.HtmlList.Add(stHtml);
                    } else if (strData.StartsWith("R6RH")) {               //R6RH
                        //ヘッダデータClassが入ってる
                        TrainingSokuhoDataClass.StHeder stHeader = new TrainingSokuhoDataClass.StHeder();
                        // If several R6RH lines arrive, the last one wins.
                        stHeader.SetData(strData);
                        dataClass.StHeader = stHeader;
                    }
                    lenght = ReadLine(out strData);
                }
                CloseSession();
                //調教速報DataClassにHtmlとヘッダデータが入っている

            } catch {
                // Any exception turns into -403 after closing.
                lenght = -403;
                CloseSession();
            }
            // A final read of -1 is returned as 0, and other values are returned as they are.
            if (lenght != -1) {
                return lenght;
            }
            return 0;
        }

    }
}
