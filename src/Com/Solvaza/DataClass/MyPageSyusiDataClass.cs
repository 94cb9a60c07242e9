/*
 * Parses tab-separated lines into graph data: a header with an update date and a four-character
 * year, plus four lists of points (daily and monthly, single year and total). Each point holds a
 * date label and nine numeric slots. SetDataClass does nothing; each struct's SetData is called
 * from outside and the result is stored through the matching property. The four list parsers share
 * one scheme: after field 0, each entry is a date field followed by up to nine pairs of slot index
 * and value, and a slot whose pair is absent stays 0.
 */
using Com.Solvaza.Common;
using Com.Solvaza.TorrelinInterface;
using System.Collections.Generic;

namespace Com.Solvaza.DataClass
{
    /// <summary>
    ///　自分の出走馬表で使用するデータクラス
    /// </summary>
    public class MyPageSyusiDataClass : IBaseDataClass
    {
        private List<CMN.StHtml> htmlList;
        /// <summary>
        /// These members are structs, so each property getter returns a copy. SetData must run on a
        /// local value that is then assigned back through the setter, or the parsed data is lost.
        /// </summary>
        private StHeder StHead;
        private StSyusiDailyList StDailyList;
        private StSyusiMonghlyList StMonthlyList;
        private StSyusiDailyListTotal StDailyListTotal;
        private StSyusiMonthlyListTotal StMonthlyListTotal;

        /// <summary>
        /// htmlリスト
        /// </summary>
        public List<CMN.StHtml> HtmlList
        {
            get { return htmlList; }
            set { htmlList = value; }
        }
        /// <summary>
        /// ヘッダー情報
        /// </summary>
        public StHeder StHeader
        {
            get { return StHead; }
            set { StHead = value; }
        }
        /// <summary>
        /// 出走数推移（日、単年）
        /// </summary>
        public StSyusiDailyList SyusiDailyList
        {
            get { return StDailyList; }
            set { StDailyList = value; }
        }
        /// <summary>
        /// 出走数推移（月、単年）
        /// </summary>
        public StSyusiMonghlyList SyusiMonthlyList
        {
            get { return StMonthlyList; }
            set { StMonthlyList = value; }
        }
        /// <summary>
        /// 出走数推移（日、合計）
        /// </summary>
        public StSyusiDailyListTotal SyusiDailyListTotal
        {
            get { return StDailyListTotal; }
            set { StDailyListTotal = value; }
        }
        /// <summary>
        /// 出走数推移（月、合計）
        /// </summary>
        public StSyusiMonthlyListTotal SyusiMonthlyListTotal
        {
            get { return StMonthlyListTotal; }
            set { StMonthlyListTotal = value; }
        }
        /// <summary>
        /// データクラスのインスタンスに値を代入
        /// </summary>
        /// <param name="Databuff">代入用データバッファー</param>
        public void SetDataClass(string Databuff)
        {
        }

        /// <summary>
        /// ヘッダー情報
        /// </summary>
        public struct StHeder
        {
            public string UpdateDate;
            
            /// <summary>
            /// 今年
            /// </summary>
            public string ThisYear;

            /// <summary>
            /// Reads field 1 as the update date and the first four characters of field 2 as the
            /// year. Fewer than three fields, or a field 2 shorter than four characters, throws.
            /// </summary>
            public void SetData(string value)
            {
                string[] fields = value.Split('\t');
                if (fields != null)
                {
                    int idx = 1;
                    UpdateDate = fields[idx];
                    idx++;
                    ThisYear = fields[idx].Substring(0, 4);
                }
            }
        }

        /// <summary>
        /// 出走数推移（日、単年）
        /// </summary>
        public struct StSyusiGraphDaily
        {
            public string Date;
            public double[] Syusi;
            /// <summary>
            /// Must run before Syusi is written. A new struct's Syusi is null; this allocates nine
            /// slots, all 0, and sets Date to empty.
            /// </summary>
            public void InitStruct()
            {
                Date = "";
                Syusi = new double[9];
            }
        }

        public struct StSyusiDailyList
        {
            public List<StSyusiGraphDaily> dailyList;
            /// <summary>
            /// Replaces dailyList with a new list on each call; 100 is only the initial capacity.
            /// </summary>
            public void SetData(string value)
            {
                string[] fields = value.Split('\t');
                if (fields != null)
                {
                    dailyList = new List<StSyusiGraphDaily>(100);
                    for (int idx = 1; idx < fields.Length; idx++)
                    {
                        StSyusiGraphDaily Cdat;
                        double dSyusi;
                        int ii;
                        Cdat = new StSyusiGraphDaily();
                        Cdat.InitStruct();
                        // Only a date field of exactly ten characters is used, keeping its last
                        // five characters (positions 5 to 9). Any other length leaves Date empty,
                        // but the field is still consumed as the entry's date.
                        if (fields[idx].Length == 10)
                        {
                            Cdat.Date = fields[idx].Substring(5, 5);
                        }
                        idx++;
                        // Slots are matched in ascending order. On a match the value is stored and
                        // idx moves past the pair; otherwise only jj advances and the same field
                        // is tested against the next slot. Example: after the date,
                        // "0","1.5","2","3","X" set Syusi[0]=1.5 and Syusi[2]=3, then "X" matches
                        // no slot and becomes the next entry's date.
                        for (int jj = 0; jj < 9 && idx < fields.Length; jj++)
                        {
                            // A non-numeric index field leaves ii at 0, so it can only match slot
                            // 0.
                            int.TryParse(fields[idx], out ii);
                            if (jj == ii)
                            {
                                idx++;
                                // The loop guard checks only that the index field exists, so every
                                // index must be followed by its value field. A value that fails to
                                // parse stores 0.
                                double.TryParse(fields[idx], out dSyusi);
                                Cdat.Syusi[jj] = dSyusi;
                                // idx is stepped back after the loop, and the outer loop's
                                // increment moves it onto the next entry's date.
                                idx++;
                            }
                        }
                        idx--;
                        dailyList.Add(Cdat);
                    }
                }
            }
        }

        /// <summary>
        /// 出走数推移（月、単年）
        /// </summary>
        public struct StSyusiGraphMonthly
        {
            public string Date;
            public double[] Syusi;
            public void InitStruct()
            {
                Date = "";
                Syusi = new double[9];
            }
        }

        public struct StSyusiMonghlyList
        {
            public List<StSyusiGraphMonthly> monthlyList;
            /// <summary>
            /// The monthly variant of the same scheme; 15 is only the initial capacity.
            /// </summary>
            public void SetData(string value)
            {
                string[] fields = value.Split('\t');
                if (fields != null)
                {
                    monthlyList = new List<StSyusiGraphMonthly>(15);
                    for (int idx = 1; idx < fields.Length; idx++)
                    {
                        StSyusiGraphMonthly Cdat;
                        double dSyusi;
                        int ii;
                        Cdat = new StSyusiGraphMonthly();
                        Cdat.InitStruct();
                        // Any date field of seven or more characters keeps positions 5 and 6 as
                        // the label; shorter fields leave Date empty.
                        if (fields[idx].Length >= 7)
                        {
                            Cdat.Date = fields[idx].Substring(5, 2);
                        }
                        idx++;
                        for (int jj = 0; jj < 9 && idx < fields.Length; jj++)
                        {
                            int.TryParse(fields[idx], out ii);
                            if (jj == ii)
                            {
                                idx++;
                                double.TryParse(fields[idx], out dSyusi);
                                Cdat.Syusi[jj] = dSyusi;
                                idx++;
                            }
                        }
                        // As in the daily parser, this step-back lets the loop's increment land on
                        // the first field the slot loop did not consume.
                        idx--;
                        monthlyList.Add(Cdat);
                    }
                    
                }
            }
        }

        /// <summary>
        /// 出走数推移（日、合計）
        /// </summary>
        public struct StSyusiGraphDailyTotal
        {
            public string Date;
            public double[] Syusi;
            public void InitStruct()
            {
                Date = "";
                Syusi = new double[9];
            }
        }

        public struct StSyusiDailyListTotal
        {
            public List<StSyusiGraphDailyTotal> dailyListTotal;
            /// <summary>
            /// Same parsing as StSyusiDailyList.SetData, including the ten-character date rule, but
            /// filling dailyListTotal.
            /// </summary>
            public void SetData(string value)
            {
                string[] fields = value.Split('\t');
                if (fields != null)
                {
                    dailyListTotal = new List<StSyusiGraphDailyTotal>(20);
                    for (int idx = 1; idx < fields.Length; idx++)
                    {
                        StSyusiGraphDailyTotal Cdat;
                        double dSyusi;
                        int ii;
                        Cdat = new StSyusiGraphDailyTotal();
                        Cdat.InitStruct();
                        if (fields[idx].Length == 10)
                        {
                            Cdat.Date = fields[idx].Substring(5, 5);
                        }
                        idx++;
                        for (int jj = 0; jj < 9 && idx < fields.Length; jj++)
                        {
                            int.TryParse(fields[idx], out ii);
                            if (jj == ii)
                            {
                                idx++;
                                double.TryParse(fields[idx], out dSyusi);
                                Cdat.Syusi[jj] = dSyusi;
                                idx++;
                            }
                        }
                        idx--;
                        dailyListTotal.Add(Cdat);
                    }
                }
            }
        }

        /// <summary>
        /// 出走馬表（月、合計）
        /// </summary>
        public struct StSyusiGraphMonthlyTotal
        {
            public string Date;
            public double[] Syusi;
            public void InitStruct()
            {
                Date = "";
                Syusi = new double[9];
            }
        }

        public struct StSyusiMonthlyListTotal
        {
            public List<StSyusiGraphMonthlyTotal> monthlyListTotal;
            /// <summary>
            /// Same parsing as StSyusiMonghlyList.SetData, filling monthlyListTotal; 100 is only an
            /// initial capacity.
            /// </summary>
            public void SetData(string value)
            {
                string[] fields = value.Split('\t');
                if (fields != null)
                {
                    monthlyListTotal = new List<StSyusiGraphMonthlyTotal>(100);
                    for (int idx = 1; idx < fields.Length; idx++)
                    {
                        StSyusiGraphMonthlyTotal Cdat;
                        double dSyusi;
                        int ii;
                        Cdat = new StSyusiGraphMonthlyTotal();
                        Cdat.InitStruct();
                        if (fields[idx].Length >= 7)
                        {
                            Cdat.Date = fields[idx].Substring(5, 2);
                        }
                        idx++;
                        for (int jj = 0; jj < 9 && idx < fields.Length; jj++)
                        {
                            int.TryParse(fields[idx], out ii);
                            if (jj == ii)
                            {
                                idx++;
                                double.TryParse(fields[idx], out dSyusi);
                                Cdat.Syusi[jj] = dSyusi;
                                idx++;
                            }
                        }
                        idx--;
                        monthlyListTotal.Add(Cdat);
                    }
                }
            }
        }

    }
}
