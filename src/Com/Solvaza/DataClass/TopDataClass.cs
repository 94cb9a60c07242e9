/*
 * Holds the data behind the top page: a header struct, a CMN.StRaceLimit value for the detail
 * buttons, a flag for whether the detail page can be opened, and a CMN.StHtml list.
 * StHeder.SetData reads one tab-separated line in a fixed order: field 1 is the update date, 2 the
 * limit date, 3 the selected date, and 4 a code mapped to KaisaiType. Every remaining field goes
 * into KaisaiList.
 */
using System;
using System.Collections.Generic;
using Com.Solvaza.TorrelinInterface;
using StHtml = Com.Solvaza.Common.CMN.StHtml;
using StRaceLimit = Com.Solvaza.Common.CMN.StRaceLimit;
using Com.Solvaza.Common;

namespace Com.Solvaza.DataClass
{
    public class TopDataClass:IBaseDataClass
    {
        #region 変数

        //headerInfo
        private StHeder _StHeder;

        //========================================
        //Information for the buttons that go to detail page.
        private StRaceLimit _RaceLimit;

        //is the button for going to show detail is available?
        private Boolean _CanGoNextPage;
        //----------------------------------------
        
        private List<StHtml> _HtmlList;

        #endregion

        /// <summary>
        /// ヘッダー情報
        /// </summary>
        public StHeder StHeader
        {
            // StHeder is a struct, so this getter returns a copy. Call SetData on a local variable
            // and then assign it back through the setter, or the stored header does not change.
            get { return _StHeder; }
            set { _StHeder = value; }
        }

        /// <summary>
        /// レース情報とかをやり取りするたのクラス
        /// </summary>
        public StRaceLimit RaceLimit
        {
            get { return _RaceLimit; }
            set { _RaceLimit = value; }
        }

        /// <summary>
        /// Html簡易情報
        /// </summary>
        public List<StHtml> HtmlList
        {
            get { return _HtmlList; }
            set { _HtmlList = value; }
        }

        /// <summary>
        /// データ展開メソッド
        /// </summary>
        /// <param name="dataString"></param>
        public void SetDataClass(string dataString)
        {
        }

        /// <summary>
        /// 「詳細情報」ボタンをタップしたら詳細ページが見れるか、見れないか。
        /// </summary>
        public Boolean CanGoNextPage
        {
            get { return _CanGoNextPage; }
            set { _CanGoNextPage = value; }
        }

        /// <summary>
        /// SetData maps the codes "0" to "4" onto these members by name, so a new member also needs
        /// a new case there.
        /// </summary>
        public enum KaisaiType
        {
            Tokubetu,
            Soutei,
            Syusso,
            Syutuba,
            Odds
        }

        /// <summary>
        /// トップページのメニューの種別
        /// </summary>
        public enum DetailType
        {
            TopTopics,
            TopTokubetu,
            TopCheckHorse,
            TopUpdate,
            TopChange,
            TopPayOut,
            TopRecent
        }

        /// <summary>
        /// ページ情報を保持するクラス
        /// </summary>
        public struct StHeder
        {
            /// <summary>
            /// 最終更新日
            /// </summary>
            public String UpdateDate;

            public String LimitDate; //制限される日

            public String SelectedDate; //選択された日

            public KaisaiType KaisaiType; //開催データの種類

            public List<string> KaisaiList; //下地昼のレース日群

            public void SetData(string value)
            {
                String[] strArrayData = value.Split('\t');

                if (strArrayData != null)
                {
                    // Requires at least five fields. Index 0 is ignored, and a shorter line throws
                    // IndexOutOfRangeException.
                    int i = 1;

                    this.UpdateDate = strArrayData[i];

                    i++;

                    this.LimitDate = strArrayData[i];

                    i++;

                    this.SelectedDate = strArrayData[i];

                    i++;

                    switch (strArrayData[i])
                    {
                        // A code outside "0" to "4" matches no case and leaves KaisaiType as it
                        // was. On a fresh struct that value is Tokubetu, the enum's zero value.
                        case "0":
                            this.KaisaiType = Com.Solvaza.DataClass.TopDataClass.KaisaiType.Tokubetu;
                            break;
                        case "1":
                            this.KaisaiType = Com.Solvaza.DataClass.TopDataClass.KaisaiType.Soutei;
                            break;
                        case "2":
                            this.KaisaiType = Com.Solvaza.DataClass.TopDataClass.KaisaiType.Syusso;
                            break;
                        case "3":
                            this.KaisaiType = Com.Solvaza.DataClass.TopDataClass.KaisaiType.Syutuba;
                            break;
                        case "4":
                            this.KaisaiType = Com.Solvaza.DataClass.TopDataClass.KaisaiType.Odds;
                            break;
                    }

                    i++;

                    if (KaisaiList == null)
                    {
                        // A capacity of 10 is only a starting size, and the list grows past it.
                        // After the first call the same list is cleared and reused, and any
                        // earlier copies of the struct share it.
                        KaisaiList = new List<string>(10);
                    }

                    KaisaiList.Clear();

                    // Everything from field 5 onward is stored as-is, so a trailing tab adds an
                    // empty string entry.
                    for (; i < strArrayData.Length; i++)
                    {
                        KaisaiList.Add(strArrayData[i]);
                    }
                }

            }
        }
    }
}
