/*
 * Reads the print-top data into a PrintDataClass through one session opened with the R9AL spec.
 * R9D1 lines append meeting dates, R9D2 lines append race entries, and the last 00RL line becomes
 * the race limit. Other lines are skipped.
 */
using Com.Solvaza.Common;
using Com.Solvaza.DataClass;
using Com.Solvaza.SearchCondition;
using System;

namespace DataFetch
{
    /// <summary>
    /// 印刷TOP検索エンジンクラス
    /// </summary>
    class PrintLoader : RaceDataGateway
    {
        private string _condition;
        private string _reqseq;                     // キー

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="condition">検索条件</param>
        public PrintLoader(PrintSearchCondition condition)
        {
            _condition = condition.getCondition();

            /// jv_dataの接続要求
            _reqseq = System.DateTime.Now.ToString("yyyyMMdd");
        }

        /// <summary>
        /// データ取得
        /// </summary>
        public int GetData(PrintDataClass data)
        {
            string recData;
            int ret;
            try
            {
                // The sequence is only today's date, so every call on one day opens with the same
                // value.
                ret = OpenSession(DataSpec, _reqseq, _condition);
                if (ret < 0)
                {
                    CloseSession();
                    return ret;
                }

                while ((ret = ReadLine(out recData)) > 0)
                {
                    if (recData.StartsWith("R9D1"))
                    {
                        /// 開催日リスト
                        PrintDataClass.StKaisaiDate kds = new PrintDataClass.StKaisaiDate();
                        kds.SetData(recData);
                        // StKaisaiDateList and StPrintRaceInfoList are not created here. They must
                        // exist beforehand, and a reused data object keeps growing across calls.
                        data.StKaisaiDateList.Add(kds);
                    }
                    else if (recData.StartsWith("R9D2"))
                    {
                        /// 印刷用レース情報
                        PrintDataClass.StPrintRaceInfo ris = new PrintDataClass.StPrintRaceInfo();
                        ris.SetData(recData);
                        data.StPrintRaceInfoList.Add(ris);
                    }
                    else if (recData.StartsWith("00RL"))
                    {
                        /// レース制限情報
                        CMN.StRaceLimit rl = new CMN.StRaceLimit();
                        rl.SetData(recData);
                        data.RaceLimit = rl;
                    }

                }
                CloseSession();
            }
            catch (Exception ex)
            {
                // Any exception, for instance from Add on a list that was never created, gives
                // -403 after the session is closed.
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
            get { return "R9AL"; }
        }
    }
}
