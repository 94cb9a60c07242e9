/*
 * Holds the header and an HTML item list for a jockey detail screen. SetDataClass does nothing, so
 * values arrive through the StHeader and HtmlList setters. StHeder.SetData fills the header from
 * one tab-separated line.
 */
using Com.Solvaza.Common;
using Com.Solvaza.TorrelinInterface;
using System.Collections.Generic;

namespace Com.Solvaza.DataClass
{
    /// <summary>
    /// 騎手詳細画面で使用するデータクラス
    /// </summary>
    public class JockeyDetailDataClass:IBaseDataClass
    {
        /// <summary>
        /// StHeder is a struct, so StHeader returns a copy. Call SetData on a local value and
        /// assign it back through the setter, or the parsed header is lost.
        /// </summary>
        private StHeder StHead;
        private List<CMN.StHtml> htmlList;
        /// <summary>
        /// ヘッダー情報
        /// </summary>
        public StHeder StHeader
        {
            get { return StHead; }
            set { StHead = value; }
        }
        /// <summary>
        /// htmlリスト
        /// </summary>
        public List<CMN.StHtml> HtmlList
        {
            get { return htmlList; }
            set { htmlList = value; }
        }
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
        /// ヘッダー情報
        /// </summary>
        public struct StHeder
        {
            /// <summary>
            /// 更新日付
            /// </summary>
            public string UpdateDate;
            /// <summary>
            /// 騎手名
            /// </summary>
            public string JockeyName;
            /// <summary>
            /// 騎手名(カナ)
            /// </summary>
            public string JockeyKana;
            /// <summary>
            /// 誕生日
            /// </summary>
            public string Birthday;
            /// <summary>
            /// 所属
            /// </summary>
            public string Syozoku;
            /// <summary>
            /// 調教師ID
            /// </summary>
            public string TrainerId;
            /// <summary>
            /// 調教師名(カナ)
            /// </summary>
            public string TrainerKana;

            /// <summary>
            /// Skips field 0 and reads fields 1 to 5 in order, leaving TrainerId and TrainerKana
            /// untouched. A line with fewer than six fields throws IndexOutOfRangeException.
            /// </summary>
            public void SetData(string value)
            {
                string[] fields = value.Split('\t');
                if (fields != null)
                {
                    int idx = 1;
                    UpdateDate = fields[idx];
                    idx++;
                    JockeyName = fields[idx];
                    idx++;
                    JockeyKana = fields[idx];
                    idx++;
                    Birthday = fields[idx];
                    idx++;
                    // The affiliation is wrapped in full-width brackets only when non-empty, e.g.
                    // "X" becomes "［X］". An empty field leaves Syozoku as it was.
                    if (fields[idx].Length > 0)
                    {
                        Syozoku = "［" + fields[idx] + "］";
                    }
                }
            }

        }
    }
}
