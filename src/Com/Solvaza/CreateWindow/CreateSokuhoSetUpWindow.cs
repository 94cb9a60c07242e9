/*
 * Opens the Sokuho set-up window. SokuhoSetUpLoader fills a fresh data object on a worker thread
 * while the window is created on the calling thread. After the join the window always receives
 * that object, since no return code is kept. The condition is saved after every fetch, and
 * GetCurrentCondition returns it.
 */
namespace Com.Solvaza.CreateWindow
{
    using Com.Solvaza.Common;
    using Com.Solvaza.DataClass;
    using DataFetch;
    using Com.Solvaza.SearchCondition;
    using Com.Solvaza.TorrelinInterface;
    using System.Threading;

    public class CreateSokuhoSetUpWindow : ICreateWindow
    {
        private static CreateSokuhoSetUpWindow instance;
        private static SokuhoSetUpSearchCondition currentCondition;
        private SokuhoSetUpSearchCondition searchCondition;
        private BaseInterface sokuhoSetUpWindow;
        private SokuhoSetUpDataClass sokuhoSetUpData;

        public static CreateSokuhoSetUpWindow GetInstance(SokuhoSetUpSearchCondition sc)
        {
            if (instance == null)
            {
                instance = new CreateSokuhoSetUpWindow();
                // A default condition on first use. The caller's condition reaches it only through
                // SaveCondition.
                currentCondition = new SokuhoSetUpSearchCondition();
            }
            instance.searchCondition = sc;
            return instance;
        }

        public static SokuhoSetUpSearchCondition GetCurrentCondition()
        {
            return currentCondition;
        }

        public void CreateWindows(ITotalControl control)
        {
            this.sokuhoSetUpWindow = control.CreateSokuhoSetUpWindow();
        }

        public void DispWindow(ITotalControl control)
        {
            Thread thread = new Thread(new ThreadStart(this.GetData));
            thread.CurrentCulture = CMN.MyCulture;
            thread.Start();
            this.CreateWindows(control);
            // The join ensures sokuhoSetUpData is assigned before SetData uses it.
            thread.Join();
            if (!string.IsNullOrEmpty(RaceDataGateway.MLicenseType))
            {
                control.InstanceLicenseClass();
            }
            this.sokuhoSetUpWindow.SetData(this.sokuhoSetUpData);
        }

        public void GetData()
        {
            SokuhoSetUpLoader window = new SokuhoSetUpLoader(this.searchCondition);
            this.sokuhoSetUpData = new SokuhoSetUpDataClass();
            window.GetData(this.sokuhoSetUpData);
            // Runs whatever the loader returned, so the stored condition follows every request.
            currentCondition.SaveCondition(this.searchCondition, currentCondition);
        }
    }
}
