/*
 * Fetches race, comment, column, forecast and horse-detail data over a line-based session and
 * parses it into data classes. Every fetcher derives from RaceDataGateway and follows the same
 * order: build a request key in the constructor, call OpenSession with its DataSpec code, read
 * lines with ReadLine until the count is not positive, then call CloseSession. Lines that start
 * with a four-character record tag go to that record's SetData, and lines between the HTML start
 * and end markers are gathered into StHtml entries. Session, timing and license state live in the
 * shared static FetchState, so OpenSession also updates the global CMN user flags on every call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Web;

using Com.Solvaza.Common;
using static Com.Solvaza.Common.CMN;
using Com.Solvaza.SearchCondition;
using Com.Solvaza.DataClass;
using Com.Solvaza.DAO;

namespace DataFetch
{
	/// <summary>
	/// Base for all fetchers: wraps the FetchState session calls and decodes raw reads into
	/// strings. Subclasses only supply DataSpec and their own parsing loop.
	/// </summary>
	internal abstract class RaceDataGateway
    {
        /// <summary>
        /// Minimum gap in either direction between PreReqTime and now before OpenSession sets
        /// AccessFlag to "1".
        /// </summary>
        private const long RequestIntervalMinutes = 3;

        /// <summary>
        /// Pause between retries when the open call returns -202.
        /// </summary>
        private const int RetryWaitMilliseconds = 1500;

        /// <summary>
        /// License type codes compared against FetchState.LicenseType in OpenSession to set the CMN
        /// user flags.
        /// </summary>
        private const string LicenseTypeStandard = "1";

        private const string LicenseTypeMoreCourse = "2";

        private const string LicenseTypeLight = "3";

        private const string LicenseTypeTrial = "0";

        /// <summary>
        /// Four-character code sent as the first argument to OpenSession; the values match
        /// constants in the DataSpec class.
        /// </summary>
        public abstract string DataSpec
        {
            get;
        }

        /// <summary>
        /// The static properties below read through to the shared FetchState, so every fetcher
        /// instance sees the same values.
        /// </summary>
        public static string MServiceKey
        {
            get
            {
                return FetchState.MServiceKey;
            }
        }

        /// <summary>
        /// Always 1; nothing in this class changes it.
        /// </summary>
        public static int MSaveFlag
        {
            get
            {
                return 1;
            }
        }

        public static string MSavePath
        {
            get
            {
                return FetchState.MSavePath;
            }
        }

        public static string MCurrentFileTimestamp
        {
            get
            {
                return FetchState.MCurrentFileTimestamp;
            }
        }

        public static long MCurrentReadFilesize
        {
            get
            {
                return FetchState.MCurrentReadFileSize;
            }
        }

        public static long MTotalReadFilesize
        {
            get
            {
                return FetchState.MTotalReadFileSize;
            }
        }

        public static string MLicenseType
        {
            get
            {
                return FetchState.LicenseType;
            }
        }

        /// <summary>
        /// The session is initialised under the fixed client name "Solvaza".
        /// </summary>
        public static int DACInit()
        {
            return FetchState.NKInit("Solvaza");
        }

        protected int OpenSessionExtended(string dataSpec, string fromTime, int option, out int readCount, out int downloadCount, out string lastFileTimestamp)
        {
            readCount = 0;
            downloadCount = 0;
            lastFileTimestamp = "";
            return 0;
        }

        /// <summary>
        /// Opens a session for dataSpec, passing fromTime as the request key and option as the
        /// search condition string, then updates the global license flags. Returns the open call's
        /// code: negative means failure, and -305 or -601 end the program before returning.
        /// </summary>
        protected int OpenSession(string dataSpec, string fromTime, string option)
        {
            int num = -1;
            // The timespan can be negative if the clock went back, so both bounds are tested. For
            // example, two minutes after PreReqTime the flag stays "0" and PreReqTime is kept; at
            // three minutes or more it becomes "1" and PreReqTime is reset to now.
            TimeSpan timeSpan = DateTime.Now - FetchState.PreReqTime;
            FetchState.AccessFlag = "0";
            if (timeSpan.TotalMinutes >= RequestIntervalMinutes || timeSpan.TotalMinutes <= -RequestIntervalMinutes)
            {
                FetchState.AccessFlag = "1";
                FetchState.PreReqTime = DateTime.Now;
            }

            // Retries only on -202, up to five calls, sleeping after each -202. If all five return
            // -202 that adds up to 7.5 seconds of waiting, and -202 is returned.
            for (int i = 0; i < 5; i++)
            {
                num = FetchState.RealtimeOpenCore(dataSpec, fromTime, option);
                if (num != -202)
                {
                    break;
                }
                Thread.Sleep(RetryWaitMilliseconds);
            }
            // Stores the final code so other code can read the last error through FetchState.
            FetchState.lastErrCD = num;

            // The session is closed before forceExit so it is not left open when the program ends.
            if (num == -305)
            {
                CloseSession();
                CMN.forceExit("ライセンスキーが他の端末で使用されています。");
            }

            if (num == -601)
            {
                CloseSession();
                // Version "9999" gets a different exit message from other versions; either way the
                // program ends.
                if (FetchState.MDorreNixVersion == "9999")
                {
                    CMN.forceExit("この馬三郎は開発テスト用のバージョンのため、使用することが出来ません。\r\n以下の「ＯＫ」ボタンを押すと馬三郎を終了します。インストール済みの馬三郎をご利用ください。");
                }
                else
                {
                    CMN.forceExit("お客様はバージョンアップした馬三郎をご利用頂けます。\r\n以下の「ＯＫ」ボタンを押すと馬三郎を終了します。その後、再起動\r\n頂くことでバージョンアップが始まります。");
                }
            }

            // Any other license type leaves the CMN flags as they were. The trial branch sets no
            // freeDay, so a trial user keeps the previous freeDay unless the spec is "LGIN".
            if (MLicenseType.Equals(LicenseTypeStandard))
            {
                CMN.MoreCourseUser = false;
                CMN.TryalUser = false;
                CMN.freeDay = -1;
                CMN.LightUser = false;
            }
            else if (MLicenseType.Equals(LicenseTypeMoreCourse))
            {
                CMN.MoreCourseUser = true;
                CMN.TryalUser = false;
                CMN.freeDay = -1;
                CMN.LightUser = false;
            }
            else if (MLicenseType.Equals(LicenseTypeLight))
            {
                CMN.MoreCourseUser = false;
                CMN.TryalUser = false;
                CMN.freeDay = -1;
                CMN.LightUser = true;
            }
            else if (MLicenseType.Equals(LicenseTypeTrial))
            {
                CMN.MoreCourseUser = true;
                CMN.TryalUser = true;
                CMN.LightUser = false;
            }

            // Only the "LGIN" spec under a trial license resets freeDay, to 0.
            if (MLicenseType.Equals(LicenseTypeTrial) && dataSpec.Equals("LGIN"))
            {
                CMN.freeDay = 0;
            }

            return num;
        }

        /// <summary>
        /// Reads one record into a 120000-byte buffer and decodes it as code page 932 (Shift_JIS),
        /// removing every CRLF. A positive return means a line was read; zero or negative leaves
        /// line empty and passes the code through, which ends every parsing loop here.
        /// </summary>
        protected int ReadLine(out string line)
        {
            line = "";
            byte[] array = new byte[120000];
            string text = null;
            int num = FetchState.NKGets(out array, array.Length, out text);
            if (num > 0)
            {
                line = Encoding.GetEncoding(932).GetString(array);
                line = line.Replace("\r\n", "");
                return num;
            }
            line = "";
            return num;
        }

        /// <summary>
        /// Same as ReadLine but with a caller-chosen buffer size, for records that may exceed or
        /// need less than 120000 bytes.
        /// </summary>
        protected int ReadLineSized(out string line, int size)
        {
            line = "";
            byte[] array = new byte[size];
            string text = null;
            int num = FetchState.NKGets(out array, array.Length, out text);
            if (num > 0)
            {
                line = Encoding.GetEncoding(932).GetString(array);
                line = line.Replace("\r\n", "");
                return num;
            }
            line = "";
            return num;
        }

        /// <summary>
        /// Every GetData calls this on success, on a negative open and in the catch block.
        /// </summary>
        protected int CloseSession()
        {
            return FetchState.NKClose();
        }

        /// <summary>
        /// Passes the key to FetchState for registration and returns its result code unchanged.
        /// </summary>
        protected int SetServiceKey(string serviceKey)
        {
            return FetchState.RegisterLicenseKey(serviceKey);
        }
    }

}

namespace DataFetch
{
	/// <summary>
	/// Fetches the column list ("G3LI") and keeps only the HTML blocks; all other lines are
	/// skipped.
	/// </summary>
	internal class ColumnListFetcher : RaceDataGateway
    {
        private string searchCondition;

        private string requestKey;

        public ColumnListFetcher(ColumnListSearchCondition condition)
        {
            searchCondition = condition.getCondition();
            // The request key is today's date, so repeated calls on the same day send the same
            // key.
            requestKey = DateTime.Now.ToString("yyyyMMdd");
        }

        /// <summary>
        /// Fills dataClass.HtmlList with one StHtml per HTML block. Returns a negative code from a
        /// failed open, -403 on any exception, otherwise the last read code with -1 mapped to 0.
        /// </summary>
        public int GetData(ColumnListDataClass dataClass)
        {
            // The list is replaced before the open, so a failed call leaves an empty list and not
            // the previous contents.
            dataClass.HtmlList = new List<StHtml>();
            int num;
            try
            {
                num = OpenSession(DataSpec, requestKey, searchCondition);
                if (num < 0)
                {
                    CloseSession();
                    return num;
                }

                StHtml item;
                string text;
                num = ReadLine(out text);
                while (num > 0)
                {
                    if (text.StartsWith("<!--HTML_PART_START//"))
                    {
                        item = default(StHtml);
                        // PageInfo is everything after the first "=" with "-->" removed; for
                        // example "<!--HTML_PART_START//page=top-->" gives "top". If there is no
                        // "=", IndexOf returns -1 and the whole line is kept apart from its "-->".
                        item.PageInfo = text.Substring(text.IndexOf("=") + 1).Replace("-->", "");
                        StringBuilder stringBuilder = new StringBuilder();
                        num = ReadLine(out text);
                        // Each body line is followed by Environment.NewLine. The end marker is not
                        // appended; the break also catches it when a read fails and leaves text
                        // empty.
                        while (num > 0 && text != "<!--HTML_PART_END//-->")
                        {
                            stringBuilder.Append(text);
                            stringBuilder.Append(Environment.NewLine);
                            num = ReadLine(out text);
                            if (text == "<!--HTML_PART_END//-->")
                            {
                                break;
                            }
                        }
                        // A block cut short by a failed read is still added with the lines
                        // gathered so far.
                        item.HtmlText = stringBuilder.ToString();
                        dataClass.HtmlList.Add(item);
                    }
                    num = ReadLine(out text);
                }
                CloseSession();
            }
            catch
            {
                num = -403;
                CloseSession();
            }
            // -1 from the final read counts as normal end of data and becomes 0; other
            // non-positive codes are returned as they are.
            return (num == -1) ? 0 : num;
        }

        public override string DataSpec => "G3LI";
	}
}

namespace DataFetch
{
    /// <summary>
    /// Fetches comment data ("R7AL"): HTML blocks plus race name, meeting, special and race-limit
    /// records.
    /// </summary>
    internal class CommentFetcher : RaceDataGateway
    {
        private string searchCondition;

        private string requestKey;

        public CommentFetcher(CommentSearchCondition condition)
        {
            searchCondition = condition.getCondition();
            // The race ID is the request key when present; otherwise the current time to the
            // second is used.
            requestKey = ((!string.IsNullOrEmpty(condition.RaceID)) ? condition.RaceID : DateTime.Now.ToString("yyyyMMddHHmmss"));
        }

        /// <summary>
        /// Fills dataClass with HTML blocks and the "00R3" record, and fills rnData with the
        /// "00R1", "00R2" and "00RL" records. Return codes follow the same rules as
        /// ColumnListFetcher.GetData.
        /// </summary>
        public int GetData(CommentDataClass dataClass, RaceNameDataClass rnData)
        {
            // Both lists are replaced before the open, so a failed call leaves them empty.
            rnData.StKaisaiList = new List<StKaisai_Ex>(3);
            dataClass.HtmlList = new List<StHtml>();
            int num;
            try
            {
                num = OpenSession(DataSpec, requestKey, searchCondition);
                if (num < 0)
                {
                    CloseSession();
                    return num;
                }

                StHtml item;
                string text;
                num = ReadLine(out text);
                while (num > 0)
                {
                    if (text.StartsWith("<!--HTML_PART_START//"))
                    {
                        item = default(StHtml);
                        item.PageInfo = text.Substring(text.IndexOf("=") + 1).Replace("-->", "");
                        StringBuilder stringBuilder = new StringBuilder();
                        num = ReadLine(out text);
                        while (num > 0 && text != "<!--HTML_PART_END//-->")
                        {
                            stringBuilder.Append(text);
                            stringBuilder.Append(Environment.NewLine);
                            num = ReadLine(out text);
                            if (text == "<!--HTML_PART_END//-->")
                            {
                                break;
                            }
                        }
                        item.HtmlText = stringBuilder.ToString();
                        dataClass.HtmlList.Add(item);
                    }
                    else if (text.StartsWith("00R1"))
                    {
                        // A later "00R1" line overwrites an earlier one; only "00R2" records are
                        // collected in a list.
                        StRaceName stRace = default(StRaceName);
                        stRace.SetData(text);
                        rnData.StRace = stRace;
                    }
                    else if (text.StartsWith("00R2"))
                    {
                        StKaisai_Ex item2 = default(StKaisai_Ex);
                        item2.SetData(text);
                        rnData.StKaisaiList.Add(item2);
                    }
                    else if (text.StartsWith("00R3"))
                    {
                        // "00R3" goes to the comment data class, not to rnData.
                        StSpecial_Ex stSpecial = default(StSpecial_Ex);
                        stSpecial.SetData(text);
                        dataClass.StSpecial = stSpecial;
                    }
                    else if (text.StartsWith("00RL"))
                    {
                        StRaceLimit raceLimit = default(StRaceLimit);
                        raceLimit.SetData(text);
                        rnData.RaceLimit = raceLimit;
                    }
                    num = ReadLine(out text);
                }
                CloseSession();
            }
            catch
            {
                num = -403;
                CloseSession();
            }
            return (num == -1) ? 0 : num;
        }

        public override string DataSpec => "R7AL";
	}
}

namespace DataFetch
{
	/// <summary>
	/// Sends edit requests under the "EDIT" spec and loads default setup and user data. Edit
	/// results arrive only as the open code; no lines are read.
	/// </summary>
	internal class EditDataFetcher : RaceDataGateway
    {
        public enum EditKind
        {
            PurchaseHistory,
            FavoriteHorse,
            YosoMark,
            SetUpData,
            None
        }

        public enum EditType
        {
            Regist,
            Delete,
            None
        }

        public int NKEditData(EditKind kind, EditType type, string param)
        {
            // The key is a fixed prefix plus the next request sequence number padded to four
            // digits, for example sequence 7 gives "0007" at the end. Kind and type are added to
            // param as SKind and Type query parameters by their enum names.
            int num = OpenSession(DataSpec, "20060101" + CMN.GetNewReqSeq().ToString("0000"), param + "&SKind=" + kind.ToString() + "&Type=" + type.ToString());
            // After -202, the code returned once the open retries run out, the session is not
            // closed and no cache files are deleted. Any other code, failures included, closes the
            // session.
            if (num != -202)
            {
                CloseSession();
                // Register or delete requests clear the cached files so later reads do not use
                // data from before the edit.
                if (type != EditType.None)
                {
                    DeleteCachedFiles();
                }
            }
            return num;
        }

        /// <summary>
        /// Runs two steps in order: step 0 resets the default setup and loads sokuhotime.xml from
        /// the save path, step 1 fetches user data through LoginDataFetcher. The third pass hits
        /// default and stops the loop. Returns false as soon as the user-data fetch fails, and true
        /// otherwise.
        /// </summary>
        public bool NKDefaultData()
        {
            bool result = true;
            int num = 0;
            bool flag = true;
            while (flag)
            {
                switch (num)
                {
                    case 0:
                        SokuhoSetUp.defData.setDefault();
                        SokuhoSetUp.data.loadData(MSavePath + "\\sokuhotime.xml");
                        break;
                    case 1:
                        {
                            LoginDataFetcher loginFetcher = new LoginDataFetcher(new StartUpSearchCondition());
                            result = loginFetcher.GetUserData();
                            break;
                        }
                    default:
                        flag = false;
                        break;
                }
                num++;
                // result only changes in step 1, so this break can end the loop only after the
                // user-data fetch.
                if (!result)
                {
                    break;
                }
            }
            return result;
        }

        public override string DataSpec => "EDIT";

        public string getUrlEncodStr(string databuff)
        {
            return HttpUtility.UrlEncode(databuff);
        }

        /// <summary>
        /// Deletes every "*.nkr" file under the save path, subfolders included. Any IO error stops
        /// the deletion and is ignored, so files already removed stay removed and the rest remain.
        /// </summary>
        private void DeleteCachedFiles()
        {
            try
            {
                foreach (string path in System.IO.Directory.GetFiles(MSavePath, "*.nkr", System.IO.SearchOption.AllDirectories))
                {
                    System.IO.File.Delete(path);
                }
            }
            catch
            {
            }
        }
	}
}

namespace DataFetch
{
	/// <summary>
	/// Fetches race data ("R4AL"): race name, meeting, runners, race limits and HTML blocks, then
	/// lets each data class finish its own setup.
	/// </summary>
	internal class RaceDataFetcher : RaceDataGateway
    {
        private string searchCondition;

        private StringBuilder htmlBuilder;

        private string requestKey;

        public RaceDataFetcher(DataSearchCondition condition)
        {
            searchCondition = condition.getCondition();
            requestKey = ((!string.IsNullOrEmpty(condition.RaceID)) ? condition.RaceID : DateTime.Now.ToString("yyyyMMddHHmmss"));
        }

        /// <summary>
        /// Fills rnData, rhData and dData from one session. Return codes follow the same rules as
        /// the other GetData methods.
        /// </summary>
        public int GetData(RaceNameDataClass rnData, RunHorseDataClass rhData, DataDataClass dData)
        {
            // The runner list and frame map are replaced before the open, but the HTML and meeting
            // lists are replaced only after a successful open.
            rhData.StHorseList = new List<RunHorseDataClass.StHorse>(18);
            rhData.WakuUmaban = new Dictionary<string, string>(8);
            int num;
            try
            {
                num = OpenSession(DataSpec, requestKey, searchCondition);
                if (num < 0)
                {
                    CloseSession();
                    return num;
                }

                StHtml item = default(StHtml);
                dData.HtmlList = new List<StHtml>(1);
                rnData.StKaisaiList = new List<StKaisai_Ex>(3);
                string text;
                num = ReadLine(out text);
                string key;
                while (num > 0)
                {
                    if (text.StartsWith("00R1"))
                    {
                        StRaceName stRace = default(StRaceName);
                        stRace.SetData(text);
                        rnData.StRace = stRace;
                    }
                    else if (text.StartsWith("00R2"))
                    {
                        StKaisai_Ex item2 = default(StKaisai_Ex);
                        item2.SetData(text);
                        rnData.StKaisaiList.Add(item2);
                    }
                    else if (text.StartsWith("00HN"))
                    {
                        RunHorseDataClass.StHorse item3 = default(RunHorseDataClass.StHorse);
                        item3.SetData(text);
                        // Frame numbers below 1 give an empty key, so such horses are left out of
                        // WakuUmaban but are still added to StHorseList.
                        key = ((item3.iWakuNo >= 1) ? item3.iWakuNo.ToString() : "");
                        if (!string.IsNullOrEmpty(key))
                        {
                            if (rhData.WakuUmaban.ContainsKey(key))
                            {
                                // Horse numbers in the same frame are joined with commas in read
                                // order; for example horses 3 and then 4 in frame 2 give
                                // WakuUmaban["2"] = "3,4".
                                rhData.WakuUmaban[key] = rhData.WakuUmaban[key] + ((!string.IsNullOrEmpty(rhData.WakuUmaban[key])) ? ("," + item3.iHorseNo.ToString()) : item3.iHorseNo.ToString());
                            }
                            else
                            {
                                rhData.WakuUmaban.Add(key, item3.iHorseNo.ToString());
                            }
                        }
                        rhData.StHorseList.Add(item3);
                    }
                    else if (text.StartsWith("<!--HTML_PART_START//"))
                    {
                        item = default(StHtml);
                        item.PageInfo = text.Substring(text.IndexOf("=") + 1).Replace("-->", "");
                        htmlBuilder = new StringBuilder();
                        num = ReadLine(out text);
                        while (num > 0 && text != "<!--HTML_PART_END//-->")
                        {
                            htmlBuilder.Append(text);
                            htmlBuilder.Append(Environment.NewLine);
                            num = ReadLine(out text);
                            if (text == "<!--HTML_PART_END//-->")
                            {
                                break;
                            }
                        }
                        item.HtmlText = htmlBuilder.ToString();
                        dData.HtmlList.Add(item);
                    }
                    else if (text.StartsWith("00RL"))
                    {
                        StRaceLimit raceLimit = default(StRaceLimit);
                        raceLimit.SetData(text);
                        rnData.RaceLimit = raceLimit;
                    }
                    num = ReadLine(out text);
                }
                CloseSession();
                // key is reused only to pass null to the two SetDataClass calls; dData gets the
                // search condition instead.
                key = null;
                rnData.SetDataClass(key);
                rhData.SetDataClass(key);
                dData.SetDataClass(searchCondition);
            }
            catch
            {
                num = -403;
                CloseSession();
            }
            return (num == -1) ? 0 : num;
        }

        public override string DataSpec => "R4AL";
	}
}

namespace DataFetch
{
	/// <summary>
	/// Fetches forecast-list data ("R3LI"): the race records, runners and HTML blocks, plus the
	/// race state copied into the forecast data.
	/// </summary>
	internal class ExpectFetcher : RaceDataGateway
    {
        private string searchCondition;

        private StringBuilder htmlBuilder;

        private string requestKey;

        public ExpectFetcher(ExpectSearchCondition condition)
        {
            searchCondition = condition.getCondition();
            requestKey = ((!string.IsNullOrEmpty(condition.RaceID)) ? condition.RaceID : DateTime.Now.ToString("yyyyMMddHHmmss"));
        }

        /// <summary>
        /// Same flow as RaceDataFetcher.GetData with the "00R3" record added. Here every list is
        /// replaced only after a successful open, so a failed open leaves the caller's previous
        /// lists in place.
        /// </summary>
        public int GetData(RaceNameDataClass rnData, RunHorseDataClass rhData, ExpectDataClass exData)
        {
            int num;
            try
            {
                num = OpenSession(DataSpec, requestKey, searchCondition);
                if (num < 0)
                {
                    CloseSession();
                    return num;
                }

                StHtml item = default(StHtml);
                exData.HtmlList = new List<StHtml>(1);
                rnData.StKaisaiList = new List<StKaisai_Ex>(3);
                rhData.StHorseList = new List<RunHorseDataClass.StHorse>(18);
                rhData.WakuUmaban = new Dictionary<string, string>(8);
                string text;
                num = ReadLine(out text);
                string key;
                while (num > 0)
                {
                    if (text.StartsWith("00R1"))
                    {
                        StRaceName stRace = default(StRaceName);
                        stRace.SetData(text);
                        rnData.StRace = stRace;
                        // Copies the race state of the latest "00R1" into exData so it is kept
                        // with the forecast data.
                        exData.RaceState = rnData.StRace.strRaceState;
                    }
                    else if (text.StartsWith("00R2"))
                    {
                        StKaisai_Ex item2 = default(StKaisai_Ex);
                        item2.SetData(text);
                        rnData.StKaisaiList.Add(item2);
                    }
                    else if (text.StartsWith("00R3"))
                    {
                        StSpecial_Ex stSpecial = default(StSpecial_Ex);
                        stSpecial.SetData(text);
                        exData.StSpecial = stSpecial;
                    }
                    else if (text.StartsWith("00HN"))
                    {
                        RunHorseDataClass.StHorse item3 = default(RunHorseDataClass.StHorse);
                        item3.SetData(text);
                        key = ((item3.iWakuNo >= 1) ? item3.iWakuNo.ToString() : "");
                        if (!string.IsNullOrEmpty(key))
                        {
                            if (rhData.WakuUmaban.ContainsKey(key))
                            {
                                rhData.WakuUmaban[key] = rhData.WakuUmaban[key] + ((!string.IsNullOrEmpty(rhData.WakuUmaban[key])) ? ("," + item3.iHorseNo.ToString()) : item3.iHorseNo.ToString());
                            }
                            else
                            {
                                rhData.WakuUmaban.Add(key, item3.iHorseNo.ToString());
                            }
                        }
                        rhData.StHorseList.Add(item3);
                    }
                    else if (text.StartsWith("00RL"))
                    {
                        StRaceLimit raceLimit = default(StRaceLimit);
                        raceLimit.SetData(text);
                        rnData.RaceLimit = raceLimit;
                    }
                    else if (text.StartsWith("<!--HTML_PART_START//"))
                    {
                        item = default(StHtml);
                        item.PageInfo = text.Substring(text.IndexOf("=") + 1).Replace("-->", "");
                        htmlBuilder = new StringBuilder();
                        num = ReadLine(out text);
                        while (num > 0 && text != "<!--HTML_PART_END//-->")
                        {
                            htmlBuilder.Append(text);
                            htmlBuilder.Append(Environment.NewLine);
                            num = ReadLine(out text);
                            if (text == "<!--HTML_PART_END//-->")
                            {
                                break;
                            }
                        }
                        item.HtmlText = htmlBuilder.ToString();
                        exData.HtmlList.Add(item);
                    }
                    num = ReadLine(out text);
                }
                CloseSession();
                key = null;
                rnData.SetDataClass(key);
                rhData.SetDataClass(key);
                exData.SetDataClass(searchCondition);
            }
            catch
            {
                num = -403;
                CloseSession();
            }
            return (num == -1) ? 0 : num;
        }

        public override string DataSpec => "R3LI";
	}
}

namespace DataFetch
{
	/// <summary>
	/// Fetches forecast-column data, as "R3DT" for the normal display type and "R3BK" otherwise,
	/// and stores the header, meeting, special, race-limit and HTML records in one data class.
	/// </summary>
	internal class ExpectColumnFetcher : RaceDataGateway
    {
        private string searchCondition;

        private ExpectColumnSearchCondition.Type dispType;

        private string requestKey;

        public ExpectColumnFetcher(ExpectColumnSearchCondition condition)
        {
            searchCondition = condition.getCondition();
            dispType = condition.DispTypeID;
            // The key is built from race ID (or the current time), then KisyaID, then the month
            // digits, then "0" for the normal display type or "1" for any other.
            requestKey = ((!string.IsNullOrEmpty(condition.RaceID)) ? condition.RaceID : DateTime.Now.ToString("yyyyMMddHHmmss"));
            requestKey += ((!string.IsNullOrEmpty(condition.KisyaID)) ? condition.KisyaID : "");
            try
            {
                // Takes characters 0–3 and 5–6 of Month, dropping the character at index 4. A
                // Month shorter than seven characters throws and is ignored, so nothing is added
                // to the key for the month.
                requestKey += ((!string.IsNullOrEmpty(condition.Month)) ? (condition.Month.Substring(0, 4) + condition.Month.Substring(5, 2)) : "");
            }
            catch
            {
            }
            requestKey += ((condition.DispTypeID == ExpectColumnSearchCondition.Type.Nomal) ? "0" : "1");
        }

        /// <summary>
        /// Fills ecData from one session; all its lists are replaced only after a successful open.
        /// Return codes follow the same rules as the other GetData methods.
        /// </summary>
        public int GetData(ExpectColumnDataClass ecData)
        {
            int num;
            try
            {
                num = OpenSession(DataSpec, requestKey, searchCondition);
                if (num < 0)
                {
                    CloseSession();
                    return num;
                }

                ecData.StKaisaiList = new List<StKaisai_Ex>(3);
                StringBuilder stringBuilder;
                StHtml item;
                item = default(StHtml);
                ecData.HtmlList = new List<StHtml>();
                string text;
                num = ReadLine(out text);
                while (num > 0)
                {
                    // "R3RH" lines are the header record; a later one overwrites an earlier one.
                    if (text.StartsWith("R3RH"))
                    {
                        ExpectColumnDataClass.StHeder stHeder = default(ExpectColumnDataClass.StHeder);
                        stHeder.SetData(text);
                        ecData.StHeader = stHeder;
                    }
                    else if (text.StartsWith("00R2"))
                    {
                        StKaisai_Ex item2 = default(StKaisai_Ex);
                        item2.SetData(text);
                        ecData.StKaisaiList.Add(item2);
                    }
                    else if (text.StartsWith("00R3"))
                    {
                        StSpecial_Ex stSpecial = default(StSpecial_Ex);
                        stSpecial.SetData(text);
                        ecData.StSpecial = stSpecial;
                    }
                    else if (text.StartsWith("00RL"))
                    {
                        StRaceLimit raceLimit = default(StRaceLimit);
                        raceLimit.SetData(text);
                        ecData.RaceLimit = raceLimit;
                    }
                    else if (text.StartsWith("<!--HTML_PART_START//"))
                    {
                        item = default(StHtml);
                        item.PageInfo = text.Substring(text.IndexOf("=") + 1).Replace("-->", "");
                        stringBuilder = new StringBuilder();
                        num = ReadLine(out text);
                        while (num > 0 && text != "<!--HTML_PART_END//-->")
                        {
                            stringBuilder.Append(text);
                            stringBuilder.Append(Environment.NewLine);
                            num = ReadLine(out text);
                            if (text == "<!--HTML_PART_END//-->")
                            {
                                break;
                            }
                        }
                        item.HtmlText = stringBuilder.ToString();
                        ecData.HtmlList.Add(item);
                    }
                    num = ReadLine(out text);
                }
                CloseSession();
            }
            catch
            {
                num = -403;
                CloseSession();
            }
            return (num == -1) ? 0 : num;
        }

        /// <summary>
        /// Computed from the display type set in the constructor, so the spec and the last digit of
        /// the request key always agree.
        /// </summary>
        public override string DataSpec => (dispType == ExpectColumnSearchCondition.Type.Nomal) ? "R3DT" : "R3BK";
	}
}

namespace Com.Solvaza.DAO
{
	/// <summary>
	/// Four-character request codes for OpenSession. The fetchers here return the same strings from
	/// their DataSpec overrides: ColumnList, Comment, Data, ExpectList, ExpectColumn or
	/// ExpectColumnBack, EditData, and HorseDetailData or HorseDetailTrainingData.
	/// </summary>
	public class DataSpec
    {
        public const string TopPage = "G1RC";

        public const string BackNumberList = "G2LI";

        public const string BackNumberRace = "G2RC";

        public const string ColumnList = "G3LI";

        public const string Search = "G4AL";

        public const string MyPage = "G5AL";

        public const string SetUp = "G6AL";

        public const string HorsePillar = "R1AL";

        public const string Odds = "R2AL";

        public const string ExpectList = "R3LI";

        public const string ExpectColumn = "R3DT";

        public const string ExpectColumnBack = "R3BK";

        public const string Data = "R4AL";

        public const string Result = "R5AL";

        public const string TrainingTime = "R6AL";

        public const string TrainingInfomation = "R6DT";

        public const string Comment = "R7AL";

        public const string Baken = "R8AL";

        public const string HorseDetailData = "A1AL";

        public const string HorseDetailTrainingData = "A1TR";

        public const string JockeyDetailData = "A2AL";

        public const string TrainerDetailData = "A3AL";

        public const string EditData = "EDIT";

        public const string LoginData = "LGIN";

        public const string Print = "R9AL";

        public const string DefaultData = "XXXX";
	}
}

namespace DataFetch
{
	/// <summary>
	/// Fetches horse detail data, as "A1TR" for the training type and "A1AL" otherwise, and keeps
	/// HTML pages across calls by replacing pages with the same PageInfo.
	/// </summary>
	internal class HorseDetailFetcher : RaceDataGateway
    {
        private string searchCondition;

        private HorseDetailSearchCondition.Type detailType;

        private string requestKey;

        public HorseDetailFetcher(HorseDetailSearchCondition condition)
        {
            searchCondition = condition.getCondition();
            detailType = condition.typeID;
            // The key is today's date followed by the horse ID, or by the current time of day when
            // there is no horse ID.
            requestKey = DateTime.Now.ToString("yyyyMMdd");
            requestKey += ((!string.IsNullOrEmpty(condition.HorseID)) ? condition.HorseID : DateTime.Now.ToString("HHmmss"));
            if (detailType == HorseDetailSearchCondition.Type.Training)
            {
                try
                {
                    if (!string.IsNullOrEmpty(condition.Jyoken))
                    {
                        // For the training type, the value of each "name=value" pair in Jyoken is
                        // appended in order; for example "a=1&b=2" appends "12". A pair without
                        // "=" throws on keyValue[1]; that is ignored, so values appended before it
                        // stay and the rest are skipped.
                        foreach (string pair in condition.Jyoken.Split('&'))
                        {
                            string[] keyValue = pair.Split('=');
                            requestKey += keyValue[1];
                        }
                    }
                }
                catch
                {
                }
            }
            // Ends the key with "0" or "1" for type IDs 0 and 1, and "2" for any other value.
            switch ((int)condition.typeID)
            {
                case 0:
                    requestKey += "0";
                    break;
                case 1:
                    requestKey += "1";
                    break;
                default:
                    requestKey += "2";
                    break;
            }
        }

        /// <summary>
        /// Unlike the other fetchers, this keeps the existing HtmlList and updates it, so pages
        /// from earlier calls remain. Returns codes by the same rules as the other GetData methods.
        /// </summary>
        public int GetData(HorseDetailDataClass dataClass)
        {
            if (dataClass.HtmlList == null)
            {
                dataClass.HtmlList = new List<StHtml>();
            }
            int num;
            try
            {
                num = OpenSession(DataSpec, requestKey, searchCondition);
                if (num < 0)
                {
                    CloseSession();
                    return num;
                }

                num = ReadLine(out string text);
                while (num > 0)
                {
                    if (text.StartsWith("<!--HTML_PART_START//"))
                    {
                        StHtml stHtml = default(StHtml);
                        stHtml.PageInfo = text.Substring(text.IndexOf("=") + 1).Replace("-->", "");
                        StringBuilder stringBuilder = new StringBuilder();
                        num = ReadLine(out text);
                        while (num > 0 && text != "<!--HTML_PART_END//-->")
                        {
                            stringBuilder.Append(text);
                            stringBuilder.Append(Environment.NewLine);
                            num = ReadLine(out text);
                            if (text == "<!--HTML_PART_END//-->")
                            {
                                break;
                            }
                        }
                        stHtml.HtmlText = stringBuilder.ToString();
                        // Removes only the first existing page with the same PageInfo, then
                        // appends the new one; a page fetched again therefore moves to the end of
                        // the list.
                        for (int i = 0; i < dataClass.HtmlList.Count; i++)
                        {
                            if (dataClass.HtmlList[i].PageInfo == stHtml.PageInfo)
                            {
                                dataClass.HtmlList.RemoveAt(i);
                                break;
                            }
                        }
                        dataClass.HtmlList.Add(stHtml);
                    }
                    else if (text.StartsWith("A1RH"))
                    {
                        HorseDetailDataClass.StHeder stHeader = default(HorseDetailDataClass.StHeder);
                        stHeader.SetData(text);
                        dataClass.StHeader = stHeader;
                    }
                    num = ReadLine(out text);
                }
                CloseSession();
            }
            catch
            {
                num = -403;
                CloseSession();
            }
            return (num == -1) ? 0 : num;
        }

        public override string DataSpec => (detailType == HorseDetailSearchCondition.Type.Training) ? "A1TR" : "A1AL";
	}
}
