/*
 * Builds the top page. Both GetInstance overloads reuse one shared instance and reset
 * canGoNextPage to true; a caller can change it through CanGotoNextPage before calling DispWindow.
 * GetData copies that flag into the TopDataClass before fetching. DispWindow fetches on a worker
 * thread only when the license allows top window data; otherwise it just creates the window. In
 * either case the form size is reset, and a zero result fills the window and lets the control
 * dispose of windows with this screen's flag pattern.
 */
namespace Com.Solvaza.CreateWindow
{
    using Com.Solvaza.Common;
    using Com.Solvaza.DataClass;
    using DataFetch;
    using Com.Solvaza.SearchCondition;
    using Com.Solvaza.TorrelinInterface;
    using System.Threading;

    public class CreateTopWindow : ICreateWindow
    {
        private static CreateTopWindow instance;
        private static TopSearchCondition currentCondition;
        private TopSearchCondition searchCondition;
        private TopDataClass topData;
        private BaseInterface topWindow;
        private int result;
        private bool canGoNextPage;

        /// <summary>
        /// The parameterless overload always swaps in a fresh default condition, discarding the one
        /// from the previous call.
        /// </summary>
        public static CreateTopWindow GetInstance()
        {
            if (instance == null)
            {
                instance = new CreateTopWindow();
                // The static current condition starts as a default in both overloads and is only
                // filled by SaveCondition.
                currentCondition = new TopSearchCondition();
            }
            instance.searchCondition = new TopSearchCondition();
            instance.canGoNextPage = true;
            return instance;
        }

        public static CreateTopWindow GetInstance(TopSearchCondition sc)
        {
            if (instance == null)
            {
                instance = new CreateTopWindow();
                currentCondition = new TopSearchCondition();
            }
            instance.searchCondition = sc;
            instance.canGoNextPage = true;
            return instance;
        }

        public static TopSearchCondition GetCurrentCondition()
        {
            return currentCondition;
        }

        public void GetData()
        {
            TopDataFetcher window = new TopDataFetcher(this.searchCondition);
            this.topData = new TopDataClass();
            // Copied before the fetch runs, so the data object carries the flag value that was
            // current when the fetch started.
            this.topData.CanGoNextPage = this.canGoNextPage;
            this.result = window.GetData(this.topData);
            if (this.result == 0)
            {
                // The condition is saved and the top page marked as the main display only on a
                // zero result.
                currentCondition.SaveCondition(this.searchCondition, currentCondition);
                CMN.GmemCurrentMainDisplayType = DisplayType.TopPage;
            }
        }

        public void DispWindow(ITotalControl control)
        {
            // When the license does not allow top window data, no worker thread is started and
            // InstanceLicenseClass is not called.
            if (control.License.CanGetTopWindowData())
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
            }
            else
            {
                this.CreateWindows(control);
                // 受信しない場合も起動の進捗を完了にする（CheckLicenseが受信しない時と同じ）
                CMN.startProgress = 100;
            }
            // Runs on both license branches and before the result check.
            control.FormSizeReset();
            int num = this.result;
            if (num == 0)
            {
                this.topWindow.SetData(this.topData);
                control.DisposeWindows(new bool[] { false, true, false, false, false, false, false, false, false, false, false, false, false });
            }
            else
            {
                CommonDialog.MSG_GetDataErr(this.result);
            }
        }

        public void CreateWindows(ITotalControl control)
        {
            this.topWindow = control.CreateTopWindow();
        }

        /// <summary>
        /// Reads and writes the same field that GetData copies into TopDataClass.CanGoNextPage.
        /// </summary>
        public bool CanGotoNextPage
        {
            get
            {
                return this.canGoNextPage;
            }
            set
            {
                this.canGoNextPage = value;
            }
        }
    }
}
