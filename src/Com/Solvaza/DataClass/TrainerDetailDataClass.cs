/*
 * Holds the header and the CMN.StHtml list of a trainer detail page. StHeder.SetData reads one
 * tab-separated line by position. Field 0 is skipped, and fields 1 to 5 become the update date,
 * name, kana reading, birth date and affiliation, all stored as text without conversion.
 */
using System;
using System.Collections.Generic;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.Common;
using StHtml = Com.Solvaza.Common.CMN.StHtml;

namespace Com.Solvaza.DataClass
{
    public class TrainerDetailDataClass : IBaseDataClass
    {
        #region 変数

        private StHeder _StHeader;

        private List<StHtml> _HtmlList;

        #endregion

        /// <summary>
        /// ヘッダー情報
        /// </summary>
        public StHeder StHeader
        {
            // Because the header is a struct, this returns a copy. Run SetData on a variable and
            // assign it back through the setter.
            get { return _StHeader; }
            set { _StHeader = value; }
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
        /// <param name="Databuff"></param>
        public void SetDataClass(string Databuff)
        {
        }

        /// <summary>
        /// ページ情報を格納するヘッダー
        /// </summary>
        public struct StHeder
        {
            public String UpdateDate;   //更新日(YYYY年 MM月 DD日 HH時MM分時点)

            public String TrainerName;  //調教師名前

            public String TrainerKana;  //調教師名カナ

            public String Birthday;     //調教師生年月日(和暦)

            public String Syozoku;      //調教師所属

            public void SetData(string value)
            {
                String[] strArrayData = value.Split('\t');

                if (strArrayData != null)
                {
                    // Needs at least six fields. A shorter line throws IndexOutOfRangeException
                    // after the earlier fields are already set, and any extra fields are ignored.
                    int i = 1;

                    //更新日
                    UpdateDate = strArrayData[i];

                    i++;

                    //調教師名
                    TrainerName = strArrayData[i];

                    i++;

                    //調教師名カナ                                           
                    TrainerKana = strArrayData[i];

                    i++;

                    //調教師生年月日
                    Birthday = strArrayData[i];

                    i++;

                    //調教師所属
                    Syozoku = strArrayData[i];

                }
            }
        }
    }
}
