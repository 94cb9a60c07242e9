/*
 * Builds the jockey detail window and fills it with data loaded off the calling thread.
 * GetInstance keeps one shared instance and swaps in each new search condition. DispWindow starts
 * GetData on a worker thread and creates the window on the calling thread meanwhile, then joins
 * before it reads the fetched data or the result. A successful load records the condition in a
 * static copy that GetCurrentCondition returns.
 */
namespace Com.Solvaza.CreateWindow
{
    using Com.Solvaza.Common;
    using Com.Solvaza.DataClass;
    using DataFetch;
    using Com.Solvaza.SearchCondition;
    using Com.Solvaza.TorrelinInterface;
    using System.Threading;

    public class CreateJockeyDetailWindow : ICreateWindow
    {
        private static CreateJockeyDetailWindow instance;
        /// <summary>
        /// Created once from the first caller's jockey ID; after that it changes only through
        /// SaveCondition after a successful fetch.
        /// </summary>
        private static JockeyDetailSearchCondition currentCondition;
        private JockeyDetailSearchCondition searchCondition;
        private JockeyDetailDataClass jockeyData;
        private BaseInterface jockeyWindow;
        private int result;

        public static CreateJockeyDetailWindow GetInstance(JockeyDetailSearchCondition sc)
        {
            // Only the first call creates the instance. Later calls reuse it and just replace the
            // condition used by the next fetch.
            if (instance == null)
            {
                instance = new CreateJockeyDetailWindow();
                currentCondition = new JockeyDetailSearchCondition(sc.JockeyID);
            }
            instance.searchCondition = sc;
            return instance;
        }

        public static JockeyDetailSearchCondition GetCurrentCondition()
        {
            return currentCondition;
        }

        public void GetData()
        {
            JockeyDetailLoader window = new JockeyDetailLoader(this.searchCondition);
            this.jockeyData = new JockeyDetailDataClass();
            this.result = window.GetData(this.jockeyData);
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
            // The join must come before result and jockeyData are read, because GetData writes
            // them on the worker thread.
            thread.Join();
            if (!string.IsNullOrEmpty(RaceDataGateway.MLicenseType))
            {
                control.InstanceLicenseClass();
            }
            int num = this.result;
            // Zero means success. Any other code is shown as an error and the window just created
            // is closed.
            if (num == 0)
            {
                this.jockeyWindow.SetData(this.jockeyData);
            }
            else
            {
                CommonDialog.MSG_GetDataErr(this.result);
                this.jockeyWindow.OwnClose();
            }
        }

        public void CreateWindows(ITotalControl control)
        {
            this.jockeyWindow = control.CreateJockeyDetailWindow();
        }
    }
}
