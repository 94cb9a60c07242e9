/*
 * Holds a server update date and an HTML item list for a past-race screen. SetDataClass does
 * nothing; the header is filled by StServerInfo.SetData and stored through the StServer setter.
 */
using Com.Solvaza.Common;
using Com.Solvaza.TorrelinInterface;
using System.Collections.Generic;

namespace Com.Solvaza.DataClass
{
    /// <summary>
    /// 過去レース画面で使用するデータクラス
    /// </summary>
    public class PastRaceDataClass:IBaseDataClass
    {
        /// <summary>
        /// StServerInfo is a struct, so StServer hands out copies; a parsed value must be assigned
        /// back through the setter.
        /// </summary>
        private StServerInfo StServerDate;
        private List<CMN.StHtml> htmlList;
        /// <summary>
        /// ヘッダー情報
        /// </summary>
        public StServerInfo StServer
        {
            get { return StServerDate; }
            set { StServerDate = value; }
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
        public struct StServerInfo
        {
            /// <summary>
            /// サーバ更新日付
            /// </summary>
            public string ServerDate;

            /// <summary>
            /// Skips field 0 and keeps field 1 as ServerDate. A line without a tab throws
            /// IndexOutOfRangeException.
            /// </summary>
            public void SetData(string value)
            {
                string[] fields = value.Split('\t');
                if (fields != null)
                {
                    int idx = 1;
                    ServerDate = fields[idx];
                }
            }
        }
    }
}
