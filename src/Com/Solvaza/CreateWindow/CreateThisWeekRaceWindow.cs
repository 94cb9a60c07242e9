/*
 * Builds the this-week race screen. ThisWeekRaceDataFetcher fills a ThisWeekDataClass on a worker
 * thread while the window is created on the calling thread. After the join, InstanceLicenseClass
 * runs if a license type is set, and the form size is reset. A zero result fills the window and
 * lets the control dispose of windows with this screen's flag pattern; other codes are only
 * reported. Success also saves the condition and sets this-week races as the main display type in
 * CMN.
 */
namespace Com.Solvaza.CreateWindow
{
    using Com.Solvaza.Common;
    using Com.Solvaza.DataClass;
    using DataFetch;
    using Com.Solvaza.SearchCondition;
    using Com.Solvaza.TorrelinInterface;
    using System.Threading;

    public class CreateThisWeekRaceWindow : ICreateWindow
    {
        private static CreateThisWeekRaceWindow instance;
        private static ThisWeekRaceSearchCondition currentCondition;
        private ThisWeekDataClass thisWeekData;
        private ThisWeekRaceSearchCondition searchCondition;
        private BaseInterface thisWeekWindow;
        private int result;

        public static CreateThisWeekRaceWindow GetInstance(ThisWeekRaceSearchCondition sc)
        {
            if (instance == null)
            {
                instance = new CreateThisWeekRaceWindow();
                // Starts as a default condition, not a copy of the first caller's.
                currentCondition = new ThisWeekRaceSearchCondition();
            }
            instance.searchCondition = sc;
            return instance;
        }

        public static ThisWeekRaceSearchCondition GetCurrentCondition()
        {
            return currentCondition;
        }

        public void GetData()
        {
            ThisWeekRaceDataFetcher window = new ThisWeekRaceDataFetcher(this.searchCondition);
            this.thisWeekData = new ThisWeekDataClass();
            this.result = window.GetData(this.thisWeekData);
            // Both the saved condition and the CMN display type change only on a zero result.
            if (this.result == 0)
            {
                currentCondition.SaveCondition(this.searchCondition, currentCondition);
                CMN.GmemCurrentMainDisplayType = DisplayType.ThisWeekRace;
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
            // Runs on both the success and failure paths.
            control.FormSizeReset();
            int num = this.result;
            if (num == 0)
            {
                this.thisWeekWindow.SetData(this.thisWeekData);
                control.DisposeWindows(new bool[] { false, false, true, false, false, false, false, false, false, false, false, false, false });
            }
            else
            {
                CommonDialog.MSG_GetDataErr(this.result);
            }
        }

        public void CreateWindows(ITotalControl control)
        {
            this.thisWeekWindow = control.CreateThisWeekRaceWindow();
        }
    }
}
