/*
 * Fetches training data for one race under the R6AL spec and splits the session stream into HTML
 * blocks and fixed-prefix records. HTML blocks go into dataClass.HtmlList. Race name, limit date
 * and venue records go into rnData, and the special record goes into dataClass. The result is 0 on
 * a normal end or a negative code.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Com.Solvaza.Common;
using Com.Solvaza.DataClass;
using Com.Solvaza.SearchCondition;


namespace DataFetch {
    class RaceTrainingDataFetcher : RaceDataGateway {
        public override string DataSpec {
            get { return "R6AL"; }
        }

        private string strCondition;
        private string strRaceId;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="condition"></param>
        public RaceTrainingDataFetcher(TrainingSearchCondition condition) {

            this.strCondition = condition.getCondition();
            // A missing RaceID is replaced by the current time as yyyyMMddHHmmss, and the value is
            // passed as OpenSession's second argument.
            this.strRaceId = string.IsNullOrEmpty(condition.RaceID) ? System.DateTime.Now.ToString("yyyyMMddHHmmss") : condition.RaceID;
        }

        /// <summary>
        /// Both output objects get fresh lists first, so earlier contents are dropped even if the
        /// open fails.
        /// </summary>
        public int GetData(RaceNameDataClass rnData, TrainingDataClass dataClass) {

            rnData.StKaisaiList = new List<CMN.StKaisai_Ex>(3);
            dataClass.HtmlList = new List<CMN.StHtml>();
            System.Text.StringBuilder sbHtml;
            CMN.StHtml stHtml = new CMN.StHtml();
            string strData;
            int lenght;

            try {
                //----------------
                //データを得る
                //----------------
                lenght = OpenSession(DataSpec, strRaceId, strCondition);
                // A negative open code is returned unchanged after closing the session.
                if (lenght < 0) {
                    CloseSession();
                    return lenght;
                }

                lenght = ReadLine(out strData);
                while (lenght > 0) {
                    if (strData.StartsWith("<!--HTML_PART_START//")) {                     //<!--HTML_PART_START//
                        //htmlList Class にセットする処理
                        stHtml = new CMN.StHtml();
                        // PageInfo is the text after the first "=" with "-->" removed, so a start
                        // marker ending "=ABC-->" yields "ABC". With no "=", IndexOf gives -1 and
                        // the whole line is used.
                        stHtml.PageInfo = strData.Substring(strData.IndexOf("=") + 1).Replace("-->", "");
                        sbHtml = new StringBuilder();
                        lenght = ReadLine(out strData);
                        // Each body line is stored with a trailing newline, and neither marker is
                        // stored. If the stream ends inside a block, the partial block is still
                        // added and the outer loop ends.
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
                    } else if (strData.StartsWith("00R1")) {                    //00R1
                        //openClassにレース名データが入ってる。
                        CMN.StRaceName stOpen = new CMN.StRaceName();
                        stOpen.SetData(strData);
                        // Later 00R1, 00R3 and 00RL records replace earlier ones, while every 00R2
                        // record is appended to StKaisaiList.
                        rnData.StRace = stOpen;
                    } else if (strData.StartsWith("00R2")) {                  //00R2
                        CMN.StKaisai_Ex stKaisai = new CMN.StKaisai_Ex();
                        stKaisai.SetData(strData);
                        rnData.StKaisaiList.Add(stKaisai);
                    } else if (strData.StartsWith("00R3")) {                     //00R3
                        CMN.StSpecial_Ex stSpe = new CMN.StSpecial_Ex();
                        stSpe.SetData(strData);
                        //スペシャルデータClassに入れる

                        dataClass.StSpecial = stSpe;
                    } else if (strData.StartsWith("00RL")) {                   //00RL
                        //レースの解放期限日データ
                        CMN.StRaceLimit raceLimit = new CMN.StRaceLimit();
                        raceLimit.SetData(strData);
                        rnData.RaceLimit = raceLimit;
                    }
                    lenght = ReadLine(out strData);
                }
                CloseSession();
                //調教時計DataClassにHtmとRaceデータとスペシャルデータを入っている
            } catch {
                // Any exception, for example from a record's SetData, becomes -403.
                lenght = -403;
                CloseSession();
            }
            // After a normal loop, lenght holds the last read result. -1 becomes 0, and any other
            // value, such as 0 or another negative code, is returned as it is.
            if (lenght != -1) {
                return lenght;
            }
            return 0;
        }
    }
}
