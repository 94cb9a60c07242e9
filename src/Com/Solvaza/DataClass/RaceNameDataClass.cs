/*
 * Carries a CMN.StRaceName value, a CMN.StRaceLimit value and a list of CMN.StKaisai_Ex entries,
 * all set and read through properties without processing. SetDataClass does nothing.
 */
using Com.Solvaza.Common;
using Com.Solvaza.TorrelinInterface;
using System.Collections.Generic;

namespace Com.Solvaza.DataClass
{
    /// <summary>
    /// 馬柱画面で使用するデータクラス
    /// </summary>
    public class RaceNameDataClass : IBaseDataClass
    {
        /// <summary>
        /// これまでのレース
        /// </summary>
        private CMN.StRaceName mStRace;

        /// <summary>
        /// 予想対象のレース
        /// </summary>
        private CMN.StRaceLimit mRaceLimit;

        /// <summary>
        /// 開催地情報
        /// </summary>
        private List<CMN.StKaisai_Ex> mStKaisaiList;

        /// <summary>
        /// これまでのレース情報
        /// </summary>
        public CMN.StRaceName StRace
        {
            get { return mStRace; }
            set { mStRace = value; }
        }

        /// <summary>
        /// 予想対象のレース情報
        /// </summary>
        public CMN.StRaceLimit RaceLimit
        {
            get { return mRaceLimit; }
            set { mRaceLimit = value; }
        }

        /// <summary>
        /// 開催地情報リスト
        /// </summary>
        public List<CMN.StKaisai_Ex> StKaisaiList
        {
            // Returns the stored list itself, so changes made through the returned reference are
            // seen by every holder; it is null until set.
            get { return mStKaisaiList; }
            set { mStKaisaiList = value; }
        }

        #region IBaseDataClass メンバ

        /// <summary>
        /// データクラスのインスタンスに値を代入する
        /// </summary>
        /// <param name="Databuff"></param>
        public void SetDataClass(string Databuff)
        {

        }

        #endregion
    }
}
