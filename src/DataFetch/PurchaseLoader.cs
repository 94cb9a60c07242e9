/*
 * Loads what the purchase screen needs for one race: race name and meeting records go into a
 * RaceNameDataClass, and runners, odds and per-horse states go into a PurchaseDataClass. GetData
 * opens a session with the R8AL spec and handles each line by prefix as it arrives. The runner
 * count and per-horse slots are updated on every 00HN line rather than after the loop.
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
    /// 購入情報検索エンジンクラス
    /// </summary>
    class PurchaseLoader : RaceDataGateway
    {
        private string _condition;
        private string _reqseq;

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="condition">検索条件</param>
        public PurchaseLoader(PurchaseSearchCondition condition)
        {
            _condition = condition.getCondition();

            /// jv_dataの接続要求
            _reqseq = (String.IsNullOrEmpty(condition.RaceID)) ? System.DateTime.Now.ToString("yyyyMMddHHmmss") : condition.RaceID;
        }

        /// <summary>
        /// データ取得
        /// </summary>
        /// <param name="data">購入情報データクラス</param>
        /// <param name="rnData">レース名データクラス</param>
        /// <returns>取得処理の戻り値</returns>
        public int GetData(PurchaseDataClass data, RaceNameDataClass rnData)
        {
            string recData;
            // Only StKaisaiList is recreated. data.RunHorseData.StHorseList is appended to, so it
            // must already exist, and it is not cleared here.
            rnData.StKaisaiList = new List<CMN.StKaisai_Ex>(3);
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
                        /// レースID
                        CMN.StRaceName ras = new CMN.StRaceName();
                        ras.SetData(recData);
                        rnData.StRace = ras;
                        // Race ID and date are copied from the parsed race name, so a later 00R1
                        // line would overwrite them.
                        data.RaceId       = ras.strRaceId;
                        data.KaisaiDate   = ras.strRaceDate;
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
                        // Tosu is set to the list count after each add, so after the last runner
                        // it equals the number of 00HN lines received.
                        data.RunHorseData.StHorseList.Add(hs);

                        //頭数の設定
                        data.Tosu = data.RunHorseData.StHorseList.Count;

                        //取消状態
                        if ((CMN.IjyoCD)hs.ijyoCD == CMN.IjyoCD.Torikesi ||
                        (CMN.IjyoCD)hs.ijyoCD == CMN.IjyoCD.KyosoJyogai ||
                        (CMN.IjyoCD)hs.ijyoCD == CMN.IjyoCD.HasoJyogai)
                        {
                            // Torikeshi and UserMark are indexed by horse number minus one, so
                            // horse 1 uses slot 0. The cancel flag is true for Torikesi,
                            // KyosoJyogai or HasoJyogai.
                            data.Torikeshi[hs.iHorseNo - 1] = true;
                        }
                        else
                        {
                            data.Torikeshi[hs.iHorseNo - 1] = false;
                        }

                        //自身の印保持

                        data.UserMark[hs.iHorseNo - 1] = hs.iYosouCD;
                    }
                    else if (recData.StartsWith("R2RH"))
                    {
                        /// オッズ部
                        byte[] is932 = Encoding.GetEncoding(932).GetBytes(recData);
                        // The odds line is re-encoded as code page 932 bytes because R5.SetData
                        // parses bytes; only the last R2RH line is kept.
                        CommonOddData.R5 odr = new CommonOddData.R5();
                        odr.SetData(is932);
                        data.OddData = odr;
                    }
                    else if (recData.StartsWith("00RL"))
                    {
                        /// レース制限情報
                        CMN.StRaceLimit rl = new CMN.StRaceLimit();
                        rl.SetData(recData);
                        rnData.RaceLimit = rl;
                    }
                }
                CloseSession();

            }
            catch (Exception ex)
            {
                // Exceptions give -403, and the final mapping turns only -1 into 0.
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
            get { return "R8AL"; }
        }
    }
}
