using Com.Solvaza.Common;
using Com.Solvaza.TorrelinInterface;
using System.Collections.Generic;

namespace Com.Solvaza.DataClass
{
    /// <summary>
    /// 印刷画面で使用するデータクラス
    /// </summary>
    public class PrintDataClass : IBaseDataClass
    {
        #region IBaseDataClass メンバ
        /// <summary>
        /// IBaseDataClassのメソッド（使用しない）
        /// </summary>
        /// <param name="Databuff"></param>
        public void SetDataClass(string Databuff)
        {
            
        }
        #endregion

        /// <summary>
        /// Both lists are created empty by the constructor, so they start non-null.
        /// </summary>
        private List<StKaisaiDate> KaisaiDateList;
        private List<StPrintRaceInfo> PrintRaceInfoList;
        private CMN.StRaceLimit raceLimit;

        #region プロパティ
        /// <summary>
        /// 開催日付情報リスト
        /// </summary>
        public List<StKaisaiDate> StKaisaiDateList
        {
            get { return KaisaiDateList; }
            set { KaisaiDateList = value; }
        }

        /// <summary>
        /// プリント対象レース情報リスト
        /// </summary>
        public List<StPrintRaceInfo> StPrintRaceInfoList
        {
            get { return PrintRaceInfoList; }
            set { PrintRaceInfoList = value; }
        }

        /// <summary>
        /// レース情報リスト
        /// </summary>
        public CMN.StRaceLimit RaceLimit
        {
            get { return raceLimit; }
            set { raceLimit = value; }
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PrintDataClass()
        {
            KaisaiDateList = new List<StKaisaiDate>();
            PrintRaceInfoList = new List<StPrintRaceInfo>();
        }
        #endregion

        #region 開催日付
        /// <summary>
        /// １開催のデータ
        /// </summary>
        public struct StKaisaiDate
        {
            public string strKaisaiDate;
            public string strKaisaiKai;
            public string strKaisaiDay;
            public string strPlace;

            /// <summary>
            /// Field 0 is skipped. Fields are read in groups of four: date, kai, day, place. Each
            /// group overwrites the one before it, so only the last complete group remains. With
            /// fewer than four fields after field 0, every member stays unchanged.
            /// </summary>
            public void SetData(string value)
            {
                string[] fields = value.Split('\t');
                if (fields != null)
                {
                    for (int idx = 1; idx+3 < fields.Length; idx++)
                    {
                        strKaisaiDate = fields[idx];
                        idx++;
                        strKaisaiKai = fields[idx];
                        idx++;
                        strKaisaiDay = fields[idx];
                        idx++;
                        strPlace = fields[idx];
                    }
                }
            }
        }
        #endregion

        #region プリント対象レース

        /// <summary>
        /// プリント対象になっているレース
        /// </summary>
        public struct StPrintRaceInfo
        {
            /// <summary>
            /// レース開催地情報配列
            /// </summary>
            public List<string> strRaceIDList;
            /// <summary>
            /// レース名配列
            /// </summary>
            public List<string> strRaceNameList;

            /// <summary>
            /// Field 0 is skipped. Fields are read as pairs of race ID and race name, so the two
            /// lists always stay the same length. The guard "idx + 1 &lt; Length" requires both
            /// fields of a pair to be present before that pair is read.
            /// </summary>
            public void SetData(string value)
            {
                string[] fields = value.Split('\t');
                if (fields != null)
                {
                    strRaceIDList = new List<string>();
                    strRaceNameList = new List<string>();
                    for (int idx = 1; idx+1 < fields.Length; idx++)
                    {
                        strRaceIDList.Add(fields[idx]);
                        idx++;
                        strRaceNameList.Add(fields[idx]);
                    }
                }
            }
        }
        #endregion
    }
}
