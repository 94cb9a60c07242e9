/*
 * Builds the search window. SearchLoader fills a SearchDataClass on a worker thread while the
 * window is created on the calling thread, and DispWindow joins before it touches the result.
 * Success hands the data to the window; any nonzero code is reported and the window is closed. The
 * instance is shared across calls, and the static condition tracks the last search that loaded
 * successfully.
 */
namespace Com.Solvaza.CreateWindow
{
    using Com.Solvaza.Common;
    using Com.Solvaza.DataClass;
    using DataFetch;
    using Com.Solvaza.SearchCondition;
    using Com.Solvaza.TorrelinInterface;
    using System.Threading;

    public class CreateSearchWindow : ICreateWindow
    {
        private static CreateSearchWindow instance;
        private static SearchSearchCondition currentCondition;
        private SearchSearchCondition searchCondition;
        private SearchDataClass searchData;
        private BaseInterface searchWindow;
        private int result;

        public static CreateSearchWindow GetInstance(SearchSearchCondition sc)
        {
            if (instance == null)
            {
                instance = new CreateSearchWindow();
                // Starts as a default condition instead of a copy of the caller's, and is filled
                // later by SaveCondition.
                currentCondition = new SearchSearchCondition();
            }
            instance.searchCondition = sc;
            return instance;
        }

        public static SearchSearchCondition GetCurrentCondition()
        {
            return currentCondition;
        }

        public void CreateWindows(ITotalControl control)
        {
            this.searchWindow = control.CreateSearchWindow();
        }

        public void DispWindow(ITotalControl control)
        {
            // The worker gets CMN.MyCulture, so culture-sensitive parsing and formatting inside
            // the loader use that culture rather than the thread's default.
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
                this.searchWindow.SetData(this.searchData);
            }
            else
            {
                CommonDialog.MSG_GetDataErr(this.result);
                this.searchWindow.OwnClose();
            }
        }

        public void GetData()
        {
            SearchLoader window = new SearchLoader(this.searchCondition);
            this.searchData = new SearchDataClass();
            this.result = window.GetData(this.searchData);
            if (this.result == 0)
            {
                currentCondition.SaveCondition(this.searchCondition, currentCondition);
            }
        }
    }
}
