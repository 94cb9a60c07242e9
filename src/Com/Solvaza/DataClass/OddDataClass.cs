/*
 * Holds one CommonOddData.R5 odds record, a horse-name list, per-horse cancel and marker flags,
 * and a race-state string, all read and replaced through properties. The constructor creates
 * everything except the state string. SetDataClass ignores its argument and only adjusts the odds
 * record.
 */
using Com.Solvaza.Common;
using Com.Solvaza.TorrelinInterface;
using System.Collections.Generic;

namespace Com.Solvaza.DataClass
{
    /// <summary>
    /// オッズ画面で使用するデータクラス
    /// </summary>
    public class OddDataClass : IBaseDataClass
    {
        CommonOddData.R5 stAllOddData;

        /// <summary>
        /// オッズ情報
        /// </summary>
        public CommonOddData.R5 AllOddData
        {
            get { return stAllOddData; }
            set { stAllOddData = value; }
        }

        List<string> HorseNameList;

        /// <summary>
        /// The constructor creates both flag arrays with 18 entries; the setters accept arrays of
        /// any length.
        /// </summary>
        bool[] boolTorikeshi;

        bool[] boolMarker;

        string strRaceState;

        /// <summary>
        /// 馬名リスト
        /// </summary>
        public List<string> HorseName
        {
            get { return HorseNameList; }
            set { HorseNameList = value; }
        }
        /// <summary>
        /// 取消馬
        /// </summary>
        public bool[] canselHorse
        {
            get { return boolTorikeshi; }
            set { boolTorikeshi = value; }
        }
        /// <summary>
        /// マーカー対象
        /// </summary>
        public bool[] markHorse
        {
            get { return boolMarker; }
            set { boolMarker = value; }
        }
        /// <summary>
        /// レース状態
        /// </summary>
        public string raceState
        {
            get { return strRaceState; }
            set { strRaceState = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OddDataClass()
        {
            HorseNameList = new List<string>();
            stAllOddData = new CommonOddData.R5();
            boolTorikeshi = new bool[18];
            boolMarker = new bool[18];
        }

        /// <summary>
        /// IBaseDataClassのメソッド（使用しない）
        /// </summary>
        /// <param name="dataString"></param>
        public void SetDataClass(string dataString)
        {
            // When TorokuTosu is non-empty, it is copied into SyussoTosu. An empty or null value
            // leaves SyussoTosu unchanged.
            if (!string.IsNullOrEmpty(stAllOddData.TorokuTosu))
            {
                stAllOddData.SyussoTosu = stAllOddData.TorokuTosu;
            }
        }
    }

}
