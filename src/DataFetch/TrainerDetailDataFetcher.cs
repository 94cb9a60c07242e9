/*
 * Fetches trainer detail pages under the A3AL spec. It opens a session keyed by today's date plus
 * the trainer, collects HTML blocks into TrainerDetailDataClass.HtmlList and keeps the A3RH header
 * in StHeader. It returns 0 on a normal end, a negative open code, or -403 when an exception
 * occurs.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Com.Solvaza.Common;
using Com.Solvaza.DataClass;
using Com.Solvaza.SearchCondition;

namespace DataFetch {
    class TrainerDetailDataFetcher : RaceDataGateway {
        public override string DataSpec {
            get { return "A3AL"; }
        }

        private string strCondition;
        private string strGetDate;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="condition"></param>
        public TrainerDetailDataFetcher(TrainerDetailSearchCondition condition) {

            this.strCondition = condition.getCondition();

            // The key is today's date as yyyyMMdd followed by TrainerID, or by the current HHmmss
            // when no TrainerID is set.
            this.strGetDate = System.DateTime.Now.ToString("yyyyMMdd");
            this.strGetDate += (string.IsNullOrEmpty(condition.TrainerID)) ? System.DateTime.Now.ToString("HHmmss") : condition.TrainerID;

        }
        public int GetData(TrainerDetailDataClass dataClass) {
            // A fresh list replaces any earlier one before the open, even if the call then fails.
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

                // A negative OpenSession result is returned unchanged after closing.
                if (lenght < 0) {
                    CloseSession();
                    return lenght;
                }
                lenght = ReadLine(out strData);
                while (lenght > 0) {
                    //------------------------------------------------------------
                    //    出走馬陣容一覧 ヘッダ切り替わりデータ          
                    //------------------------------------------------------------
                    if (strData.StartsWith("<!--HTML_PART_START//")) {                   //<!--HTML_PART_START//
                        //htmlList Class にセットする処理
                        stHtml = new CMN.StHtml();
                        // The text after the first "=" with "-->" removed names the page. Body
                        // lines up to the end marker are joined, each followed by
                        // Environment.NewLine.
                        stHtml.PageInfo = strData.Substring(strData.IndexOf("=") + 1).Replace("-->", "");
                        sbHtml = new System.Text.StringBuilder();
                        lenght = ReadLine(out strData);
                        while (lenght > 0 && strData != "<!--HTML_PART_END//-->") {
                            sbHtml.Append(strData);
                            sbHtml.Append(Environment.NewLine);

                            lenght = ReadLine(out strData);
                            if (strData == "<!--HTML_PART_END//-->") {                      //<!--HTML_PART_END//-->
                                break;
                            }
                        }
                        stHtml.HtmlText = sbHtml.ToString();
                        dataClass.HtmlList.Add(stHtml);
                    } else if (strData.StartsWith("A3RH")) {             //A3RH
                        //ヘッダデータClassが入ってる
                        TrainerDetailDataClass.StHeder stQap2010Heder = new TrainerDetailDataClass.StHeder();
                        // Only the last A3RH line is kept as the header.
                        stQap2010Heder.SetData(strData);
                        dataClass.StHeader = stQap2010Heder;
                    }
                    lenght = ReadLine(out strData);
                }
                CloseSession();
                //調教師詳細DataClassにHtmlとヘッダデータが入っている

            } catch {
                // Exceptions from reading or parsing are reported as -403 after closing.
                lenght = -403;
                CloseSession();
            }
            // A last read result of -1 maps to 0, and other values pass through.
            if (lenght != -1) {
                return lenght;
            }
            return 0;
        }

    }

}
