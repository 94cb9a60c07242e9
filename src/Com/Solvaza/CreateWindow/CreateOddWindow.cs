/*
 * Builds the odds screen, which spans four windows: global navigation, race name, running horses
 * and odds. GetData loads race-name, runner and odds data through one loader on a worker thread,
 * while CreateWindows creates all four windows on the calling thread. DispWindow joins before it
 * uses any of this data. On success the fetch records the odds display type and the race ID in
 * shared CMN state, and the display step fills every window and asks the control to dispose of
 * windows using a flag pattern.
 */
namespace Com.Solvaza.CreateWindow
{
    using Com.Solvaza.Common;
    using Com.Solvaza.DataClass;
    using DataFetch;
    using Com.Solvaza.SearchCondition;
    using Com.Solvaza.TorrelinInterface;
    using System.Threading;

    public class CreateOddWindow : ICreateWindow
    {
        private static CreateOddWindow instance;
        private static OddSearchCondition currentCondition;
        private BaseInterface globalNaviWindow;
        private BaseInterface oddWindow;
        private BaseInterface raceNameWindow;
        private BaseInterface runHorseWindow;
        private OddSearchCondition searchCondition;
        private RaceNameDataClass raceNameData;
        private RunHorseDataClass runHorseData;
        /// <summary>
        /// Public, unlike the other data fields here, so the loaded odds can be read from outside
        /// after a fetch.
        /// </summary>
        public OddDataClass oData;
        private GlobalNaviDataClass globalNaviData;
        private int result;

        public static CreateOddWindow GetInstance(OddSearchCondition sc)
        {
            if (instance == null)
            {
                instance = new CreateOddWindow();
                // Seeded from the first caller's race ID only.
                currentCondition = new OddSearchCondition(sc.RaceID);
            }
            instance.searchCondition = sc;
            return instance;
        }

        public static OddSearchCondition GetCurrentCondition()
        {
            return currentCondition;
        }

        public void GetData()
        {
            OddLoader window = new OddLoader(this.searchCondition);
            this.raceNameData = new RaceNameDataClass();
            this.runHorseData = new RunHorseDataClass();
            this.oData = new OddDataClass();
            this.result = window.GetData(this.raceNameData, this.runHorseData, this.oData);
            if (this.result == 0)
            {
                // The navigation data is built only after a successful load, with its Odds flag
                // set.
                this.globalNaviData = new GlobalNaviDataClass();
                this.globalNaviData.Odds = true;
                currentCondition.SaveCondition(this.searchCondition, currentCondition);
                // The display type and race ID are published to CMN only on success, so a failed
                // load leaves the previous screen's values in place.
                CMN.GmemCurrentMainDisplayType = DisplayType.Odd;
                CMN.GmemRaceId = this.raceNameData.StRace.strRaceId;
            }
        }

        public void DispWindow(ITotalControl control)
        {
            Thread thread = new Thread(new ThreadStart(this.GetData));
            thread.CurrentCulture = CMN.MyCulture;
            thread.Start();
            this.CreateWindows(control);
            thread.Join();
            if (!string.IsNullOrEmpty(RaceDataGateway.MLicenseType))
            {
                control.InstanceLicenseClass();
            }
            // The form size is reset before the result is checked, so the reset also happens when
            // the load fails.
            control.FormSizeReset();
            int num = this.result;
            if (num == 0)
            {
                this.oddWindow.SetData(this.oData);
                this.raceNameWindow.SetData(this.raceNameData);
                this.runHorseWindow.SetData(this.runHorseData);
                this.globalNaviWindow.SetData(this.globalNaviData);
                // This flag pattern is specific to this screen. The past race, this-week and top
                // screens each pass a different one.
                control.DisposeWindows(new bool[] { true, false, false, false, false, true, false, true, true, false, false, false, false });
            }
            else
            {
                // Nothing is closed on this path; only the error code is reported.
                CommonDialog.MSG_GetDataErr(this.result);
            }
        }

        public void CreateWindows(ITotalControl control)
        {
            this.globalNaviWindow = control.CreateGlobalNavi();
            this.raceNameWindow = control.CreateRaceNameWindow();
            this.runHorseWindow = control.CreateRunHorseWindow();
            this.oddWindow = control.CreateOddWindow();
        }
    }
}
