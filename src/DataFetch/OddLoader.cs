/*
 * Loads the odds for one race together with its race name, meeting and runner data, then derives
 * per-runner display flags for the odds view. GetData opens a session with the R2AL spec and
 * routes lines by prefix into the three data objects. It then closes the session and walks the
 * runner list to fill horse names, cancel flags and mark flags and to copy the race state. The
 * odds record is parsed from its code page 932 bytes rather than from the string.
 * odData.SetDataClass(null) runs last, only on the success path.
 */
using Com.Solvaza.Common;
using Com.Solvaza.DataClass;
using Com.Solvaza.SearchCondition;
using System;
using System.Collections.Generic;
using System.Text;


namespace DataFetch
{
    /// <summary>
    /// オッズ検索エンジンクラス
    /// </summary>
    class OddLoader : RaceDataGateway
    {
        private string _condition;
        private string _reqseq;

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="condition">検索条件</param>
        public OddLoader(OddSearchCondition condition)
        {
            _condition = condition.getCondition();

            /// jv_dataの接続要求
            _reqseq = (String.IsNullOrEmpty(condition.RaceID)) ? System.DateTime.Now.ToString("yyyyMMddHHmmss") : condition.RaceID;

        }

        /// <summary>
        /// データ取得
        /// </summary>
        /// <param name="rnData">レース名データクラス</param>
        /// <param name="rhData">出走馬データクラス</param>
        /// <param name="odData">オッズデータクラス</param>
        /// <returns>取得処理の戻り値</returns>
        public int GetData(RaceNameDataClass rnData, RunHorseDataClass rhData, OddDataClass odData)
        {
            string recData;
            // These four collections are recreated on every call; the numbers are starting
            // capacities only.
            rnData.StKaisaiList     = new List<CMN.StKaisai_Ex>(3);
            rhData.StHorseList      = new List<RunHorseDataClass.StHorse>(18);
            rhData.WakuUmaban       = new Dictionary<string, string>(8);
            rhData.StKisyaList      = new List<RunHorseDataClass.StKisya>(18);

            int ret;
            
            try
            {
                ret = OpenSession(DataSpec, _reqseq, _condition);
                if (ret < 0)
                {
                    CloseSession();
                    return ret;
                }

                while ((ret = ReadLine(out recData)) > 0)
                {
                    if (recData.StartsWith("00R1"))
                    {
                        /// レース名情報
                        CMN.StRaceName rs = new CMN.StRaceName();
                        rs.SetData(recData);
                        rnData.StRace = rs;
                    }
                    else if (recData.StartsWith("00R2"))
                    {
                        /// 開催情報
                        CMN.StKaisai_Ex kais = new CMN.StKaisai_Ex();
                        kais.SetData(recData);
                        rnData.StKaisaiList.Add(kais);
                    }
                    else if (recData.StartsWith("00HN"))
                    {
                        /// 出走馬データ
                        RunHorseDataClass.StHorse hs = new RunHorseDataClass.StHorse();
                        hs.SetData(recData);

                        // Horses with a frame number below 1 are listed but left out of
                        // WakuUmaban, which maps each frame to a comma-separated list of its horse
                        // numbers; for example, key "1" holds "1,2" after horses 1 and 2.
                        string key = (hs.iWakuNo < 1) ? "" : hs.iWakuNo.ToString();
                        if (!string.IsNullOrEmpty(key))
                        {
                            if (rhData.WakuUmaban.ContainsKey(key))
                            {
                                rhData.WakuUmaban[key] += (string.IsNullOrEmpty(rhData.WakuUmaban[key])) ? hs.iHorseNo.ToString() : ("," + hs.iHorseNo.ToString());
                            }
                            else
                            {
                                rhData.WakuUmaban.Add(key, hs.iHorseNo.ToString());
                            }
                        }

                        rhData.StHorseList.Add(hs);
                    }
                    else if (recData.StartsWith("R2RH"))
                    {
                        /// オッズ部
                        byte[] is932 = Encoding.GetEncoding(932).GetBytes(recData);
                        CommonOddData.R5 odr = new CommonOddData.R5();
                        odr.SetData(is932);
                        odData.AllOddData = odr;
                    }
                    else if (recData.StartsWith("00RL"))
                    {
                        /// レース制限情報
                        CMN.StRaceLimit rl = new CMN.StRaceLimit();
                        rl.SetData(recData);
                        rnData.RaceLimit = rl;
                    }
                }
                // The flags below are computed after the session is closed, from the runners
                // collected above.
                CloseSession();

                // 馬名の作成
                for (int i = 0; i < rhData.StHorseList.Count; i++)
                {
                    // Flags are stored by position in StHorseList, which is the order the 00HN
                    // lines arrived in, not by horse number. HorseName is appended to and is not
                    // cleared here.
                    RunHorseDataClass.StHorse rs = rhData.StHorseList[i];
                    odData.HorseName.Add(rs.strHorseName);

                    // 取消（出走取消・競走除外）
                    if ((CMN.IjyoCD)rs.ijyoCD == CMN.IjyoCD.Torikesi ||
                        (CMN.IjyoCD)rs.ijyoCD == CMN.IjyoCD.KyosoJyogai ||
                        (CMN.IjyoCD)rs.ijyoCD == CMN.IjyoCD.HasoJyogai)
                    {
                        // A runner counts as cancelled for any of the three IjyoCD values
                        // Torikesi, KyosoJyogai and HasoJyogai; all other codes give false.
                        odData.canselHorse[i] = true;
                    }
                    else
                    {
                        odData.canselHorse[i] = false;
                    }

                    //予想印
                    if (rs.iYosouCD != 0)
                    {
                        // Any non-zero iYosouCD sets the mark flag.
                        odData.markHorse[i] = true;
                    }
                    else
                    {
                        odData.markHorse[i] = false;
                    }
                }

                //レース状況
                odData.raceState = rnData.StRace.strRaceState;
                odData.SetDataClass(null);

            }
            catch (Exception ex)
            {
                // An exception anywhere, including in the flag pass, gives -403 and skips
                // SetDataClass.
                ret = -403;
                CloseSession();
            }

            ret = (ret != -1) ? ret : 0;
            return ret;
        }

        /// <summary>
        /// DataSpec
        /// </summary>
        public override string DataSpec
        {
            get { return "R2AL"; }
        }
    }
}
