/*
 * Carries the runner table of a race: a list of StHorse records, a list of StKisya jockey records,
 * a string-to-string table from frame and horse number to horse key, and a CMN.StSpecial_Ex value.
 * Each record struct fills itself from one tab-separated line through SetData. SetData skips field
 * 0 and reads the other fields by position, so the line layout and the read order must match
 * exactly. Numeric fields that CMN.vrIsNumeric rejects fall back to -1, or to 0 for the prediction
 * mark, rather than throwing.
 */
using System;
using System.Collections.Generic;
using StSpecial_Ex = Com.Solvaza.Common.CMN.StSpecial_Ex;
using IjyoCD = Com.Solvaza.Common.CMN.IjyoCD;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.Common;

namespace Com.Solvaza.DataClass
{
    public class RunHorseDataClass:IBaseDataClass
    {
        #region 変数

        //出走馬データ
        private List<StHorse> _StHorseList;

        //騎手データ
        private List<StKisya> _StKisyaList;

        //枠番・馬番→馬番KEY 変換
        private Dictionary<string, string> _WakuUmaban;

        //指数系
        private StSpecial_Ex _StSpecial;

        #endregion

        /// <summary>
        /// 出走馬データ取得
        /// </summary>
        public List<StHorse> StHorseList
        {
            get { return _StHorseList; }
            set { _StHorseList = value; }
        }

        /// <summary>
        /// 騎手情報リスト
        /// </summary>
        public List<StKisya> StKisyaList
        {
            get { return _StKisyaList; }
            set { _StKisyaList = value; }
        }

        /// <summary>
        /// 枠・馬番 → 馬番KEY変換テーブル
        /// </summary>
        public Dictionary<string, string> WakuUmaban
        {
            get { return _WakuUmaban; }
            set { _WakuUmaban = value; }
        }

        /// <summary>
        /// 指数系データクラス
        /// </summary>
        public StSpecial_Ex StSpecial
        {
            get { return _StSpecial; }
            set { _StSpecial = value; }
        }

        /// <summary>
        /// データ展開メソッド
        /// </summary>
        /// <param name="Databuff"></param>
        public void SetDataClass(string Databuff)
        {
        }

        /// <summary>
        /// 出走馬情報
        /// </summary>
        public struct StHorse
        {
            public int iWakuNo;               //枠番

            public int iHorseNo;              //馬番

            public string strHorseKetto;              //血統KEY

            /// <summary>
            /// On a fresh struct this stays null when the source field is empty, and it keeps its
            /// old array if SetData is called again with an empty field.
            /// </summary>
            public int[] iHorseMKCD;             //出走馬の名前を検索するときに使用

            public string strHorseName;            //馬名

            public string strHorseFName;           //父

            public string strHorseMName;           //母父

            public string strHorseSex;             //馬性

            public int iBLCD;                 //毛色

            public int iHorseAshiCD;          //脚質

            public string strFutan;                //斤量

            public string strJockeyCD;             //騎手

            public string strJockeyMinarai;        //見習い区分

            public string strJockey;               //騎手略称

            public int iJockeyChengeCD;       //騎手交代区分

            public string strTrainerID;            //調教師ユニーク

            public string strTrainer;              //調教師

            public string strSyozoku;              //所属

            public string strHorseWeight;          //馬体重

            public string strWeightZougen;         //馬体重増減

            public string strOdds;                 //単勝オッズ

            public IjyoCD ijyoCD;                  //異常区分コード

            public string strSeq;                  //出走取消・競走中止・失格順位

            public int iYosouCD;              //出走馬予想フラグ

            public int iTodayJockeyChenge;    //本日の騎手変更フラグ

            public void SetData(string value)
            {
                // The line must hold at least 26 fields, since index 0 is ignored and indices 1 to
                // 25 are read in turn. A shorter line throws IndexOutOfRangeException partway
                // through, and the fields already set keep their new values.
                string[] strArrayData = value.Split('\t');

                if (strArrayData != null)
                {
                    // Cursor into strArrayData, and every later read advances it by one. Adding or
                    // removing a source field therefore means shifting every read after it.
                    int i = 1;

                    //枠
                    iWakuNo = CMN.vrIsNumeric(strArrayData[i]) ? int.Parse(strArrayData[i]) : -1;

                    i++;
                    //馬番
                    iHorseNo = CMN.vrIsNumeric(strArrayData[i]) ? int.Parse(strArrayData[i]) : -1;

                    i++;
                    //血統コード
                    strHorseKetto = strArrayData[i];

                    i++;
                    //モック情報
                    if (!string.IsNullOrEmpty(strArrayData[i]))
                    {
                        // The field is a hyphen-joined list of numbers, and each part is parsed on
                        // its own, so "12-3-x" gives {12, 3, -1} when vrIsNumeric rejects "x".
                        string[] strTmp = strArrayData[i].Split('-');
                        iHorseMKCD = new int[strTmp.Length];

                        for (int j = 0; j < strTmp.Length; j++)
                        {
                            iHorseMKCD[j] = CMN.vrIsNumeric(strTmp[j]) ? int.Parse(strTmp[j]) : -1;
                        }
                    }

                    i++;
                    //馬名
                    strHorseName = strArrayData[i];

                    i++;
                    //父名
                    strHorseFName = CMN.SetLimitByte(strArrayData[i], 18);

                    i++;
                    //母名
                    strHorseMName = CMN.SetLimitByte(strArrayData[i], 18);

                    i++;
                    //馬性
                    strHorseSex = strArrayData[i];

                    i++;
                    //毛色
                    iBLCD = CMN.vrIsNumeric(strArrayData[i]) ? int.Parse(strArrayData[i]) : -1;

                    i++;
                    //脚質
                    iHorseAshiCD = CMN.vrIsNumeric(strArrayData[i]) ? int.Parse(strArrayData[i]) : -1;

                    // Codes above 5 are treated as unknown, so "7" ends as -1 just like
                    // non-numeric text; values of 5 and below pass through.
                    if (iHorseAshiCD > 5)
                    {
                        iHorseAshiCD = -1;
                    }

                    i++;
                    //斤量
                    float tmpfuta;

                    // Stored as text with one decimal place, so "55" becomes "55.0". Anything
                    // float.TryParse rejects, including an empty field, becomes an empty string
                    // rather than an error.
                    strFutan = float.TryParse(strArrayData[i], out tmpfuta) ? tmpfuta.ToString("f1") : "";

                    i++;
                    //騎手コード
                    strJockeyCD = strArrayData[i];

                    i++;
                    //見習区分
                    strJockeyMinarai = strArrayData[i];

                    i++;
                    //名前
                    strJockey = CMN.SetLimitString(strArrayData[i], 3);

                    i++;
                    // Jockey change code for this runner, where non-numeric text gives -1. The
                    // separate today's-change field at the end of the line defaults to 0 instead.
                    iJockeyChengeCD = CMN.vrIsNumeric(strArrayData[i]) ? int.Parse(strArrayData[i]) : -1;

                    i++;
                    //調教師コード
                    strTrainerID = strArrayData[i];

                    i++;
                    //調教師名前
                    strTrainer = CMN.SetLimitString(strArrayData[i], 3);

                    i++;
                    //所属コード
                    strSyozoku = strArrayData[i];

                    i++;
                    //馬体重
                    strHorseWeight = strArrayData[i];

                    i++;
                    //増減

                    if (string.IsNullOrEmpty(strArrayData[i]))
                    {
                        //増減が未確定の場合
                        strWeightZougen = "";
                    }
                    else
                    {
                        // Only the exact text "0" gets a plus-minus sign, as "（±0）". Any other
                        // value is wrapped unchanged in full-width parentheses, so "+4" gives
                        // "（+4）" and "-2" gives "（-2）", with the sign taken from the source.
                        strWeightZougen = strArrayData[i].Equals("0") ? "（±" + ((string)strArrayData[i]) + "）" : ("（" + ((string)strArrayData[i]) + "）");
                    }

                    i++;
                    //オッズ
                    float tmpodds;

                    // Same one-decimal text as the weight carried: "3" becomes "3.0", and
                    // unparsable or empty input becomes "".
                    strOdds = float.TryParse(strArrayData[i], out tmpodds) ? tmpodds.ToString("f1") : "";

                    i++;
                    //異常コード
                    switch (strArrayData[i])
                    {
                        // Codes "1" to "7" select the matching IjyoCD member. Any other text,
                        // including an empty field, means IjyoCD.Nomal.
                        case "1":
                            ijyoCD = IjyoCD.Torikesi;
                            break;
                        case "2":
                            ijyoCD = IjyoCD.HasoJyogai;
                            break;
                        case "3":
                            ijyoCD = IjyoCD.KyosoJyogai;
                            break;
                        case "4":
                            ijyoCD = IjyoCD.Tyusi;
                            break;
                        case "5":
                            ijyoCD = IjyoCD.Sikkaku;
                            break;
                        case "6":
                            ijyoCD = IjyoCD.SaikiJyo;
                            break;
                        case "7":
                            ijyoCD = IjyoCD.Koutyaku;
                            break;
                        default:
                            ijyoCD = IjyoCD.Nomal;
                            break;
                    }

                    i++;
                    //着外時の着順
                    strSeq = strArrayData[i];

                    i++;
                    //予想印
                    iYosouCD = CMN.vrIsNumeric(strArrayData[i]) ? int.Parse(strArrayData[i]) : 0;

                    // A mark code whose CMN.GetUserShirushi text is a full-width space is reset to
                    // 0, so only codes with a visible mark are kept. Non-numeric input is already
                    // 0 at this point.
                    if (Com.Solvaza.Common.CMN.GetUserShirushi(iYosouCD) == "　")
                    {
                        iYosouCD = 0;
                    }

                    i++;
                    //騎手交代
                    int.TryParse(strArrayData[i], out iTodayJockeyChenge);
                }
            }
        }

        /// <summary>
        /// 騎手情報
        /// </summary>
        public struct StKisya
        {
            public string HorseKey;    //馬Key 

            public Dictionary<string, string> KisyaInfo;

            public void SetData(string value)
            {
                // Index 0 is ignored, index 1 is the horse key, and each following pair of fields
                // is a key and its value. With ["x","H","a","1","b","2","c"] the key is "H" and
                // KisyaInfo holds a→1 and b→2, while the unpaired "c" is dropped.
                string[] strArrayData = value.Split('\t');

                if (strArrayData != null)
                {
                    int i = 1;

                    //馬Key
                    HorseKey = strArrayData[i];

                    i++;

                    // The dictionary is created once and then cleared on every call, so a reused
                    // struct never mixes old and new pairs. Struct copies made earlier share this
                    // same dictionary and see the change.
                    if (KisyaInfo == null)
                    {
                        KisyaInfo = new Dictionary<string, string>();
                    }

                    KisyaInfo.Clear();

                    for (; i < strArrayData.Length - 1; i += 2)
                    {
                        // Dictionary.Add throws ArgumentException when a key appears twice within
                        // one line.
                        KisyaInfo.Add(strArrayData[i], strArrayData[i + 1]);
                    }
                }
            }
        }
    }
}
