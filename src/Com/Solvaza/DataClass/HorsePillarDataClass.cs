/*
 * Turns tab-separated text into display-ready past-race records. HorsePillarDataClass only holds a
 * list of StHorse values supplied through StHorseList, and its SetDataClass does nothing.
 * StHorse.SetData splits one line, skips fields 0 and 1, and reads consecutive fixed-width blocks
 * of 83 fields. Each block becomes one StHorseSenseki whose strings already carry Japanese unit
 * suffixes, parentheses or dash placeholders. Parsing writes blanks back into the split array, and
 * some later fields are judged by those edited values, so the order of steps inside a block
 * matters.
 */
using Com.Solvaza.Common;
using Com.Solvaza.TorrelinInterface;
using System;
using System.Collections.Generic;

namespace Com.Solvaza.DataClass
{

    /// <summary>
    /// 馬柱画面で使用するデータクラス
    /// </summary>
    public class HorsePillarDataClass : IBaseDataClass
    {

        /// <summary>
        /// Backing list for StHorseList. Neither a constructor nor SetDataClass assigns it, so it
        /// stays null until a caller sets the property. The getter hands out the same list object,
        /// not a copy.
        /// </summary>
        private List<StHorse> mClass;

        /// <summary>
        /// StHorseリスト
        /// </summary>
        public List<StHorse> StHorseList
        {
            get { return mClass; }
            set { mClass = value; }
        }



        #region IBaseDataClass メンバ

        /// <summary>
        /// データクラスのインスタンスに値を代入する
        /// </summary>
        /// <param name="Databuff"></param>
        public void SetDataClass(string Databuff)
        {

        }

        #endregion

        /// <summary>
        /// 馬情報
        /// </summary>
        public struct StHorse
        {
            /// <summary>
            /// SetData replaces this with a new list on every call, so records from an earlier call
            /// are discarded rather than merged.
            /// </summary>
            public List<StHorseSenseki> sensekiList;

            public string strKettoNum;

            /// <summary>
            /// Because StHorse is a struct, this call only changes the instance it is made on. A
            /// value taken from StHorseList is a copy and must be stored back for the parsed
            /// records to be kept.
            /// </summary>
            public void SetData(string value)
            {
                // String.Split keeps empty entries, so an empty value still occupies its position
                // and the fixed offsets below stay aligned.
                string[] fields = value.Split('\t');

                if (fields != null)
                {
                    // 5 is only the starting capacity; the list grows for any number of records.
                    sensekiList = new List<StHorseSenseki>(5);
                    // A block starts only when its last field, idx + 82, exists. Example: a line
                    // of 85 fields (indices 0 to 84) gives one record from 2 to 84; the loop's own
                    // increment then puts idx at 85, and 85 + 82 is not below 85, so the loop
                    // ends. With 168 fields a second block, 85 to 167, is read. Leftover fields
                    // too few for a full block are ignored.
                    for (int idx = 2; idx + 82 < fields.Length; idx++)
                    {
                        StHorseSenseki stSenseki = new StHorseSenseki();

                        // The block's first field picks the layout from the digits 0 to 9. Both
                        // "7" and any unlisted value give LayoutType.None. The abnormality code
                        // further down can override this choice.
                        switch (fields[idx])
                        {
                            case "0":
                                stSenseki.typeLayout = CMN.LayoutType.Nomal;
                                break;
                            case "1":
                                stSenseki.typeLayout = CMN.LayoutType.Kyuyou;
                                break;
                            case "2":
                                stSenseki.typeLayout = CMN.LayoutType.Houboku;
                                break;
                            case "3":
                                stSenseki.typeLayout = CMN.LayoutType.Torikesi;
                                break;
                            case "4":
                                stSenseki.typeLayout = CMN.LayoutType.SinbaBirthday;
                                break;
                            case "5":
                                stSenseki.typeLayout = CMN.LayoutType.SinbaSeiseki;
                                break;
                            case "6":
                                stSenseki.typeLayout = CMN.LayoutType.LocalSeiseki;
                                break;
                            case "7":
                                stSenseki.typeLayout = CMN.LayoutType.None;
                                break;
                            case "8":
                                stSenseki.typeLayout = CMN.LayoutType.SinbaKyodai;
                                break;
                            case "9":
                                stSenseki.typeLayout = CMN.LayoutType.SuiteiBaTaijyu;
                                break;
                            default:
                                stSenseki.typeLayout = CMN.LayoutType.None;
                                break;
                        }
                        idx++;
                        stSenseki.strPastRaceID = fields[idx];
                        idx++;
                        // A value of "0" is blanked in the array itself, so the next line yields
                        // an empty strKai. Otherwise the number gets the 回 suffix, e.g. "3"
                        // becomes "3回".
                        fields[idx] = (fields[idx].Equals("0") == true) ? "" : fields[idx];
                        stSenseki.strKai = (String.IsNullOrEmpty(fields[idx]) == true) ? "" : fields[idx] + "回";
                        idx++;
                        // Same rule for the day count: "0" gives "", and "8" gives "8日".
                        fields[idx] = (fields[idx].Equals("0") == true) ? "" : fields[idx];
                        stSenseki.strDay = (String.IsNullOrEmpty(fields[idx]) == true) ? "" : fields[idx] + "日";
                        idx++;
                        // An empty place stays empty; otherwise the value goes through
                        // CMN.SetLimitString with 2.
                        stSenseki.strPlace = (String.IsNullOrEmpty(fields[idx]) == true) ? "" : CMN.SetLimitString(fields[idx], 2);
                        idx++;
                        // Convert.ToDateTime parses with the current culture. An empty or
                        // unreadable value throws FormatException, which aborts parsing of this
                        // record and every later one.
                        DateTime now = Convert.ToDateTime(fields[idx]);
                        // Two-digit year, month and day, each followed by 年, 月 or 日. The next line
                        // takes the day name from the same value, abbreviated by the current
                        // culture and wrapped in full-width parentheses.
                        stSenseki.strRaceDate = String.Format("{0:yy年MM月dd日}", now);
                        stSenseki.strWeek = String.Format("{0:（ddd）}", now);
                        idx++;
                        stSenseki.strRaceName = fields[idx];
                        idx++;
                        stSenseki.strRaceRName = fields[idx];
                        idx++;
                        stSenseki.strGrade = fields[idx];
                        idx++;
                        // The condition string is built in two steps: this field plus a slash,
                        // then the field three positions later is appended by the += below.
                        // Example: "A" and "B" give "A/B", and an empty first field gives just
                        // "B".
                        stSenseki.strBabaCondition = (String.IsNullOrEmpty(fields[idx]) == true) ? "" : fields[idx] + "/";
                        idx++;

                        // Unlike its neighbours, this field has no empty check; the raw value goes
                        // straight to CMN.SetLimitString with 1.
                        stSenseki.strBaba = CMN.SetLimitString(fields[idx], 1);
                        idx++;
                        stSenseki.strBabaState = fields[idx];
                        idx++;
                        stSenseki.strBabaCondition += fields[idx];
                        idx++;

                        // Distance gets an m suffix, e.g. "1600" becomes "1600m"; an empty value
                        // stays empty.
                        stSenseki.strCourseKyori = (String.IsNullOrEmpty(fields[idx]) == true) ? "" : fields[idx] + "m";
                        idx++;

                        stSenseki.strInOutCourse = fields[idx];
                        idx++;

                        stSenseki.strRaceTime = fields[idx];
                        idx++;
                        float fDiffTime;
                        // A positive margin gets an explicit plus sign and one decimal, e.g. "0.3"
                        // gives "（+0.3）". Zero and negatives show their own sign, so "0" gives
                        // "（0.0）" and "-0.2" gives "（-0.2）". Text that float.TryParse rejects,
                        // including empty, gives "".
                        if (float.TryParse(fields[idx], out fDiffTime) == true)
                        {
                            if (fDiffTime > 0)
                            {
                                stSenseki.strDiffTime = string.Format("（+{0:f1}）", fDiffTime);
                            }
                            else
                            {
                                stSenseki.strDiffTime = string.Format("（{0:f1}）", fDiffTime);
                            }
                        }
                        else
                        {
                            stSenseki.strDiffTime = "";
                        }
                        idx++;
                        float fFutan;
                        // Weight carried is reformatted to one decimal, e.g. "55" becomes "55.0";
                        // unparseable input gives "".
                        stSenseki.strFutan = (float.TryParse(fields[idx], out fFutan) == true) ? fFutan.ToString("f1") : "";
                        idx++;
                        // Anything CMN.vrIsNumeric rejects becomes -1. iChangeJocky and
                        // iAgariRanking below follow the same rule.
                        stSenseki.iHandicap = (CMN.vrIsNumeric(fields[idx]) == true) ? int.Parse(fields[idx]) : -1;
                        idx++;
                        stSenseki.strJockey = fields[idx];
                        idx++;
                        stSenseki.iChangeJocky = (CMN.vrIsNumeric(fields[idx]) == true) ? int.Parse(fields[idx]) : -1;
                        idx++;
                        // Count, gate and horse number get the 頭, 枠 and 番 suffixes when non-empty,
                        // e.g. "16" becomes "16頭".
                        stSenseki.strHorseCount = (String.IsNullOrEmpty(fields[idx]) == true) ? "" : fields[idx] + "頭";
                        idx++;
                        stSenseki.strWakuNo = (String.IsNullOrEmpty(fields[idx]) == true) ? "" : fields[idx] + "枠";
                        idx++;
                        stSenseki.strHorseNo = (String.IsNullOrEmpty(fields[idx]) == true) ? "" : fields[idx] + "番";
                        idx++;
                        stSenseki.strRunHorseName = fields[idx];
                        idx++;

                        stSenseki.strNinki = (String.IsNullOrEmpty(fields[idx]) == true) ? "" : fields[idx] + "人気";
                        idx++;

                        float fOdds;
                        // Odds that parse become 単勝 plus one decimal plus 倍, e.g. "3.5" gives
                        // "単勝3.5倍". Unparseable odds give "".
                        stSenseki.strOdds = (float.TryParse(fields[idx], out fOdds) == true) ? "単勝" + fOdds.ToString("f1") + "倍" : "";
                        idx++;
                        // Body weight: an empty value stays empty, the literal 計不 is kept
                        // unchanged, and anything else gets kg appended, e.g. "480" becomes
                        // "480kg".
                        if (String.IsNullOrEmpty(fields[idx])) stSenseki.strHorseWeight = "";
                        else
                            stSenseki.strHorseWeight = fields[idx].Equals("計不") == true ? fields[idx] : fields[idx] + "kg";
                        idx++;

                        // The weight change is wrapped in full-width parentheses as given, e.g.
                        // "+4" becomes "（+4）".
                        stSenseki.strWeightZougen = (String.IsNullOrEmpty(fields[idx]) == true) ? "" : string.Format("（{0}）", fields[idx]);
                        idx++;

                        // Two consecutive fields are stored as the raw position pair, then idx
                        // steps past both so the switch reads the abnormality code from the third
                        // field. Which of the two numbers is shown depends on that code.
                        stSenseki.strJyuniList = new List<string>(2);
                        stSenseki.strJyuniList.Add(fields[idx]);
                        stSenseki.strJyuniList.Add(fields[idx + 1]);
                        idx++;
                        idx++;

                        // Codes 1 to 4 and 6 replace the pair with a fixed label and blank the
                        // second entry. Codes 5 and 7 keep both numbers: fields "3" and "5" with
                        // code "7" give ["3位", "降5"], and with code "5" give ["3位", "失格"].
                        switch (fields[idx])
                        {
                            case "1":        // 1:中止
                                stSenseki.ijyoCD = CMN.IjyoCD.Torikesi;
                                stSenseki.strJyuniList[0] = "取消";
                                stSenseki.strJyuniList[1] = "";
                                break;
                            case "2":        // 2:競争除外
                                stSenseki.ijyoCD = CMN.IjyoCD.HasoJyogai;
                                stSenseki.strJyuniList[0] = "除外";
                                stSenseki.strJyuniList[1] = "";
                                break;
                            case "3":        // 3:不良首
                                stSenseki.ijyoCD = CMN.IjyoCD.KyosoJyogai;
                                stSenseki.strJyuniList[0] = "除外";
                                stSenseki.strJyuniList[1] = "";
                                break;
                            case "4":        // 4:出走中止
                                stSenseki.ijyoCD = CMN.IjyoCD.Tyusi;
                                stSenseki.strJyuniList[0] = "中止";
                                stSenseki.strJyuniList[1] = "";
                                break;
                            case "5":        // 5:失格
                                stSenseki.ijyoCD = CMN.IjyoCD.Sikkaku;
                                stSenseki.strJyuniList[0] = stSenseki.strJyuniList[0] + "位";
                                stSenseki.strJyuniList[1] = "失格";
                                break;
                            case "6":        // 6:再騎乗
                                stSenseki.ijyoCD = CMN.IjyoCD.SaikiJyo;
                                stSenseki.strJyuniList[0] = "再騎";
                                stSenseki.strJyuniList[1] = "";
                                break;
                            case "7":        // 7:降着
                                stSenseki.ijyoCD = CMN.IjyoCD.Koutyaku;
                                stSenseki.strJyuniList[0] = stSenseki.strJyuniList[0] + "位";
                                stSenseki.strJyuniList[1] = "降" + stSenseki.strJyuniList[1];
                                break;
                            default:         // 0:異常なし
                                stSenseki.ijyoCD = CMN.IjyoCD.Nomal;
                                // Every other code, including "0" and empty, shows the second
                                // field as the finish: "3", "5", "0" give ["5着", ""].
                                stSenseki.strJyuniList[0] = stSenseki.strJyuniList[1] + "着";
                                stSenseki.strJyuniList[1] = "";
                                break;
                        }

                        // Codes 1, 2 and 3 force the Torikesi layout, whatever layout the block's
                        // first field selected.
                        if (stSenseki.ijyoCD == CMN.IjyoCD.Torikesi || stSenseki.ijyoCD == CMN.IjyoCD.KyosoJyogai || stSenseki.ijyoCD == CMN.IjyoCD.HasoJyogai)
                        {
                            stSenseki.typeLayout = CMN.LayoutType.Torikesi;
                        }
                        idx++;
                        stSenseki.strIjyoRiyu = fields[idx];
                        idx++;
                        // A first-half time of "0" is blanked in the array, so it yields "前半- -
                        // -", while "35.2" yields "前半35.2".
                        fields[idx] = (fields[idx].Equals("0") == true) ? "" : fields[idx];
                        float fTime;
                        stSenseki.strFirstHalf = (float.TryParse(fields[idx], out fTime) == true) ? "前半" + fTime.ToString("f1") : "前半- - -";
                        idx++;
                        // The difference is blanked whenever the first-half field edited just
                        // above is empty. A first half of "0" therefore also turns the difference
                        // into "（- - -）", which relies on the write-back in the previous step.
                        fields[idx] = (String.IsNullOrEmpty(fields[idx - 1]) == true) ? "" : fields[idx];
                        // Same sign formatting as strDiffTime, but an unparseable value shows "（-
                        // - -）" instead of an empty string.
                        if (float.TryParse(fields[idx], out fTime) == true)
                        {
                            if (fTime > 0)
                            {
                                stSenseki.strDiffFH = string.Format("（+{0:f1}）", fTime);
                            }
                            else
                            {
                                stSenseki.strDiffFH = string.Format("（{0:f1}）", fTime);
                            }
                        }
                        else
                        {
                            stSenseki.strDiffFH = "（- - -）";
                        }
                        idx++;
                        // The second-half time and its difference follow the same two-step rule:
                        // "0" blanks the time, and that blank in turn blanks the difference.
                        fields[idx] = (fields[idx].Equals("0") == true) ? "" : fields[idx];
                        stSenseki.strSecondHalf = (float.TryParse(fields[idx], out fTime) == true) ? "後半" + fTime.ToString("f1") : "後半- - -";
                        idx++;
                        fields[idx] = (String.IsNullOrEmpty(fields[idx - 1]) == true) ? "" : fields[idx];
                        if (float.TryParse(fields[idx], out fTime) == true)
                        {
                            if (fTime > 0)
                            {
                                stSenseki.strDiffSH = string.Format("（+{0:f1}）", fTime);
                            }
                            else
                            {
                                stSenseki.strDiffSH = string.Format("（{0:f1}）", fTime);
                            }
                        }
                        else
                        {
                            stSenseki.strDiffSH = "（- - -）";
                        }

                        idx++;
                        // An empty or "0" closing-time field is replaced by dash text that
                        // float.TryParse rejects, so strAgariFirst becomes "- - -". The strDiffFH
                        // set earlier is also overwritten with "（- - -）", so this check must stay
                        // after the first-half difference.
                        if (String.IsNullOrEmpty(fields[idx]) || fields[idx].Equals("0"))
                        {
                            fields[idx] = "- - -";
                            stSenseki.strDiffFH = "（- - -）";
                        }

                        stSenseki.strAgariFirst = (float.TryParse(fields[idx], out fTime) == true) ? fTime.ToString("f1") : "- - -";
                        idx++;
                        // The same check on the second closing-time field overwrites strDiffSH
                        // when the field is empty or "0".
                        if (String.IsNullOrEmpty(fields[idx]) || fields[idx].Equals("0"))
                        {
                            fields[idx] = "- - -";
                            stSenseki.strDiffSH = "（- - -）";
                        }
                        stSenseki.strAgariSecond = (float.TryParse(fields[idx], out fTime) == true) ? fTime.ToString("f1") : "- - -";
                        idx++;

                        // Pace gets ペース appended when non-empty.
                        stSenseki.strPace = (String.IsNullOrEmpty(fields[idx]) == true) ? "" : fields[idx] + "ペース";
                        idx++;
                        stSenseki.strPosition = fields[idx];
                        idx++;
                        stSenseki.strPassRanking = fields[idx];
                        idx++;
                        stSenseki.strComment = fields[idx];
                        idx++;
                        stSenseki.strWinHorseName = fields[idx];
                        idx++;
                        stSenseki.iAgariRanking = (CMN.vrIsNumeric(fields[idx]) == true) ? int.Parse(fields[idx]) : -1;
                        idx++;
                        stSenseki.strKyuyouKikan = fields[idx];
                        idx++;
                        stSenseki.strKyuyouRiyu = fields[idx];
                        idx++;
                        stSenseki.strKyuyouFirst = fields[idx];
                        idx++;
                        stSenseki.strKyuyouSecond = fields[idx];
                        idx++;
                        stSenseki.strSinbaBirthDay = fields[idx];
                        idx++;
                        stSenseki.strSinbaState = fields[idx];
                        idx++;
                        stSenseki.strSinbaStart = fields[idx];
                        idx++;
                        stSenseki.strSinbaFirst = fields[idx];
                        idx++;
                        stSenseki.strChokyosiName = fields[idx];
                        idx++;
                        stSenseki.strChokyosiS1Year = fields[idx];
                        idx++;
                        stSenseki.strChokyosiS1 = fields[idx];
                        idx++;
                        stSenseki.strChokyosiS2Year = fields[idx];
                        idx++;
                        stSenseki.strChokyosiS2 = fields[idx];
                        idx++;
                        stSenseki.strChokyosiS3Year = fields[idx];
                        idx++;
                        stSenseki.strChokyosiS3 = fields[idx];
                        idx++;
                        stSenseki.strLocalS = fields[idx];
                        idx++;
                        stSenseki.strLocalS2 = fields[idx];
                        idx++;
                        stSenseki.strLocalChuouS = fields[idx];
                        idx++;
                        stSenseki.strSyusaisyaKubun = fields[idx];
                        idx++;
                        stSenseki.strClassJyoken1 = fields[idx];
                        idx++;
                        stSenseki.strClassJyoken2 = fields[idx];
                        idx++;
                        stSenseki.strFuriFlag = fields[idx];
                        idx++;
                        stSenseki.strKyodaiKankei1 = fields[idx];
                        idx++;
                        stSenseki.strKyodaiName1 = fields[idx];
                        idx++;
                        stSenseki.strKyodaiS1 = fields[idx];
                        idx++;
                        stSenseki.strKyodaiKankei2 = fields[idx];
                        idx++;
                        stSenseki.strKyodaiName2 = fields[idx];
                        idx++;
                        stSenseki.strKyodaiS2 = fields[idx];
                        idx++;
                        // The three title fields go through CMN.SetLimitString with 4 when
                        // non-empty; empty ones stay empty.
                        stSenseki.strLocalTitle1 = (String.IsNullOrEmpty(fields[idx]) == true) ? "" : CMN.SetLimitString(fields[idx], 4);
                        idx++;
                        stSenseki.strLocalTitle2 = (String.IsNullOrEmpty(fields[idx]) == true) ? "" : CMN.SetLimitString(fields[idx], 4);
                        idx++;
                        stSenseki.strLocalChuouTitle = (String.IsNullOrEmpty(fields[idx]) == true) ? "" : CMN.SetLimitString(fields[idx], 4);
                        idx++;
                        stSenseki.strJockeyFull = (String.IsNullOrEmpty(fields[idx]) == true) ? "" : fields[idx];
                        idx++;
                        stSenseki.strRyakuClassJyoken2 = fields[idx];
                        // The block's last five fields (offsets 78 to 82) are stepped over unread.
                        // Together with the loop's increment, this leaves idx on the first field
                        // of the next block.
                        idx++;
                        idx++;
                        idx++;
                        idx++;
                        idx++;

                        // StHorseSenseki is a struct, so Add stores a copy. A new value is created
                        // at the top of each iteration, so unset members never carry over from the
                        // previous record.
                        sensekiList.Add(stSenseki);
                    }
                }
            }
        }

        /// <summary>
        /// 戦績情報
        /// </summary>
        public struct StHorseSenseki
        {
            // レイアウトタイプ
            public CMN.LayoutType typeLayout;
            // 過去レースID
            public string strPastRaceID;
            // 回次
            public string strKai;
            // 日次
            public string strDay;

            // 開催場
            public string strPlace;
            // 開催日付
            public string strRaceDate;
            // 曜日
            public string strWeek;
            // レース名
            public string strRaceName;
            // レース略名（最高６文字）
            public string strRaceRName;
            // グレード
            public string strGrade;
            // 馬場
            public string strBaba;
            // 馬場状態
            public string strBabaState;
            // 馬場状態文字列
            public string strBabaCondition;
            // コース距離
            public string strCourseKyori;
            // 内外回り
            public string strInOutCourse;
            // 走破タイム
            public string strRaceTime;
            // 着差
            public string strDiffTime;
            // 負担重量（ハンデキャップ）
            public int iHandicap;
            // 斤量
            public string strFutan;
            // 騎手
            public string strJockey;
            // 騎手変更（古＝０、新＝１）
            public int iChangeJocky;
            // 頭数
            public string strHorseCount;
            // 枠
            public string strWakuNo;
            // 馬番
            public string strHorseNo;
            // 馬名
            public string strRunHorseName;
            // 人気
            public string strNinki;
            // オッズ
            public string strOdds;
            // 馬体重
            public string strHorseWeight;
            // 馬体重増減
            public string strWeightZougen;

            // 順位（異常の時はコーション表示）
            public List<string> strJyuniList;

            // 異常区分  0:異常なし  1:中止  2:競争除外  3:不良首  4:出走中止  5:失格  6:再騎乗  7:降着
            public CMN.IjyoCD ijyoCD;

            // 異常理由
            public string strIjyoRiyu;
            // 前半タイム
            public string strFirstHalf;
            // 前半３ハロン差
            public string strDiffFH;
            // 後半タイム
            public string strSecondHalf;
            // 後半３ハロン差
            public string strDiffSH;
            // ペース
            public string strPace;
            // 上がり3Fタイム
            public string strAgariFirst;
            // 上がりハロン差
            public string strAgariSecond;
            // ポジション
            public string strPosition;
            // 通過順
            public string strPassRanking;
            // コメント
            public string strComment;
            // １着馬
            public string strWinHorseName;
            // 上がり3Fタイム順位
            public int iAgariRanking;
            // 休養期間
            public string strKyuyouKikan;
            // 休養理由分類
            public string strKyuyouRiyu;
            // 休養前1走
            public string strKyuyouFirst;
            // 休養前2走
            public string strKyuyouSecond;
            // 新馬戦誕生日
            public string strSinbaBirthDay;
            // 新馬戦出馬情報
            public string strSinbaState;
            // 新馬戦スタート
            public string strSinbaStart;
            // 新馬戦決め手
            public string strSinbaFirst;
            // 調整師漢字名
            public string strChokyosiName;
            // 調整師直近年
            public string strChokyosiS1Year;
            // 調整師直近成績
            public string strChokyosiS1;
            // 調整師直近年
            public string strChokyosiS2Year;
            // 調整師直近成績
            public string strChokyosiS2;
            // 調整師直近年
            public string strChokyosiS3Year;
            // 調整師直近成績
            public string strChokyosiS3;
            // 地方成績S
            public string strLocalS;
            // 地方成績S2
            public string strLocalS2;
            // 地方中央成績S
            public string strLocalChuouS;
            // 出走者区分
            public string strSyusaisyaKubun;
            // 条件区分１
            public string strClassJyoken1;
            // 条件区分２
            public string strClassJyoken2;
            // 条件振分パターンフラグ
            public string strFuriFlag;
            // 競走馬関係コード１
            public string strKyodaiKankei1;
            // 競走馬馬名１
            public string strKyodaiName1;
            // 競走馬馬名１戦績
            public string strKyodaiS1;
            // 競走馬関係コード２
            public string strKyodaiKankei2;
            // 競走馬馬名２
            public string strKyodaiName2;
            // 競走馬馬名２戦績
            public string strKyodaiS2;
            // 地方(条件)レース名(タイトル)
            public string strLocalTitle1;
            // 地方(条件2)レース名(タイトル)
            public string strLocalTitle2;
            // 地方中央(条件)レース名(タイトル)
            public string strLocalChuouTitle;
            // 騎手名フル
            public string strJockeyFull;
            // 略成績条件2
            public string strRyakuClassJyoken2;
        }
    }
}
