/*
 * Records one bet selection: the bet type, method and placement kind from the ClassConst enums,
 * plus an array of string lists for the horse groups. The constructor stores each argument as
 * given and the get-only properties return them, with no checks. Null arrays and none values
 * therefore pass through unchanged.
 */
using System.Collections.Generic;
using Com.Solvaza.Common;

namespace Com.Solvaza.Common
{
    /// <summary>
    /// 買い目情報
    /// </summary>
    public class CommonKaimeData
    {
        #region State

        /// <summary>識別名</summary>
        private ClassConst.SikibetuType _sikibetu;

        /// <summary>方式</summary>
        private ClassConst.HousikiType _housiki;

        /// <summary>乗せ</summary>
        private ClassConst.NagasiType _nagasi;

        /// <summary>馬組</summary>
        private List<string>[] _umakumi;

        #endregion

        #region Property

        /// <summary>識別名</summary>
        public ClassConst.SikibetuType Sikibetu
        {
            get { return _sikibetu; }
        }

        /// <summary>方式</summary>
        public ClassConst.HousikiType Housiki
        {
            get { return _housiki; }
        }

        /// <summary>乗せ</summary>
        public ClassConst.NagasiType Nagasi
        {
            get { return _nagasi; }
        }

        /// <summary>馬組</summary>
        public List<string>[] Umakumi
        {
            // Returns the same array reference the constructor received, not a copy, so changes to
            // the array or its lists are seen by every holder.
            get { return _umakumi; }
        }

        #endregion

        #region Public Method

        /// <summary>コンストラクタ</summary>
        public CommonKaimeData(ClassConst.SikibetuType sikibetu,
                                ClassConst.HousikiType housiki,
                                ClassConst.NagasiType nagasi,
                                List<string>[] umakumi)
        {
            this._sikibetu = sikibetu;
            this._housiki = housiki;
            this._nagasi = nagasi;
            this._umakumi = umakumi;
        }

        #endregion
    }
}
