/*
 * Fetches the top page data under the G1RC spec. It opens a session keyed by a date from the
 * condition, reads HTML blocks, the G1RH header and the 00RL limit record into TopDataClass, and
 * updates CMN.startProgress as it goes. It returns 0 on a normal end, a negative open code, or
 * -403 when an exception occurs.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Com.Solvaza.Common;
using Com.Solvaza.DataClass;
using Com.Solvaza.SearchCondition;

namespace DataFetch {
    class TopDataFetcher : RaceDataGateway {

        public override string DataSpec {
            get { return "G1RC"; }
        }

        private string strCondition;
        /// <summary>
        /// Held as a field but rebuilt for each HTML block, so no text carries over between blocks
        /// or calls.
        /// </summary>
        private System.Text.StringBuilder sbHtml;
        private string strGetDate;

        /// <summary>
        ///  コンストラクタ
        /// </summary>
        /// <param name="condition"></param>
        public TopDataFetcher(TopSearchCondition condition) {

            this.strCondition = condition.getCondition();
            try {
                // With no Date, a fixed date literal is used. Otherwise characters 0–3, 5–6 and
                // 8–9 give yyyyMMdd. A Date too short for those positions throws and falls back to
                // the current time.
                this.strGetDate = (string.IsNullOrEmpty(condition.Date)) ? "20060101" : condition.Date.Substring(0, 4) + condition.Date.Substring(5, 2) + condition.Date.Substring(8, 2);
            } catch {
                this.strGetDate = System.DateTime.Now.ToString("yyyyMMddHHmmss");

            }

        }

        public int GetData(TopDataClass dataClass) {
            //変数初期化
            CMN.StHtml stHtml;
            List<CMN.StHtml> htmlList = new List<CMN.StHtml>();
            // The list is attached before the open, so it exists even when the method returns
            // early.
            dataClass.HtmlList = htmlList;

            //-------------------------------------
            CMN.startProgress = 80;
            //---------------------------------------
            string strData;
            int lenght;

            try {
                //データを得る
                lenght = OpenSession(DataSpec, strGetDate, strCondition);

                // On a failed open, progress is set to -1 before the code is returned. Progress
                // moves to 90 after a good open and to 100 after the stream is read. After an
                // exception it stays where it was.
                if (lenght < 0) {
                    //-------------------------------------
                    CMN.startProgress = -1;
                    //---------------------------------------
                    CloseSession();
                    return lenght;
                }
                //-------------------------------------
                CMN.startProgress = 90;
                //---------------------------------------
                lenght = ReadLine(out strData);
                while (lenght > 0) {
                    //------------------------------------------------------------
                    //     トップ
                    //------------------------------------------------------------
                    if (strData.StartsWith("<!--HTML_PART_START//")) {                   //<!--HTML_PART_START//
                        //htmlList Class にセットする処理
                        stHtml = new CMN.StHtml();
                        // The page name is what follows the first "=", without "-->". The marker
                        // lines are not stored, and each body line gets a trailing newline.
                        stHtml.PageInfo = strData.Substring(strData.IndexOf("=") + 1).Replace("-->", "");
                        sbHtml = new StringBuilder();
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
                    } else if (strData.StartsWith("G1RH")) {             //G1RH
                        //ヘッダデータClassが入ってる
                        TopDataClass.StHeder stHeader = new TopDataClass.StHeder();
                        // Later G1RH and 00RL lines replace earlier ones.
                        stHeader.SetData(strData);
                        dataClass.StHeader = stHeader;
                    } else if (strData.StartsWith("00RL")) {                 //00RL
                        //レースの解放期限日データ
                        CMN.StRaceLimit raceLimit = new CMN.StRaceLimit();
                        raceLimit.SetData(strData);
                        dataClass.RaceLimit = raceLimit;
                    }
                    lenght = ReadLine(out strData);
                }
                //-------------------------------------
                CMN.startProgress = 100;
                //---------------------------------------
                //データを閉じる
                CloseSession();
            } catch {
                // Any exception becomes -403 after closing the session.
                lenght = -403;
                CloseSession();
            }
            // A final read of -1 is returned as 0, and other values are returned unchanged.
            if (lenght != -1) {
                return lenght;
            }
            return 0;
        }
    }
}
