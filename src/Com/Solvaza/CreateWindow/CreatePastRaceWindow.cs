/*
 * Loads past race data on a worker thread while the past race window is created on the calling
 * thread, then fills that window once both are done. The single instance takes a new search
 * condition from each GetInstance call. A successful fetch saves the condition and marks past
 * races as the current main display in CMN. DispWindow then resets the form size and has the
 * control dispose of windows using a fixed flag pattern.
 */
namespace Com.Solvaza.CreateWindow
{
    using Com.Solvaza.Common;
    using Com.Solvaza.DataClass;
    using DataFetch;
    using Com.Solvaza.SearchCondition;
    using Com.Solvaza.TorrelinInterface;
    using System.Threading;

    public class CreatePastRaceWindow : ICreateWindow
    {
        private static CreatePastRaceWindow instance;
        private static PastRaceSearchCondition currentCondition;
        private PastRaceDataClass pastRaceData;
        private PastRaceSearchCondition searchCondition;
        private BaseInterface pastRaceWindow;
        private int result;

        public static CreatePastRaceWindow GetInstance(PastRaceSearchCondition sc)
        {
            if (instance == null)
            {
                instance = new CreatePastRaceWindow();
                // Unlike the race-keyed screens, the stored condition starts as a default and
                // copies nothing from the first caller.
                currentCondition = new PastRaceSearchCondition();
            }
            instance.searchCondition = sc;
            return instance;
        }

        public static PastRaceSearchCondition GetCurrentCondition()
        {
            return currentCondition;
        }

        public void GetData()
        {
            this.pastRaceData = new PastRaceDataClass();
            PastRaceLoader window = new PastRaceLoader(this.searchCondition);
            this.pastRaceData = new PastRaceDataClass();
            this.result = window.GetData(this.pastRaceData);
            // A nonzero result leaves both the saved condition and the CMN display type unchanged.
            if (this.result == 0)
            {
                currentCondition.SaveCondition(this.searchCondition, currentCondition);
                CMN.GmemCurrentMainDisplayType = DisplayType.PastRace;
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
            // Runs before the result check, so the form size is reset even when the load fails.
            control.FormSizeReset();
            int num = this.result;
            if (num == 0)
            {
                this.pastRaceWindow.SetData(this.pastRaceData);
                control.DisposeWindows(new bool[] { false, false, false, true, false, false, false, false, false, false, false, false, false });
            }
            else
            {
                // On failure the window stays open and only the error code is reported.
                CommonDialog.MSG_GetDataErr(this.result);
            }
        }

        public void CreateWindows(ITotalControl control)
        {
            this.pastRaceWindow = control.CreatePastRaceWindow();
        }
    }
}
