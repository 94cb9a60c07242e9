/*
 * Shows the race result window. ResultLoader loads result data and race-name data together on a
 * worker thread while the window is created on the calling thread. DispWindow waits for the
 * worker, then either attaches the race-name data to the result data and passes it to the window,
 * or reports the error code and closes the window. GetInstance reuses one instance, and
 * GetCurrentCondition returns the condition of the last successful load.
 */
namespace Com.Solvaza.CreateWindow
{
    using Com.Solvaza.Common;
    using Com.Solvaza.DataClass;
    using DataFetch;
    using Com.Solvaza.SearchCondition;
    using Com.Solvaza.TorrelinInterface;
    using System.Threading;

    public class CreateResultWindow : ICreateWindow
    {
        private static CreateResultWindow instance;
        private static ResultSearchCondition currentCondition;
        private ResultSearchCondition searchCondition;
        private BaseInterface resultWindow;
        private ResultDataClass resultData;
        private RaceNameDataClass raceNameData;
        private int result;

        public static CreateResultWindow GetInstance(ResultSearchCondition sc)
        {
            if (instance == null)
            {
                instance = new CreateResultWindow();
                // Seeded from the first caller's race ID only.
                currentCondition = new ResultSearchCondition(sc.RaceID);
            }
            instance.searchCondition = sc;
            return instance;
        }

        public static ResultSearchCondition GetCurrentCondition()
        {
            return currentCondition;
        }

        public void GetData()
        {
            ResultLoader window = new ResultLoader(this.searchCondition);
            this.resultData = new ResultDataClass();
            this.raceNameData = new RaceNameDataClass();
            // Both data objects are created fresh on each call, so no data from an earlier race is
            // carried in them.
            this.result = window.GetData(this.resultData, this.raceNameData);
            if (this.result == 0)
            {
                currentCondition.SaveCondition(this.searchCondition, currentCondition);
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
            int num = this.result;
            if (num == 0)
            {
                // The race name travels inside the result object because SetData is given a single
                // argument.
                this.resultData.RaceNameData = this.raceNameData;
                this.resultWindow.SetData(this.resultData);
            }
            else
            {
                CommonDialog.MSG_GetDataErr(this.result);
                this.resultWindow.OwnClose();
            }
        }

        public void CreateWindows(ITotalControl control)
        {
            this.resultWindow = control.CreateResultWindow();
        }
    }
}
