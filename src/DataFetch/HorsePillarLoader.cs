/*
 * Fetches the data for one horse-pillar page through the session methods inherited from
 * RaceDataGateway and spreads it over four caller-supplied data objects. The constructor fixes the
 * condition string and the request sequence. GetData opens a session with those and the R1AL spec,
 * reads lines until ReadLine returns zero or less, and sends each line to a parser chosen by its
 * four-character prefix. Lines with any other prefix are ignored. After the session closes, the
 * three data classes are finalised with SetDataClass.
 */
using Com.Solvaza.Common;
using Com.Solvaza.DataClass;
using Com.Solvaza.SearchCondition;
using System;
using System.Collections.Generic;
using System.Linq;


namespace DataFetch
{
    /// <summary>
    /// 馬柱検索エンジンクラス
    /// </summary>
    class HorsePillarLoader : RaceDataGateway
    {
        /// <summary>
        /// Condition text taken once from the search condition and passed unchanged as the third
        /// OpenSession argument.
        /// </summary>
        private string _condition;
        private string _reqseq;

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="condition">取得条件</param>
        public HorsePillarLoader(HorsePillarSearchCondition condition)
        {
            _condition = condition.getCondition();

            /// jv_dataの接続要求
            _reqseq = (String.IsNullOrEmpty(condition.RaceID)) ? DateTime.Now.ToString("yyyyMMddHHmmss") : condition.RaceID;
            // PageIndex is appended as text, so the same race read for pages 1 and 2 gives two
            // different sequences, the race ID followed by 1 and then by 2. Without a race ID, the
            // base is the current time to the second.
            _reqseq += condition.PageIndex;
        }

        /// <summary>
        /// データ取得
        /// </summary>
        /// <param name="nvData">グローバルナビゲーションデータクラス</param>
        /// <param name="rnData">レース名データクラス</param>
        /// <param name="rhData">出走馬データクラス</param>
        /// <param name="hpData">馬柱データクラス</param>
        /// <returns>取得処理の戻り値</returns>
        public int GetData(GlobalNaviDataClass nvData, RaceNameDataClass rnData, RunHorseDataClass rhData, HorsePillarDataClass hpData)
        {
            string recData;
            int ret;

            try
            {
                // The output collections are replaced on every call, so a reused data object holds
                // only this read. The numbers are starting capacities, not limits.
                rnData.StKaisaiList = new List<CMN.StKaisai_Ex>(3);
                rhData.StHorseList = new List<RunHorseDataClass.StHorse>(18);
                rhData.WakuUmaban = new Dictionary<string, string>(8);
                rhData.StKisyaList = new List<RunHorseDataClass.StKisya>();
                hpData.StHorseList = new List<HorsePillarDataClass.StHorse>(18);

                ret = OpenSession(DataSpec, _reqseq, _condition);
                // A negative open result is returned as is, so a -1 here is not mapped to 0 the
                // way it is at the end of the method.
                if (ret < 0)
                {
                    CloseSession();
                    return ret;
                }

                // Single-record kinds (00RN, 00R1, 00R3, 00RL) overwrite their property, so the
                // last such line wins; 00R2, 00HN, 00YS and R1RH lines append.
                while ((ret = ReadLine(out recData)) > 0)
                {
                    if (recData.StartsWith("00RN"))
                    {
                        /// ヘッダ部
                        GlobalNaviDataClass.StHeder hdrs = new GlobalNaviDataClass.StHeder();
                        hdrs.SetData(recData);
                        nvData.StHeader = hdrs;
                    }
                    else if (recData.StartsWith("00R1"))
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
                    else if (recData.StartsWith("00R3"))
                    {
                        /// 特記事項情報
                        CMN.StSpecial_Ex sp = new CMN.StSpecial_Ex();
                        sp.SetData(recData);
                        rhData.StSpecial = sp;
                    }
                    else if (recData.StartsWith("00HN"))
                    {
                        /// 出走馬データ
                        RunHorseDataClass.StHorse hs = new RunHorseDataClass.StHorse();
                        hs.SetData(recData);

                        // Frame numbers below 1 give an empty key, so such horses enter
                        // StHorseList but not WakuUmaban.
                        string key = (hs.iWakuNo < 1) ? "" : hs.iWakuNo.ToString();
                        if (!string.IsNullOrEmpty(key))
                        {
                            // WakuUmaban maps a frame number to its horse numbers as a
                            // comma-separated string in arrival order; for example, horses 3 then
                            // 4 in frame 2 leave key "2" holding "3,4".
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
                    else if (recData.StartsWith("00YS"))
                    {
                        /// 出走馬騎手名情報
                        RunHorseDataClass.StKisya kis = new RunHorseDataClass.StKisya();
                        kis.SetData(recData);
                        rhData.StKisyaList.Add(kis);
                    }
                    else if (recData.StartsWith("R1RH"))
                    {
                        /// 馬柱データ
                        if (hpData.StHorseList.Count < 18)
                        {
                            // Only the first 18 R1RH lines are kept; any later ones are read and
                            // dropped.
                            HorsePillarDataClass.StHorse hps = new HorsePillarDataClass.StHorse();
                            hps.SetData(recData);
                            hpData.StHorseList.Add(hps);
                        }
                    }
                    else if (recData.StartsWith("00RL"))
                    {
                        /// レース制限情報
                        CMN.StRaceLimit rl = new CMN.StRaceLimit();
                        rl.SetData(recData);
                        rnData.RaceLimit = rl;
                    }
                }
                // The session is closed before SetDataClass, and SetDataClass runs only on this
                // success path; after an exception the data objects stay as filled so far.
                CloseSession();

                rnData.SetDataClass("");
                rhData.SetDataClass("");
                hpData.SetDataClass("");
            }
            catch (Exception ex)
            {
                // Any exception, whether from a parser or from the session calls, becomes -403
                // once the session is closed.
                ret = -403;
                CloseSession();
            }

            // A final read result of -1 is reported as 0; 0, other negative read results and -403
            // pass through unchanged.
            ret = (ret != -1) ? ret : 0;
            return ret;
        }

        /// <summary>
        /// DataSpec
        /// </summary>
        public override string DataSpec
        {
            // Passed as the first OpenSession argument.
            get { return "R1AL"; }
        }
    }
}
