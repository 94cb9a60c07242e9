/*
 * Runs the login exchange under the LGIN spec. It opens a session, reads the reply line by line
 * and hands each tagged line to a parser that fills shared CMN state: expiry, nickname,
 * check-horse list, kisya list, base CSS and setup data. Four flags record whether a header, a
 * setup line, a kisya line and a complete CSS block were seen. GetUserData reports success only
 * when all four are set and the last check-horse parse succeeded. Each Tag_ helper catches, logs
 * and reports its own parse errors, so one bad line does not stop the read loop.
 */
using System;
using System.Text;

using Com.Solvaza.Common;
using Com.Solvaza.DataClass;
using Com.Solvaza.SearchCondition;

namespace DataFetch {
    class LoginDataFetcher : RaceDataGateway {
        public override string DataSpec {
            get { return "LGIN"; }
        }

        private string strCondition;
        /// <summary>
        /// Set as the matching lines are read, then checked together at the end of GetUserData to
        /// choose the result and the error message.
        /// </summary>
        private bool blnLGIN_HEADER = false;
        private bool blnLGIN_XML = false;
        private bool blnLGIN_CSS = false;
        private bool blnLGIN_KISYA = false;

        /// <summary>
        /// Prefixes matched in this order in GetUserData: index 0 is the header, 1 the setup data,
        /// 2 a check-horse entry and 3 a kisya entry.
        /// </summary>
        private string[] tag = {"LI00", 
                                "UDST", 
                                "UDCS", 
                                "WRIT", 
                                ""};

        /// <summary>
        /// Time stamp taken at construction and passed as the second OpenSession argument.
        /// </summary>
        private string strCheckDate;

        public LoginDataFetcher(StartUpSearchCondition condition) {
            this.strCondition = condition.getCondition();
            this.strCheckDate = System.DateTime.Now.ToString("yyyyMMddmmss");
        }

        /// <summary>
        /// Returns true only when authentication succeeded, every required section was read and the
        /// last check-horse line parsed, and false otherwise. CMN.ErrorMessage tells the failure
        /// cases apart.
        /// </summary>
        public bool GetUserData() {
            string strData = "";
            
            int ret = 0;
            int lenght = 0;
            bool blnRet = true;

            try {
                //--------------------------------------
                CMN.startProgress = 30;
                //--------------------------------------
                FetchState.PreReqTime = new DateTime(0);
                // Return codes 0 and -302 both count as authenticated; any other code skips the
                // read loop, leaves every flag false and so makes the method return false.
                ret = OpenSession(DataSpec, strCheckDate, strCondition);
                //--------------------------------------
                CMN.startProgress = 40;
                //--------------------------------------
                if (ret == 0 || ret == -302) {  //ユーザーは認証された
                    // Both lists are emptied before reading, so entries from an earlier login do
                    // not mix with this one.
                    CMN.CheckHorseList.Clear();
                    CMN.KisyaList.Clear();

                    lenght = ReadLine(out strData);
                    while (lenght > 0) {
                        if (strData.StartsWith(tag[0])) {                                  //LI00
                            // The Substring skips the four-character tag and the one separator
                            // character after it, so "UDCS" + separator + "A" + tab + "7" passes
                            // "A" + tab + "7" to the parser.
                            blnLGIN_HEADER = Tag_Header(strData.Substring(tag[0].Length + 1));
                        } else if (strData.StartsWith(tag[1])) {                           //UDST
                            new SetUpDataClass().SetDataClass(strData.Substring(tag[1].Length + 1));
                            blnLGIN_XML = true;
                        } else if (strData.StartsWith(tag[2])) {                           //UDCS
                            // blnRet is overwritten by each check-horse line, so only the last
                            // such line decides it. The same holds for the header and kisya flags.
                            blnRet = Tag_CheckHorse(strData.Substring(tag[2].Length + 1));
                        } else if (strData.StartsWith( tag[3])) {                          //WRIT
                            blnLGIN_KISYA = Tag_Kisya(strData.Substring(tag[3].Length + 1));
                        } else if (strData.StartsWith("<!--CSS_PART_START//")) {           //読み込む基本CSSデータ開始タグ
                            // Collects the lines between the CSS start and end markers into
                            // CMN.basic_css, each ending in CRLF. The end check runs only after
                            // the next read, so an end marker right after the start marker is
                            // itself appended. A stream ending before the end marker leaves
                            // blnLGIN_CSS false.
                            lenght = ReadLine(out strData);
                            while (lenght > 0) {
                                CMN.basic_css += strData + "\r\n";
                                lenght = ReadLine(out strData);
                                if (strData == "<!--CSS_PART_END//-->") {
                                    blnLGIN_CSS = true;
                                    break;
                                }
                            }
                        }
                        lenght = ReadLine(out strData);
                    }
                }
            } catch (Exception ex) {
                // A header without setup data marks the failure as a setup-data error. Any other
                // exception, including one from SetUpDataClass, is logged as a general login
                // error.
                if (blnLGIN_HEADER && !blnLGIN_XML) {
                    CMN.WriteEventLog(ClassConst.ERREVNT_LOGIN_XML, string.Format("{0:s}\r\n\r\n{1:s}", strData, ex.Message));
                } else {
                    CMN.WriteEventLog(ClassConst.ERREVNT_LOGIN_OTHER, string.Format("{0:s}\r\n\r\n{1:s}", strData, ex.Message));
                }
                CMN.ErrorMessage = ClassConst.ERRMSG_LOGIN_OTHER;
                blnRet = false;
                CloseSession();
            }
            // The session is closed here unless OpenSession returned -202.
            if (ret != -202) {
                CloseSession();
            }
            //--------------------------------------
            CMN.startProgress = 50;
            //--------------------------------------
            if (!blnLGIN_HEADER || !blnLGIN_KISYA || !blnLGIN_XML || !blnLGIN_CSS) {
                // Any missing section fails the login even when no exception occurred.
                blnRet = false;
            }

            // These two cases override any message set earlier: a header without setup data, or
            // every section but the CSS block.
            if (blnLGIN_HEADER && !blnLGIN_XML) {
                CMN.ErrorMessage = ClassConst.ERRMSG_LOGIN_XML;
            }

            if (blnLGIN_HEADER && blnLGIN_KISYA && blnLGIN_XML && !blnLGIN_CSS) {
                CMN.ErrorMessage = ClassConst.ERRMSG_LOGIN_CSS;
            }
            return blnRet;
        }

        /// <summary>
        /// Reads the tab-separated header into CMN. Fields 0 to 4 are required, and a missing one
        /// throws and is reported. Fields 5 and 6 are optional.
        /// </summary>
        private bool Tag_Header(string strData) {
            bool blnRet = true;

            try {
                string[] data = strData.Split(new char[] { '\t' });

                //無料開放日登録
                if (CMN.freeDay >= 0) {
                    // freeDay is only replaced while it is zero or more, so once a header sets it
                    // negative, for example from "-1", later headers leave it alone.
                    CMN.freeDay = int.Parse(data[1]);
                }

                // A day count of "-1" sets expirationDate to DateTime(0) and ignores field 0.
                if (data[1].Equals("-1")) {
                    CMN.expirationDate = new System.DateTime(0);
                } else {
                    // Field 0 holds year, month and day at positions 0–3, 5–6 and 8–9. The expiry
                    // is that day plus the count in field 1, so a base of day 10 with "5" expires
                    // on day 15.
                    int year = int.Parse(data[0].Substring(0, 4));
                    int month = int.Parse(data[0].Substring(5, 2));
                    int day = int.Parse(data[0].Substring(8, 2));
                    CMN.expirationDate = new System.DateTime(year, month, day).AddDays(double.Parse(data[1]));
                }
                CMN.nickName = data[2];
                CMN.movieCode = data[3];
                CMN.ipatUse = data[4];
                if (data.Length >= 6) {
                    CMN.weekGid = data[5];

                    // weekGid is replaced by the MD5 hash of its EUC-JP bytes, written as 32
                    // upper-case hex characters (two per byte).
                    byte[] sourceBytes = System.Text.Encoding.GetEncoding("EUC-JP").GetBytes(CMN.weekGid);
                    System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                    byte[] destBytes = md5.ComputeHash(sourceBytes);
                    System.Text.StringBuilder md5Hash = new System.Text.StringBuilder();
                    for (int i = 0; i < destBytes.Length; i++) {
                        md5Hash.Append(destBytes[i].ToString("X2"));
                    }
                    CMN.weekGid = md5Hash.ToString();
                }
                if (data.Length >= 7) {
                    CMN.recentUrl = data[6];
                }
            } catch (Exception ex) {
                CMN.WriteEventLog(ClassConst.ERREVNT_LOGIN_HEADER, string.Format("{0:s}\r\n\r\n{1:s}", strData, ex.Message));
                CMN.ErrorMessage = ClassConst.ERRMSG_LOGIN_HEADER;
                blnRet = false;
            }
            return blnRet;
        }

        /// <summary>
        /// Adds one check-horse entry keyed by field 0, with field 1 parsed as its integer ID. A
        /// missing or non-numeric ID is logged and makes the method return false.
        /// </summary>
        private bool Tag_CheckHorse(string strData) {
            bool blnRet = true;

            try {
                CMN.StCheckHorse stCheckHorse = new CMN.StCheckHorse();
                string[] data = strData.Split(new char[] { '\t' });
                stCheckHorse.ID = int.Parse(data[1]);
                CMN.CheckHorseList.Add(data[0], stCheckHorse);
            } catch (Exception ex) {
                CMN.WriteEventLog(ClassConst.ERREVNT_LOGIN_CHECKHORSE, string.Format("{0:s}\r\n\r\n{1:s}", strData, ex.Message));
                CMN.ErrorMessage = ClassConst.ERRMSG_LOGIN_CHECKHORSE;
                blnRet = false;
            }
            return blnRet;
        }

        private bool Tag_Kisya(string strData) {           //種別別データ開催場名、種別別基本
            bool blnRet = true;
            try {
                CMN.StKisyaList stKisyaList = new CMN.StKisyaList();
                string[] data = strData.Split(new char[] { '\t' });
                // Columns are handled by index, so missing trailing columns leave their fields at
                // defaults and extra columns are ignored.
                for (int i = 0; i < data.Length; i++) {
                    switch (i) {
                        case 0:      //種別ID
                            stKisyaList.KisyaID = data[i];
                            break;
                        case 1:      //競馬場名
                            stKisyaList.Name = data[i];
                            break;
                        case 2:      //データ出力グループ
                            int iKisyaGruop = 0;
                            // A non-numeric group becomes 0 through TryParse instead of throwing.
                            int.TryParse(data[i], out iKisyaGruop);
                            stKisyaList.KisyaGroup = ((ClassConst.KisyaGroupType)iKisyaGruop);
                            break;
                        case 3:      //競馬場略称名
                            stKisyaList.RyakuName = data[i];
                            break;
                        case 4:          //開催場名
                            // Column 4 depends on the group set from column 2, which the ascending
                            // loop always handles first. Only East, West and Local groups store a
                            // venue name, at the slot for the group's enum value minus one.
                            if (stKisyaList.KisyaGroup == ClassConst.KisyaGroupType.East
                             || stKisyaList.KisyaGroup == ClassConst.KisyaGroupType.West
                             || stKisyaList.KisyaGroup == ClassConst.KisyaGroupType.Local) {
                                CMN.GmemKaisaiJyoName[(int)stKisyaList.KisyaGroup - 1] = data[i];
                            }
                            break;
                    }
                }
                // The entry is added even when some columns were missing, but not when an
                // exception was thrown.
                CMN.KisyaList.Add(stKisyaList);
            } catch (Exception ex) {
                CMN.WriteEventLog(ClassConst.ERREVNT_LOGIN_KISYA, string.Format("{0:s}\r\n\r\n{1:d}", strData, ex.Message));
                CMN.ErrorMessage = ClassConst.ERRMSG_LOGIN_KISYA;
                blnRet = false;
            }
            return blnRet;
        }
    }
}
