/*
 * Shared static state and helper routines for a Windows Forms client that shows race data.
 * Tab-separated records from the server are parsed by the SetData methods of the nested structs
 * into race, venue, special-race and race-limit values, and fields are read by fixed position,
 * with most of these parsers skipping field 0. Settings enter through SettingLoad, which fills
 * SetUp.data; GetDispExpectCount, the window-size helpers built on it, GetCheckHorseColor and
 * SetCheckHorseImage all read that object, so SettingLoad must run first. StRaceName.SetData also
 * writes the static GmemKisyaGroup, which decides which configured list GetDispExpectCount counts
 * and so sets the window-size offsets. The remaining helpers convert and trim text by width or
 * Shift JIS byte count, build rounded-rectangle paths, restyle elements of hosted HTML documents,
 * query a race-state RSS feed and write errors to the Windows event log.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualBasic;
using Microsoft.Win32;

namespace Com.Solvaza.Common
{
    /// <summary>
    /// よく使う機能はこのクラスにメソッドを作って
    /// Com.Solvaza.Common.CMN.呼び出し で呼び出して使う。
    /// </summary>
    public class CMN
    {
        /// <summary>
        /// Last value handed out by GetNewReqSeq; because it is static, every caller draws from the
        /// same sequence.
        /// </summary>
        private static int reqSeq = 0;  // リクエスト番号

        // Cursorハンドラ
        public static Cursor curHand = Cursors.Hand;

        /// <summary>
        /// forceExit is the writer shown here, and it sets this to -1 before showing its message.
        /// </summary>
        public static int startProgress = 0;	// 0以外だったらアプリ終了フラグ

        /// <summary>
        /// Base address used for the RSS request in GetRaceState and for relative paths in
        /// ProcessStartPath; it is static and not readonly, so reassigning it redirects both.
        /// </summary>
        public static string HOST_NAME = ClassConst.REG_HOSTNAME_URL;

        public static string GmemRaceId;		// メイン初期値データから選択したレースＩＤ
        public static int GmemSpecialFlg = 0;
        public static string GmemState = "10";		// 開催状態
        public static string[] GmemKaisaiJyoName = new string[3];		// 開催競馬場
        public static DisplayType GmemCurrentMainDisplayType = DisplayType.TopPage;
        /// <summary>
        /// Written as a side effect of StRaceName.SetData from the race record's last field, and
        /// read by GetDispExpectCount to choose which configured list to count.
        /// </summary>
        public static ClassConst.KisyaGroupType GmemKisyaGroup;
        public static CultureInfo MyCulture;
        public static string GmemLicenseKey;			// レジストリから取得したライセンスキー
        public static com.vallenex.IDorreNix dbManager;		// データ取得エンジン
        public const int DBOK = 0;			// データ取得の正常終了

        public static string ErrorMessage = string.Empty;		// Httpエラー時のエラーメッセージを格納しておく

        /// <summary>
        /// マウスカーソルを指マークにするのに使う 
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr LoadCursorFromFile(string fileName);

        /// <summary>
        /// 腕の形をしたマウスカーソルを作る。（Dllの関係で例外が発生する場合は
        /// デフォルトのカーソルにしてエラーは表示しない）
        /// </summary>
        public static void getHandCursor()
        {
            // Per-user registry key whose "Hand" value holds the path of the pointer file; it is
            // opened read-only.
            const string keyPath = @"Control Panel\Cursors";
            const string valueName = "Hand";

            // デフォルト値
            curHand = Cursors.Hand;
            // Any failure lands in the empty catch and curHand keeps the default assigned just
            // above. Failures include a missing key, where OpenSubKey returns null and the
            // GetValue call throws, a missing value, or an exception while creating the cursor.
            try
            {
                // レジストリから指カーソルのファイル名を取得する
                RegistryKey rk = Registry.CurrentUser.OpenSubKey(keyPath, false);
                string fileName = (string)rk.GetValue(valueName);
                // Closed straight after the read; if GetValue throws, this line is skipped.
                rk.Close();

                // ファイル名からカーソルを取得
                curHand = new Cursor(LoadCursorFromFile(fileName));

            }
            catch
            {
                // エラーが発生したら固定値を渡す
            }
        }

        /// <summary>
        /// 角丸の矩形パスを作成する（半径は4）
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public static GraphicsPath CreateGraphicsPath(Rectangle rect)
        {
            // Delegates with a fixed radius of 4, so each corner circle fits an 8-pixel square.
            return CreateGraphicsPath(rect, 4);
        }

        /// <summary>
        /// 角丸の矩形パスを作成する
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        public static GraphicsPath CreateGraphicsPath(Rectangle rect, int radius)
        {
            // The shape is built from overlapping figures in one path rather than from a single
            // outline. Those figures are four quarter pies at the corners, four strips along the
            // edges between them and a centre polygon.
            GraphicsPath path = new GraphicsPath();
            // Each corner pie fits a square whose side is the diameter; radius 4 gives 8×8
            // squares, so the top-left pie spans rect.X to rect.X+8.
            int diameter = radius * 2;
            // Exclusive right and bottom edges; the -1 terms below pull the far pieces in by one
            // pixel, so the shape ends on right-1 and bottom-1, the last pixels inside rect.
            int right = rect.X + rect.Width;
            int bottom = rect.Y + rect.Height;

            // 左上
            path.AddPie(rect.X, rect.Y, diameter, diameter, 180f, 90f);
            // Top strip between the two upper pies: for a 100-wide rect with radius 4 it starts at
            // X+4 and is 100-8-1 = 91 wide, ending at X+95, where it overlaps the top-right pie
            // that starts at X+91.
            path.AddRectangle(new Rectangle(rect.X + radius, rect.Y, rect.Width - diameter - 1, radius));
            // 右上
            path.AddPie(right - diameter - 1, rect.Y, diameter, diameter, -90f, 90f);
            // Right-edge strip, same pattern as the top strip turned vertical: it starts one
            // radius below the top and is Height - diameter - 1 tall.
            path.AddRectangle(new Rectangle(right - radius, rect.Y + radius, radius, rect.Height - diameter - 1));
            // 右下
            path.AddPie(right - diameter - 1, bottom - diameter - 1, diameter, diameter, 0f, 90f);
            path.AddRectangle(new Rectangle(rect.X + radius, bottom - radius, rect.Width - diameter - 1, radius));
            // 左下
            path.AddPie(rect.X, bottom - diameter - 1, diameter, diameter, 90f, 90f);
            path.AddRectangle(new Rectangle(rect.X, rect.Y + radius, radius, rect.Height - diameter - 1));

            // 中央部分
            Point[] points = new Point[] {
                new Point(rect.X + radius, rect.Y + radius),
                new Point(right - radius, rect.Y + radius),
                new Point(right - radius, bottom - radius - 1),
                new Point(right - radius - 1, bottom - radius - 1),
                new Point(right - radius - 1, bottom - radius),
                new Point(rect.X + radius, bottom - radius)
            };
            // The polygon fills the interior between the strips; its three points near the
            // bottom-right form a one-pixel step instead of a single corner.
            path.AddPolygon(points);
            path.CloseFigure();
            // GraphicsPath is IDisposable, and the returned path belongs to the caller.
            return path;
        }

        /// <summary>
        /// メッセージを表示してアプリを強制終了する
        /// </summary>
        /// <param name="message"></param>
        public static void forceExit(string message)
        {
            // Set before the dialog is shown, so the exit flag is already non-zero while the
            // message is up.
            startProgress = -1;
            CommonDialog.MSG_Custom(message, "競馬新聞ビューア", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            try {
                // Kills each running process with this fixed name in turn. The try surrounds the
                // whole loop, so the first exception (for example, a process that has already
                // exited) ends the loop silently and leaves any later matches running.
                foreach (Process proc in Process.GetProcessesByName("Solvaza")) {
                    proc.Kill();
                }
            } catch {
            }
        }

        /// <summary>
        /// Settings arrive as Base64: the bytes are turned into text with Encoding.Default,
        /// XML-deserialized as SetUp and stored in the static SetUp.data. Invalid Base64 or XML
        /// throws out of this method because nothing here catches it.
        /// </summary>
        public static void SettingLoad(string Databuff) {
            System.Xml.Serialization.XmlSerializer XSL = new System.Xml.Serialization.XmlSerializer(typeof(SetUp));
            byte[] readData = Convert.FromBase64String(Databuff);
            System.IO.StringReader SR = new System.IO.StringReader(System.Text.Encoding.Default.GetString(readData));
            SetUp.data = (SetUp)XSL.Deserialize(SR);

            // Copies the orientation flag into the static isVertical; this is a bool copy, so
            // later changes to one are not seen in the other.
            isVertical = SetUp.data.isVertical;
        }

        /// <summary>
        /// Plain value holder for one entry of KisyaList; each property only wraps its backing
        /// field.
        /// </summary>
        public struct StKisyaList {
            private string _KisyaID;
            private string _Name;
            private ClassConst.KisyaGroupType _KisyaGroup;
            private string _RyakuName;

            public string KisyaID
            {
                get
                {
                    return this._KisyaID;
                }
                set
                {
                    this._KisyaID = value;
                }
            }

            public string Name
            {
                get
                {
                    return this._Name;
                }
                set
                {
                    this._Name = value;
                }
            }

            public ClassConst.KisyaGroupType KisyaGroup
            {
                get
                {
                    return this._KisyaGroup;
                }
                set
                {
                    this._KisyaGroup = value;
                }
            }

            public string RyakuName
            {
                get
                {
                    return this._RyakuName;
                }
                set
                {
                    this._RyakuName = value;
                }
            }

            /// <summary>
            /// Returns Name so that list controls, which display items through ToString, show the
            /// name; this is null if Name was never set.
            /// </summary>
            public override string ToString()
            {
                return this._Name;
            }
        }

        /// <summary>
        /// The capacity of 100 only pre-sizes the list; it still grows past that.
        /// </summary>
        public static List<StKisyaList> KisyaList = new List<StKisyaList>(100);

        /// <summary>
        /// 各ボタンHTMLを格納する構造体
        /// </summary>
        public struct StHtml
        {
            public string PageInfo;
            public string HtmlText;

            /// <summary>
            /// Expects "PageInfo&lt;TAB&gt;HtmlText", so value must contain at least one tab. Any
            /// text after a second tab is dropped, which means a tab inside the HTML cuts HtmlText
            /// short.
            /// </summary>
            public void SetData(string value)
            {
                string[] StrSplit = value.Split('\t');
                if (StrSplit != null) {
                    this.PageInfo = StrSplit[0];
                    this.HtmlText = StrSplit[1];
                }
            }
        }

        public class ClassRace {
            public string RaceID;
            public string RaceName;
        }

        public struct StKaisai_Ex
        {
            public string JyoCD;
            public string JyoName;
            public List<ClassRace> RaceList;

            /// <summary>
            /// Layout: field 0 is skipped, 1 is the venue code, 2 the venue name, then triples of
            /// race ID, race name and distance text from field 3 on. An existing list is cleared
            /// rather than replaced, so any copy of this struct that shares the same List also sees
            /// it emptied.
            /// </summary>
            public void SetData(string value)
            {
                if (this.RaceList == null) {
                    this.RaceList = new List<ClassRace>(12);
                } else {
                    this.RaceList.Clear();
                }

                string[] StrSplit = value.Split('\t');
                if (StrSplit != null) {
                    int loopCount = 1;
                    int maxSize = 0;

                    this.JyoCD = StrSplit[loopCount];
                    loopCount += 1;

                    this.JyoName = StrSplit[loopCount];
                    loopCount += 1;

                    // i <= Length - 3 keeps i+2 inside the array, so a trailing incomplete triple
                    // is dropped: 9 or 10 fields both give triples at 3 and 6 only.
                    for (int i = loopCount; i <= StrSplit.Length - 3; i += 3) {
                        // Triples with an empty race ID are skipped, and no entry is added for
                        // them.
                        if (!string.IsNullOrEmpty(StrSplit[i])) {
                            ClassRace aClassRace = new ClassRace();
                            aClassRace.RaceID = StrSplit[i];
                            // The race number is everything from character 10 of the ID, parsed as
                            // an int, so leading zeros drop: a tail of "05" becomes "5R". IDs must
                            // therefore be at least 11 characters long with a numeric tail, or
                            // int.Parse/Substring throws.
                            aClassRace.RaceName = int.Parse(StrSplit[i].Substring(10)).ToString() + "R";
                            // The name's character budget depends on the distance text: 18 when
                            // there is none, 15 when it has one or two characters, 12 when it has
                            // three or more.
                            if (string.IsNullOrEmpty(StrSplit[i+2])) {
                                maxSize = 18;
                            } else {
                                if (StrSplit[i+2].Length < 3) {
                                    maxSize = 15;
                                } else {
                                    maxSize = 12;
                                }
                            }
                            // Example: a 20-character name with a 4-character distance gets
                            // maxSize 12 and becomes "5R " + its first 12 characters + ".." + "（"
                            // + distance + "）"; a name exactly maxSize long is kept whole.
                            if (StrSplit[i + 1].Length > maxSize) {
                                aClassRace.RaceName += " " + StrSplit[i + 1].Substring(0, maxSize) + "..";
                            } else {
                                aClassRace.RaceName += " " + StrSplit[i + 1];
                            }
                            if (!string.IsNullOrEmpty(StrSplit[i + 2])) {
                                // 距離と[ｒ][ｌ]の表示
                                aClassRace.RaceName += "（" + StrSplit[i+2] + "）";
                            }
                            this.RaceList.Add(aClassRace);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// スペシャルレース用
        /// </summary>
        public struct StSpecial_Ex
        {	
            public int iSpecial;	// スペシャル有無
            public string sState;	// ステート

            /// <summary>
            /// スペシャル有無、ステートを受け取る構造体
            /// </summary>
            /// <param name="value"></param>
            public void SetData(string value)
            {
                // Nothing is read when field 1 is empty; otherwise field 2 must parse as an int
                // and field 3 becomes the state, so such a record needs at least four fields.
                string[] StrSplit = value.Split('\t');
                if (StrSplit != null && !string.IsNullOrEmpty(StrSplit[1])) {
                    this.iSpecial = int.Parse(StrSplit[2]);
                    this.sState = (string)StrSplit[3];
                }

            }
        }



        /// <summary>
        /// レース名用
        /// </summary>
        public struct StRaceName
        {

            public string strRaceId;		// レースＩＤ
            public string strJyoId;			// 場コード
            public string strYoubi;			// 曜日
            public string strRaceDate;		// 日付
            public string strCondition;		// コンディション１～６
            public string strStartTime;		// 発走
            public string strJyoken;		// 条件
            public string strCourse;		// コース
            public string strPrize1;		// 賞金
            public string strPrize2;		// 賞金
            public string strRecordRace;	// 主な成績
            public string strRecordHorse;	// 主な成績
            public string strPace;			// ペース予想
            public int iCommentKind;		// 時系列コメント	レース・騎手
            public string strComment;

            public string strRaceState;		// レース状態
            public int iSelectRaceIndex;	// レースリスト画面での選択位置
            public int iSelectPlaceIndex;	// 場リスト画面での選択位置

            public string strRaceName;		// レース名

            /// <summary>
            /// レース名情報を渡して、
            /// 構造体を初期化する。
            /// </summary>
            /// <param name="value"></param>
            public void SetData(string value)
            {
                // Field positions, traced from the loopCount steps: 1 race ID, 2 date, 3–4
                // condition parts, 5 start time, 6 race name, 7 course, 8 unread, 9 conditions,
                // 10–14 prize parts, 15–18 race record, 19–22 horse record, 23 pace, 24 comment
                // kind, 25 comment, 26 race state, 27 group code; field 0 is never read.
                string[] StrSplit = value.Split('\t');
                if (StrSplit != null) {
                    // Any exception (too few fields, an unparsable date or number) is swallowed.
                    // Fields assigned before the failure keep their new values, and later ones,
                    // including GmemKisyaGroup, keep whatever they held before.
                    try {
                        int loopCount = 1;
                        this.strRaceId = StrSplit[loopCount];
                        if (!string.IsNullOrEmpty(this.strRaceId) && this.strRaceId.Length > 6) {
                            // Characters 4–5 of the ID become the venue code, so "1234567890"
                            // gives "56"; an ID of six characters or fewer leaves strJyoId
                            // unchanged.
                            this.strJyoId = this.strRaceId.Substring(4, 2);
                        }

                        loopCount += 1;
                        // Convert.ToDateTime parses with the current culture and throws on text it
                        // cannot read, which ends parsing here; the weekday names also come from
                        // the current culture.
                        this.strRaceDate = string.Format("{0:yyyy\\/MM\\/dd（ddd）}", Convert.ToDateTime(StrSplit[loopCount]));
                        this.strYoubi = string.Format("{0:ddd}", Convert.ToDateTime(StrSplit[loopCount]));

                        // 0:（空白）コンディションなし
                        // 1:（空白）コンディション⑥
                        // 2:⑥サラ系３歳
                        // 3:⑥サラ系３歳[馬齢]
                        loopCount += 1;
                        // The two parts are joined by a full-width colon, and each empty part is
                        // replaced by "--": "A" and "B" give "A：B", "" and "B" give "--B", and "A"
                        // and "" give "A：--".
                        this.strCondition = string.IsNullOrEmpty(StrSplit[loopCount]) ? "--" : StrSplit[loopCount] + "：";

                        loopCount += 1;
                        this.strCondition += string.IsNullOrEmpty(StrSplit[loopCount]) ? "--" : StrSplit[loopCount];

                        // 発走
                        loopCount += 1;
                        this.strStartTime = string.IsNullOrEmpty(StrSplit[loopCount]) ? "--:--" : StrSplit[loopCount];

                        // レース名
                        loopCount += 1;
                        this.strRaceName = string.IsNullOrEmpty(StrSplit[loopCount]) ? "" : StrSplit[loopCount];

                        // コース
                        loopCount += 1;
                        // The "m" suffix is added only when the course text is present; an empty
                        // field gives "".
                        this.strCourse = string.IsNullOrEmpty(StrSplit[loopCount]) ? "" : StrSplit[loopCount] + "m";

                        // Steps by two, so field 8 is passed over and never read.
                        loopCount += 2;
                        // 条件
                        this.strJyoken = string.IsNullOrEmpty(StrSplit[loopCount]) ? "" : StrSplit[loopCount];

                        // 賞金
                        loopCount += 1;
                        // strPrize1 joins fields 10–12 with spaces; strPrize2 joins 13–14 and adds
                        // the unit suffix. All five fields must exist, or the catch ends parsing.
                        this.strPrize1 = StrSplit[loopCount] + " " + StrSplit[loopCount + 1] + " " + StrSplit[loopCount + 2];
                        this.strPrize2 = StrSplit[loopCount+3] + " " + StrSplit[loopCount+4] + "万円";

                        // 主な成績（レース）
                        loopCount += 5;
                        // Concatenating the four fields tests that they are all empty in one
                        // check. Both branches leave loopCount at 18 (15+3, or 15+1+1+1), so the
                        // step below always lands on 19; fields 17 and 18 only take part in this
                        // test.
                        if (string.IsNullOrEmpty(StrSplit[loopCount] + StrSplit[loopCount + 1] + StrSplit[loopCount + 2] + StrSplit[loopCount + 3])) {
                            this.strRecordRace = "";
                            // 全部空白ならスキップ
                            loopCount += 3;
                        } else {
                            this.strRecordRace = string.IsNullOrEmpty(StrSplit[loopCount]) ? "" : StrSplit[loopCount];
                            loopCount += 1;
                            this.strRecordRace += "  ";

                            if (!string.IsNullOrEmpty(StrSplit[loopCount])) {
                                // Every "0/0/0" in field 16 is removed before the field is
                                // appended after two spaces to the text from field 15.
                                StrSplit[loopCount] = StrSplit[loopCount].Replace("0/0/0", "");
                                this.strRecordRace += StrSplit[loopCount];
                            } else {
                                this.strRecordRace = this.strRecordRace;
                            }
                            loopCount += 1;
                            loopCount += 1;

                        }

                        // 主な成績（馬）
                        loopCount += 1;
                        // Same all-empty test for fields 19–22; both branches end at 22, so pace
                        // is always read from 23.
                        if (string.IsNullOrEmpty(StrSplit[loopCount] + StrSplit[loopCount + 1] + StrSplit[loopCount + 2] + StrSplit[loopCount + 3])) {
                            this.strRecordHorse = "";
                            // 全部空白ならスキップ
                            loopCount += 3;
                        } else {
                            // ()は削除する
                            StrSplit[loopCount] = StrSplit[loopCount].Replace("()", "");
                            // Builds the horse record from three fields. It takes the name from 19
                            // with "()" removed, adds two spaces and field 21, then adds field 22
                            // in full-width parentheses when it is non-empty; field 20 is passed
                            // over.
                            this.strRecordHorse = StrSplit[loopCount];
                            loopCount += 1;
                            loopCount += 1;
                            this.strRecordHorse += "  " + StrSplit[loopCount];
                            loopCount += 1;
                            if (string.IsNullOrEmpty(StrSplit[loopCount])) {
                                this.strRecordHorse = this.strRecordHorse;
                            } else {
                                this.strRecordHorse += " （" + StrSplit[loopCount] + "）";
                            }
                        }

                        // ペース予想
                        loopCount += 1;
                        // The pace text goes through vrStoW, so half-width characters come back
                        // full-width, or the text is unchanged if conversion throws.
                        this.strPace = vrStoW(StrSplit[loopCount]);

                        // 時系列コメント
                        loopCount += 1;
                        // -1 marks a comment kind that is empty or contains anything but ASCII
                        // digits; vrIsNumeric screens out input such as "" or "-1" before
                        // int.Parse.
                        this.iCommentKind = vrIsNumeric(StrSplit[loopCount]) ? int.Parse(StrSplit[loopCount]) : -1;

                        loopCount += 1;
                        this.strComment = (string)StrSplit[loopCount];

                        // レース状態
                        loopCount += 1;
                        this.strRaceState = StrSplit[loopCount];

                        loopCount += 1;
                        // Group codes "1", "2" and "3" select East, West and Local; anything else
                        // gives None, which makes GetDispExpectCount return 0. This writes the
                        // shared static, not a field of this struct.
                        if (StrSplit[loopCount].Equals(1.ToString())) {
                            GmemKisyaGroup = ClassConst.KisyaGroupType.East;
                        } else if (StrSplit[loopCount].Equals(2.ToString())) {
                            GmemKisyaGroup = ClassConst.KisyaGroupType.West;
                        } else if (StrSplit[loopCount].Equals(3.ToString())) {
                            GmemKisyaGroup = ClassConst.KisyaGroupType.Local;
                        } else {
                            GmemKisyaGroup = ClassConst.KisyaGroupType.None;
                        }
                    } catch {
                        // エラーが発生したらスルー
                    }
                }
            }

        }

        public struct StRaceLimit
        {
            public string[] RaceIds;
            public DateTime StartDate;

            /// <summary>
            /// Layout: field 1 is a start date and fields 2 onward are the race IDs the limit
            /// allows.
            /// </summary>
            public void SetData(string value)
            {
                string[] StrSplit = value.Split('\t');
                if (StrSplit != null) {
                    // StartDate ends up as DateTime.MinValue when field 1 does not parse, because
                    // TryParse writes the default value on failure.
                    this.StartDate = DateTime.MinValue;
                    DateTime.TryParse(StrSplit[1], out StartDate);
                    // The array is sized to the fields after the date: "X\t<date>\tA\tB" gives
                    // RaceIds {A, B}, and a record holding only a date gives an empty array.
                    this.RaceIds = new string[StrSplit.Length - 2];

                    int loopCount = 0;
                    for (int i = 2; i < StrSplit.Length; i++) {
                        this.RaceIds[loopCount] = StrSplit[i];
                        loopCount += 1;
                    }
                }
            }

            /// <summary>
            /// Exact, case-sensitive string match. A null RaceIds, meaning SetData was never
            /// called, allows every ID, whereas an empty array from a record with no IDs allows
            /// none.
            /// </summary>
            public bool Search(string raceid)
            {

                if (RaceIds != null) {
                    for (int i = 0; i < RaceIds.Length; i++) {
                        if (raceid.Equals(RaceIds[i])) {
                            return true;
                        }
                    }

                } else {
                    // レース制限の情報が無いので無制限として認識する
                    return true;
                }
                return false;
            }
        }

        // 異常区分
        public enum IjyoCD {
            /// <summary>
            /// These values are the codes GetIjyoString switches on; Nomal has no case there and
            /// maps to "".
            /// </summary>
            Nomal = 0,
            Torikesi = 1,
            HasoJyogai = 2,
            KyosoJyogai = 3,
            Tyusi = 4,
            Sikkaku = 5,
            SaikiJyo = 6,
            Koutyaku = 7
        }

        public enum LayoutType {
            Nomal = 0,
            Kyuyou = 1,
            Houboku = 2,
            Torikesi = 3,
            SinbaBirthday = 4,
            SinbaSeiseki = 5,
            LocalSeiseki = 6,
            None = 7,
            SinbaKyodai = 8,
            SuiteiBaTaijyu = 9
        }

        public static bool GmemSensekiLargeFlg = true;
        /// <summary>
        /// The first three finishing-order colours. GetSensekiColor returns them for indexes 0–2,
        /// and SetHalonTimeColor turns them into "#rrggbb" text.
        /// </summary>
        public static Color HorseNo1Color = Color.FromArgb(253, 193, 193);
        public static Color HorseNo2Color = Color.FromArgb(255, 210, 166);
        public static Color HorseNo3Color = Color.FromArgb(205, 250, 250);

        /// <summary>
        /// Keyed by the horse ID strings that also follow "checkhorse" in HTML element names. Each
        /// value's ID is matched against stampID in SetUp.data.CheckHorseStampColorList.
        /// </summary>
        public static Dictionary<string, StCheckHorse> CheckHorseList = new Dictionary<string, StCheckHorse>(100);

        public static Color selectedColor = Color.FromArgb(185, 219, 226);
        public static Color listHeaderColor = Color.FromArgb(137, 137, 137);
        public static Color listLineColor = Color.FromArgb(219, 219, 219);

        public static Color checkHorseColor01 = Color.FromArgb(255, 51, 51);
        public static Color checkHorseColor02 = Color.FromArgb(0, 153, 0);
        public static Color checkHorseColor03 = Color.FromArgb(153, 153, 102);
        public static Color checkHorseColor04 = Color.FromArgb(255, 102, 204);
        public static Color checkHorseColor05 = Color.FromArgb(232, 175, 3);
        public static Color checkHorseColor06 = Color.FromArgb(153, 51, 204);
        public static Color checkHorseColor07 = Color.FromArgb(153, 51, 0);
        public static Color checkHorseColor08 = Color.FromArgb(255, 102, 51);
        public static Color checkHorseColor09 = Color.FromArgb(204, 153, 204);
        public static Color checkHorseColor10 = Color.FromArgb(102, 153, 255);

        /// <summary>
        /// Stylesheet text that GetHtmlStyle wraps; it stays empty until something assigns it.
        /// </summary>
        public static string basic_css = "";

        /// <summary>
        /// Copies the file to a sibling named with the full original name plus "_", a
        /// yyyyMMddHHmmss timestamp and "BK", so "data.xml" becomes "data.xml_&lt;timestamp&gt;BK".
        /// A null or empty name returns an empty string and copies nothing.
        /// </summary>
        public static string CreateBackupFile(string @file)
        {
            if (@file == null || @file.Length == 0) {
                return string.Empty;
            }

            string backupFilename = @file.Insert(@file.Length, string.Format("_{0:s}BK", DateTime.Now.ToString("yyyyMMddHHmmss")));
            // If the name is taken, this waits half a second and rebuilds it; the timestamp has
            // one-second resolution, so the loop repeats until the clock reaches a second with no
            // backup yet.
            while (File.Exists(backupFilename)) {
                System.Threading.Thread.Sleep(500);
                backupFilename = @file.Insert(@file.Length, string.Format("_{0:s}BK", DateTime.Now.ToString("yyyyMMddHHmmss")));
            }
            // Copy exceptions are swallowed, and the computed name is returned whether or not the
            // copy succeeded.
            try {
                File.Copy(@file, backupFilename, true);
            } catch {
            }
            return backupFilename;
        }

        /// <summary>
        /// 全角に変換
        /// </summary>
        /// <param name="strTarget"></param>
        /// <returns></returns>
        public static string vrStoW(string strTarget)
        {
            // Starts from the input, so if StrConv throws the original text comes back unchanged;
            // vrWtoS, vrUtoL and vrLtoU below follow the same pattern with the narrow, lower-case
            // and upper-case conversions.
            string rtnWideStr = strTarget;

            try {
                rtnWideStr = Strings.StrConv(strTarget, Microsoft.VisualBasic.VbStrConv.Wide, 0);
            } catch {
            }
            return rtnWideStr;
        }

        /// <summary>
        /// 半角に変換
        /// </summary>
        /// <param name="strTarget"></param>
        /// <returns></returns>
        public static string vrWtoS(string strTarget)
        {
            string rtnNarrowStr = strTarget;

            try {
                rtnNarrowStr = Strings.StrConv(strTarget, Microsoft.VisualBasic.VbStrConv.Narrow, 0);
            } catch {
            }
            return rtnNarrowStr;
        }

        public static string vrUtoL(string strTarget)
        {
            string rtnLowerStr = strTarget;

            try {
                rtnLowerStr = Strings.StrConv(strTarget, Microsoft.VisualBasic.VbStrConv.Lowercase, 0);
            } catch {
            }
            return rtnLowerStr;
        }

        public static string vrLtoU(string strTarget)
        {
            string rtnUpperStr = strTarget;

            try {
                rtnUpperStr = Strings.StrConv(strTarget, Microsoft.VisualBasic.VbStrConv.Uppercase, 0);
            } catch {
            }
            return rtnUpperStr;
        }

        /// <summary>
        /// 指定された文字数の値を返します
        /// </summary>
        /// <param name="strTarget"></param>
        /// <param name="nLimit"></param>
        /// <returns></returns>
        public static string SetLimitString(string strTarget, int nLimit)
        {
            // Keeps the first nLimit characters and returns shorter strings as they are; strTarget
            // must not be null and nLimit must not be negative, or Substring or Length throws.
            string rtnStr = strTarget;

            if (rtnStr.Length >= nLimit) {
                rtnStr = rtnStr.Substring(0, nLimit);
            }

            return rtnStr;
        }

        /// <summary>
        /// 指定されたバイト数に収まる値を返します
        /// </summary>
        /// <param name="strTarget"></param>
        /// <param name="nLimit"></param>
        /// <returns></returns>
        public static string SetLimitByte(string strTarget, int nLimit)
        {
            // 末尾から1文字ずつ削ってバイト数に収める
            int iCnt = 0;
            // Drops the last UTF-16 character until the code page 932 byte count fits, which
            // re-encodes the whole string on each pass. "ＡＢc" (5 bytes) with limit 4 loses "c" and
            // gives "ＡＢ", limit 3 also loses "Ｂ" and gives "Ａ", and limit 0 gives "".
            string rtnStr = strTarget;
            while (nLimit < vrStrLen(rtnStr)) {
                rtnStr = rtnStr.Remove(rtnStr.Length - 1, 1);
                iCnt += 1;
            }

            return rtnStr;
        }
        public static int vrStrLen(string strTarget)
        {
            // Byte length in code page 932 (Shift JIS), where full-width characters take two bytes
            // and ASCII takes one.
            return Encoding.GetEncoding(932).GetByteCount(strTarget);
        }

        /// <summary>
        /// 数字かどうかを返す
        /// </summary>
        /// <param name="strTarget"></param>
        /// <returns></returns>
        public static bool vrIsNumeric(string strTarget)
        {
            // Only ASCII 0–9 count. Signs, decimal points, spaces and full-width digits give
            // false, so "007" is true while "-1", "1.5" and "１" are false; null and empty are
            // false too.
            bool bRet = true;

            if (string.IsNullOrEmpty(strTarget)) {
                return false;
            }

            foreach (char item in strTarget) {
                switch (item) {
                    case '0':
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                    case '6':
                    case '7':
                    case '8':
                    case '9':
                        break;
                    default:
                        bRet = false;
                        break;
                }
                if (!bRet) {
                    break;
                }
            }

            return bRet;
        }

        /// <summary>
        /// 異常取消用
        /// </summary>
        /// <param name="ijyoCD"></param>
        /// <param name="iFlg">0:全称、1:略称、2:半角略称</param>
        /// <returns></returns>
        public static string GetIjyoString(IjyoCD ijyoCD, int iFlg)
        {
            // iFlg 0 gives the full label, 1 a one-character label and 2 a short label, and other
            // iFlg values give "". The exception is Koutyaku, whose one-character label is
            // returned for every non-zero iFlg; Nomal and any unlisted code give "".
            string rtnstr = "";

            switch (ijyoCD) {
                case IjyoCD.Torikesi:
                    // 取消
                    if (iFlg == 0) {
                        rtnstr = "出走取消";
                    } else if (iFlg == 1) {
                        rtnstr = "消";
                    } else if (iFlg == 2) {
                        rtnstr = "取消";
                    }
                    break;
                case IjyoCD.HasoJyogai:
                    // 発走除外
                    if (iFlg == 0) {
                        rtnstr = "発走除外";
                    } else if (iFlg == 1) {
                        rtnstr = "除";
                    } else if (iFlg == 2) {
                        rtnstr = "除外";
                    }
                    break;
                case IjyoCD.KyosoJyogai:
                    // 競走除外
                    if (iFlg == 0) {
                        rtnstr = "競走除外";
                    } else if (iFlg == 1) {
                        rtnstr = "除";
                    } else if (iFlg == 2) {
                        rtnstr = "除外";
                    }
                    break;
                case IjyoCD.Sikkaku:
                    // 失格
                    if (iFlg == 0) {
                        rtnstr = "失格";
                    } else if (iFlg == 1) {
                        rtnstr = "失";
                    } else if (iFlg == 2) {
                        rtnstr = "失格";
                    }
                    break;
                case IjyoCD.Tyusi:
                    // 競走中止
                    if (iFlg == 0) {
                        rtnstr = "競走中止";
                    } else if (iFlg == 1) {
                        rtnstr = "止";
                    } else if (iFlg == 2) {
                        rtnstr = "中止";
                    }
                    break;
                case IjyoCD.SaikiJyo:
                    // 落馬再騎乗
                    if (iFlg == 0) {
                        rtnstr = "落馬再騎乗";
                    } else if (iFlg == 1) {
                        rtnstr = "再";
                    } else if (iFlg == 2) {
                        rtnstr = "再騎";
                    }
                    break;
                case IjyoCD.Koutyaku:
                    // 降着
                    if (iFlg == 0) {
                        rtnstr = "降着";
                    } else {
                        rtnstr = "降";
                    }
                    break;
                default:
                    rtnstr = "";
                    break;
            }
            return rtnstr;
        }

        /// <summary>
        /// 外部ウィンドウから変更に使用する際のサイズ
        /// （意見欄の有無で変更する可能性がある）
        /// </summary>
        /// <param name="isVerticalWindow"></param>
        /// <returns></returns>
        public static int GetChangeWindowSize(bool isVerticalWindow)
        {
            // 枠追加によりサイズ変更
            const int HORI_WINDOW_SIZE = 15;
            // The offset grows linearly with the shown count: 15 per entry when isVerticalWindow
            // is true and 18 otherwise, so 5 entries give 75 or 90 and a hidden list gives 0.
            const int VERTI_WINDOW_SIZE = 18;

            int retSize;
            int expOffset = GetDispExpectCount(); // 表示専門会数
            if (isVerticalWindow) {
                retSize = (expOffset * HORI_WINDOW_SIZE);
            } else {
                retSize = (expOffset * VERTI_WINDOW_SIZE);
            }

            return retSize;
        }

        /// <summary>
        /// 外部ウィンドウから変更に使用する際のサイズ（特別用）
        /// （意見欄の有無で変更する可能性がある）
        /// </summary>
        /// <param name="isVerticalWindow"></param>
        /// <returns></returns>
        public static int GetChangeWindowSizeSpecial(bool isVerticalWindow)
        {
            // 枠追加によりサイズ変更
            const int HORI_WINDOW_SIZE = 15;
            const int VERTI_WINDOW_SIZE = 18;

            int retSize;
            int expOffset = GetDispExpectCount(); // 表示専門会数

            // Any positive count is replaced by 8, so whenever the list is shown the offset is
            // fixed at 120 (vertical) or 144 (horizontal); when it is hidden the offset stays 0.
            if (expOffset > 0) {
                expOffset = 8;
            }

            if (isVerticalWindow) {
                retSize = (expOffset * HORI_WINDOW_SIZE);
            } else {
                retSize = (expOffset * VERTI_WINDOW_SIZE);
            }

            return retSize;
        }

        /// <summary>
        /// Returns 0 when display is off in SetUp.data or GmemKisyaGroup is None, because no case
        /// matches None. Otherwise it returns the size of that group's list, so SetUp.data must
        /// already be loaded and the group comes from the last StRaceName.SetData.
        /// </summary>
        public static int GetDispExpectCount()
        {
            int ret = 0;
            if (!SetUp.data.isDisplayKisya) {
                return 0;
            }
            switch (CMN.GmemKisyaGroup) {
                case ClassConst.KisyaGroupType.East:
                    ret = SetUp.data.KisyaListEast.Count;
                    break;
                case ClassConst.KisyaGroupType.West:
                    ret = SetUp.data.KisyaListWest.Count;
                    break;
                case ClassConst.KisyaGroupType.Local:
                    ret = SetUp.data.KisyaListLocal.Count;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// ユーザー印から色コードを転換する
        /// </summary>
        /// <param name="strHorseKettoNo"></param>
        /// <returns></returns>
        public static Color GetCheckHorseColor(string strHorseKettoNo)
        {
            // A dark grey default is returned when the horse is not marked or no stamp entry
            // matches. The loop does not break, so if several entries share the stampID the last
            // one's colour wins.
            Color ReturnColor = Color.FromArgb(51, 51, 51);

            if (CheckHorseList.Count > 0) {
                if (CheckHorseList.ContainsKey(strHorseKettoNo)) {
                    int myID;
                    myID = CheckHorseList[strHorseKettoNo].ID;
                    for (int i = 0; i < SetUp.data.CheckHorseStampColorList.Count; i++) {
                        if (SetUp.data.CheckHorseStampColorList[i].stampID == myID) {
                            ReturnColor = SetUp.data.CheckHorseStampColorList[i].stampColorCode;
                        }
                    }
                }
            }

            return ReturnColor;
        }

        public struct StCheckHorse
        {
            public int ID;
        }

        /// <summary>
        /// リクエスト番号を生成（0以下の値は禁止なので注意してください）
        /// </summary>
        /// <returns></returns>
        public static int GetNewReqSeq()
        {
            // カウントアップを先
            reqSeq = (reqSeq + 1);

            // クライアント一体承知（0はガイナイヨ）
            if (reqSeq > 9999) {
                reqSeq = 0;
            }

            // The counter is incremented before it is returned, so the first call after start
            // yields 1.
            return reqSeq;
        }

        /// <summary>
        /// RSSの情報を参照して速報レースの状態をStRaceStateで返す
        /// </summary>
        /// <param name="raceID"></param>
        /// <returns></returns>
        public static ClassConst.RaceStateType GetRaceState(string raceID)
        {
            // Stays none when the request or XML parsing fails, or when no description carries a
            // known code.
            ClassConst.RaceStateType returnValue = ClassConst.RaceStateType.none;
            try {
                XmlDocument xm = new XmlDocument();
                // Clearing XmlResolver keeps the parser from resolving external references inside
                // the loaded document.
                xm.XmlResolver = null;
                // The URL is HOST_NAME, the RSS path constant and raceID appended as they are,
                // with no encoding.
                xm.Load(CMN.HOST_NAME + ClassConst.RACE_STATE_RSS_URL + raceID);
                string selectXpath = "/rss/channel/item";

                // Every item is scanned and each recognised description overwrites the result, so
                // with several items the last recognised code wins. "10", "20", "30", "40" and
                // "50" map to the five states, and any other text leaves the previous value.
                foreach (XmlNode xn in xm.SelectNodes(selectXpath)) {
                    foreach (XmlNode x in xn) {
                        switch (x.Name) {
                            case "title":
                                break;
                            case "description":
                                if (x.InnerText.Equals(10.ToString())) {
                                    returnValue = ClassConst.RaceStateType.SpecialRegistration;
                                } else if (x.InnerText.Equals(20.ToString())) {
                                    returnValue = ClassConst.RaceStateType.AssumptionTable;
                                } else if (x.InnerText.Equals(30.ToString())) {
                                    returnValue = ClassConst.RaceStateType.RunningRegistrationTable;
                                } else if (x.InnerText.Equals(40.ToString())) {
                                    returnValue = ClassConst.RaceStateType.RaceCard_Fix;
                                } else if (x.InnerText.Equals(50.ToString())) {
                                    returnValue = ClassConst.RaceStateType.RaceResult_Fix;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            } catch {
            }
            return returnValue;
        }

        public static string GetHtmlStyle()
        {
            // The parts are the style tag, "<!--", basic_css, "-->" and "</style>" joined by
            // Environment.NewLine, except that no line break is inserted between basic_css and
            // "-->".
            return "<style type=\"text/css\">" + Environment.NewLine + "<!--" + Environment.NewLine + CMN.basic_css + "-->" + Environment.NewLine + "</style>";
        }

        public static bool MoreCourseUser = false;
        public static bool TryalUser = false;
        public static bool LightUser = false;

        /// <summary>
        /// Sets how far SetCheckHorseImage goes: LinkOnly updates only anchors, while All also
        /// fills the paragraph marks.
        /// </summary>
        public enum SetCheckHorseType : int
        {
            LinkOnly = 0,
            All = 1
        }

        /// <summary>
        /// For each anchor whose name starts with "checkhorse", the rest of the name is the horse
        /// ID. If that horse is in CheckHorseList, the first stamp entry with its ID sets the
        /// anchor's id to "checkhorse" plus stampCL+1, so stampCL 0 gives "checkhorse1"; unmarked
        /// horses are left as they are, so ids set by earlier calls are not cleared.
        /// </summary>
        public static void SetCheckHorseImage(HtmlDocument doc, SetCheckHorseType type)
        {
            string horseID = "";
            foreach (HtmlElement item in doc.GetElementsByTagName("a")) {
                if (item.Name.StartsWith("checkhorse")) {
                    horseID = item.Name.Replace("checkhorse", "");
                    if (CheckHorseList.ContainsKey(horseID)) {
                        int myID = CheckHorseList[horseID].ID;
                        for (int i = 0; i < SetUp.data.CheckHorseStampColorList.Count; i++) {
                            if (SetUp.data.CheckHorseStampColorList[i].stampID == myID) {
                                string number = string.Format("{0}", (SetUp.data.CheckHorseStampColorList[i].stampCL + 1));
                                item.SetAttribute("id", "checkhorse" + number);
                                break;
                            }
                        }
                    }
                }
            }

            if (type == SetCheckHorseType.LinkOnly) {
                return;
            }

            // Same lookup for <p> elements: the text becomes the stamp's mark and the class
            // becomes "checksquare checkcolorN", using the same N as the anchor id.
            foreach (HtmlElement item in doc.GetElementsByTagName("p")) {
                if (item.Name.StartsWith("checkhorse")) {
                    horseID = item.Name.Replace("checkhorse", "");
                    if (CheckHorseList.ContainsKey(horseID)) {
                        int myID = CheckHorseList[horseID].ID;
                        for (int i = 0; i < SetUp.data.CheckHorseStampColorList.Count; i++) {
                            if (SetUp.data.CheckHorseStampColorList[i].stampID == myID) {
                                item.InnerText = SetUp.data.CheckHorseStampColorList[i].stampMK;
                                string number = string.Format("{0}", (SetUp.data.CheckHorseStampColorList[i].stampCL + 1));
                                item.SetAttribute("classname", "checksquare checkcolor" + number);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Indexes 0, 1 and 2 map to HorseNo1Color to HorseNo3Color; every other index, negatives
        /// included, gives White.
        /// </summary>
        public static Color GetSensekiColor(int colorIndex)
        {
            Color ReturnColor = Color.White;
            if (colorIndex == 0) {
                ReturnColor = HorseNo1Color;
            } else if (colorIndex == 1) {
                ReturnColor = HorseNo2Color;
            } else if (colorIndex == 2) {
                ReturnColor = HorseNo3Color;
            }

            return ReturnColor;
        }

        /// <summary>
        /// CK_Czという競馬場コードは、CD_JyoCDという競馬場コードに変換することで競馬場名を取得できます
        /// </summary>
        /// <param name="jyoCD"></param>
        /// <returns></returns>
        public static string GetJyoName(string jyoCD)
        {
            // Only the two-digit codes "01" to "10" are recognised, so "1" or any other text
            // returns "".
            switch (jyoCD) {
                case "01":
                    return "札幌";
                case "02":
                    return "函館";
                case "03":
                    return "福島";
                case "04":
                    return "新潟";
                case "05":
                    return "東京";
                case "06":
                    return "中山";
                case "07":
                    return "中京";
                case "08":
                    return "京都";
                case "09":
                    return "阪神";
                case "10":
                    return "小倉";
                default:
                    return "";
            }
        }

        public static int freeDay = -1;
        public static DateTime expirationDate;
        public static string nickName = "";
        public static string movieCode = "";
        /// <summary>
        /// Overwritten by SettingLoad with the loaded setting.
        /// </summary>
        public static bool isVertical = true;

        /// <summary>
        /// Codes 1–6 give the six marks; 0 and any unlisted code give a full-width space rather
        /// than an empty string.
        /// </summary>
        public static string GetUserShirushi(int code)
        {
            switch (code) {
                case 0:
                    return "　";
                case 1:
                    return "◎";
                case 2:
                    return "○";
                case 3:
                    return "▲";
                case 4:
                    return "△";
                case 5:
                    return "×";
                case 6:
                    return "☆";

                default:
                    return "　";
            }
        }

        /// <summary>
        /// Codes 0–3 stay as they are, while 4, 5 and 6 form a cycle. changeFlg 0 steps forward
        /// 4→5→6→4, any other value steps backward 4→6→5→4, and unlisted codes map to 0.
        /// </summary>
        public static int ChangeUserShirushiIndex(int code, int changeFlg)
        {
            switch (code) {
                case 0:
                    return 0;
                case 1:
                    return 1;
                case 2:
                    return 2;
                case 3:
                    return 3;
                case 4:
                    if (changeFlg == 0) {
                        return 5;
                    } else {
                        return 6;
                    }
                case 5:
                    if (changeFlg == 0) {
                        return 6;
                    } else {
                        return 4;
                    }
                case 6:
                    if (changeFlg == 0) {
                        return 4;
                    } else {
                        return 5;
                    }
                default:
                    return 0;
            }
        }

        public static string ipatUse = "";

        /// <summary>
        /// 速報のハロンタイム着色
        /// </summary>
        /// <param name="doc"></param>
        public static void SetHalonTimeColor(HtmlDocument doc)
        {
            string[] StrSplit;
            Regex r;
            // Matches the circled digits ① to ⑩, so they can be stripped from a time that fails to
            // parse as it stands.
            r = new Regex("[①-⑩]");
            float my;
            string halotime;
            // Index 0 is empty, and 1–3 are "#" plus the colours' hex. Color.Name of an unnamed
            // colour is its lower-case ARGB hex, so dropping two characters removes alpha:
            // (253,193,193) becomes "#fdc1c1"; ColorID 0 appends no colour value.
            string[] colorCode = new string[] { "", "#" + HorseNo1Color.Name.Substring(2), "#" + HorseNo2Color.Name.Substring(2), "#" + HorseNo3Color.Name.Substring(2) };
            List<SokuhoSetUp.StTimeColorList> myList;

            // Only <tr> elements named "TargetCourse" are searched. Named direct children starting
            // with "TIME" must read "TIME-<halon>-<course>" with at least three dash-separated
            // parts; "TIME-3F-6", for example, selects index 1 of RittoList01.
            foreach (HtmlElement item in doc.GetElementsByTagName("tr").GetElementsByName("TargetCourse")) {

                foreach (HtmlElement child in item.Children) {

                    if (string.IsNullOrEmpty(child.Name)) {
                        continue;
                    }
                    if (child.Name.StartsWith("TIME")) {
                        StrSplit = child.Name.Split('-');
                        int myindex = GetSokuhoHalonIndex(StrSplit[1]);
                        // Cells with a halon that has no index (such as "2F") or an unlisted
                        // course are left uncoloured.
                        if (myindex != -1 && GetSokuhoSetUpData(StrSplit[2], out myList)) {
                            if ((myindex == 1 || myindex == 6) && (StrSplit[1].Equals("7F") || StrSplit[1].Equals("6F"))) {
                                continue;
                            }
                            // For 7F the time comes from the first child element's text when the
                            // cell has children; otherwise it comes from the cell's own text.
                            if (StrSplit[1].Equals("7F") && child.Children.Count > 0) {
                                halotime = child.FirstChild.InnerText;
                            } else {
                                halotime = child.InnerText;
                            }

                            if (float.TryParse(halotime, out my)) {
                                // A cell is coloured when the configured HalonTime is at least the
                                // shown time: a threshold of "12.5" colours a cell showing "12.3"
                                // but not one showing "12.6". Both parses use the current culture.
                                if (Convert.ToSingle(myList[myindex].HalonTime) >= my) {
                                    child.Style += "background-color:" + colorCode[myList[myindex].ColorID];
                                }
                            } else {
                                Console.WriteLine(halotime);
                                // When the plain parse fails, circled digits are removed and the
                                // parse is retried, so "12.3②" becomes "12.3"; if it still fails,
                                // the cell stays uncoloured.
                                halotime = r.Replace(halotime, "");
                                if (float.TryParse(halotime, out my)) {
                                    if (Convert.ToSingle(myList[myindex].HalonTime) >= my) {
                                        child.Style += "background-color:" + colorCode[myList[myindex].ColorID];

                                    }
                                }
                                Console.WriteLine("② " + halotime);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Halonからインデックスを返す
        /// </summary>
        /// <param name="halon"></param>
        /// <returns></returns>
        private static int GetSokuhoHalonIndex(string halon)
        {
            // The six listed distances map to positions 0–5 in each course's list; any other text,
            // "2F" included, gives -1.
            int retIndex = -1;

            switch (halon) {
                case "1F":
                    retIndex = 0;
                    break;
                case "3F":
                    retIndex = 1;
                    break;
                case "4F":
                    retIndex = 2;
                    break;
                case "5F":
                    retIndex = 3;
                    break;
                case "6F":
                    retIndex = 4;
                    break;
                case "7F":
                    retIndex = 5;
                    break;
            }
            return retIndex;
        }

        /// <summary>
        /// 速報のコースから設定値を返す
        /// </summary>
        /// <param name="course"></param>
        /// <param name="dataList"></param>
        /// <returns></returns>
        private static bool GetSokuhoSetUpData(string course, out List<SokuhoSetUp.StTimeColorList> dataList)
        {
            // "1"–"5" and "11" pick the Miho lists, and "6"–"10" and "12" pick the Ritto lists, so
            // list numbering does not follow the course number past 10. Any other value returns
            // false with dataList set to null.
            bool ret = true;
            switch (course) {
                case "1":
                    dataList = SokuhoSetUp.data.MihoList01;
                    break;
                case "2":
                    dataList = SokuhoSetUp.data.MihoList02;
                    break;
                case "3":
                    dataList = SokuhoSetUp.data.MihoList03;
                    break;
                case "4":
                    dataList = SokuhoSetUp.data.MihoList04;
                    break;
                case "5":
                    dataList = SokuhoSetUp.data.MihoList05;
                    break;
                case "6":
                    dataList = SokuhoSetUp.data.RittoList01;
                    break;
                case "7":
                    dataList = SokuhoSetUp.data.RittoList02;
                    break;
                case "8":
                    dataList = SokuhoSetUp.data.RittoList03;
                    break;
                case "9":
                    dataList = SokuhoSetUp.data.RittoList04;
                    break;
                case "10":
                    dataList = SokuhoSetUp.data.RittoList05;
                    break;
                case "11":
                    dataList = SokuhoSetUp.data.MihoList06;
                    break;
                case "12":
                    dataList = SokuhoSetUp.data.RittoList06;
                    break;
                default:
                    ret = false;
                    dataList = null;
                    break;
            }
            return ret;
        }

        public static string recentUrl = "";
        public static string weekGid = "";

        /// <summary>
        /// ブラウザを別ウィンドウで開く
        /// </summary>
        /// <param name="path"></param>
        public static void ProcessStartPath(string path)
        {
            try {
                if (path.StartsWith("http://")) {
                    Process.Start(path);
                } else {
                    Process.Start(CMN.HOST_NAME + "/apl/" + path);
                }
            } catch {
            }
        }

        /// <summary>
        /// イベントログに情報を格納する
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="src"></param>
        public static void WriteEventLog(string msg, string src)
        {
            string sVersion = string.Empty;
            string sIEVersion = string.Empty;

            try {
                sVersion = Environment.OSVersion.VersionString;
            } catch {
            }

            // Each version lookup has its own try, so unavailable OS information or a missing
            // registry key (where OpenSubKey returns null) only leaves that part empty and the
            // entry is still written.
            try {
                RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Internet Explorer");
                sIEVersion = (string)rk.GetValue("Version");
            } catch {
            }

            // The entry text is msg, a line break, the OS version, two spaces, the "IE:" label
            // with its version, a blank line, then src, written as an Error under a fixed source.
            // Any exception, such as the source not existing and not being creatable, is swallowed
            // and nothing is logged.
            try {
                // イベントログ出力
                EventLog.WriteEntry(
                        "Solvaza",
                        string.Format("{0:s}\r\n{1:s}  IE:{2:s}\r\n\r\n{3:s}", msg, sVersion, sIEVersion, src),
                        EventLogEntryType.Error
                    );
            } catch {
            }
        }
    }
}
