/*
 * Bundles the data for one race on a purchase screen: identifiers, status and horse count, an odds
 * record, race-name and running-horse data objects, 18-slot marker and cancellation arrays, and a
 * list of CommonKaimeData entries. Nothing here parses input; SetDataClass is empty, and all
 * values come through the properties.
 */
using Com.Solvaza.Common;
using Com.Solvaza.TorrelinInterface;
using System.Collections.Generic;

namespace Com.Solvaza.DataClass
{
    public class PurchaseDataClass : IBaseDataClass
    {
        private string raceId;
        private string ymd;
        private int raceStatus;
        private int tosu;
        private CommonOddData.R5 oddData;
        /// <summary>
        /// Both data objects are created with the instance, so RaceNameData and RunHorseData are
        /// non-null until a setter replaces them.
        /// </summary>
        private RaceNameDataClass raceNameData = new RaceNameDataClass();
        private RunHorseDataClass runHorseData = new RunHorseDataClass();
        /// <summary>
        /// The marker and cancellation arrays start with 18 entries of 0 or false; their setters
        /// accept arrays of any length.
        /// </summary>
        private int[] intUserMark = new int[18];
        private bool[] torikeshi = new bool[18];
        /// <summary>
        /// Stays null until the Kaime setter assigns a list.
        /// </summary>
        private List<CommonKaimeData> kaime;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PurchaseDataClass()
        {
            // Gives the running-horse data an empty list with room for 18 entries; the capacity
            // does not limit how many horses can be added.
            runHorseData.StHorseList = new List<RunHorseDataClass.StHorse>(18);
        }

        /// <summary>
        /// レースID
        /// </summary>
        public string RaceId
        {
            get { return raceId; }
            set { raceId = value; }
        }


        /// <summary>
        /// 開催日
        /// </summary>
        public string KaisaiDate
        {
            get { return ymd; }
            set { ymd = value; }
        }


        /// <summary>
        /// レース名情報クラス
        /// </summary>
        public RaceNameDataClass RaceNameData
        {
            get { return raceNameData; }
            set { raceNameData = value; }
        }


        /// <summary>
        /// 出走馬情報クラス
        /// </summary>
        public RunHorseDataClass RunHorseData
        {
            get { return runHorseData; }
            set { runHorseData = value; }
        }


        /// <summary>
        /// オッズ情報クラス
        /// </summary>
        public CommonOddData.R5 OddData
        {
            get { return oddData; }
            set { oddData = value; }
        }


        /// <summary>
        /// レース状態
        /// </summary>
        public int RaceStatus
        {
            get { return raceStatus; }
            set { raceStatus = value; }
        }


        /// <summary>
        /// 出走馬の頭数
        /// </summary>
        public int Tosu
        {
            get { return tosu; }
            set { tosu = value; }
        }


        /// <summary>
        /// マーカーのみ対象
        /// </summary>
        public int[] UserMark
        {
            get { return intUserMark; }
            set { intUserMark = value; }
        }


        /// <summary>
        /// 地方取消対象
        /// </summary>
        public bool[] Torikeshi
        {
            get { return this.torikeshi; }
            set { this.torikeshi = value; }
        }

        /// <summary>
        /// 買い目リスト
        /// </summary>
        public List<CommonKaimeData> Kaime
        {
            get { return kaime; }
            set { kaime = value; }
        }

        #region IBaseDataClass メンバ

        /// <summary>
        /// IBaseDataClassのメソッド
        /// </summary>
        /// <param name="Databuff">データバッファ</param>
        public void SetDataClass(string Databuff)
        {

        }

        #endregion
    }
}
