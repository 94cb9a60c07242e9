/*
 * Opens the set-up window, loading its data with SetUpLoader on a worker thread while the window
 * is created on the calling thread. GetData keeps no return code, so after every fetch the
 * condition is saved and the window is filled. One shared instance is reused with the latest
 * condition.
 */
namespace Com.Solvaza.CreateWindow
{
    using Com.Solvaza.Common;
    using Com.Solvaza.DataClass;
    using DataFetch;
    using Com.Solvaza.SearchCondition;
    using Com.Solvaza.TorrelinInterface;
    using System.Threading;

    public class CreateSetUpWindow : ICreateWindow
    {
        private static CreateSetUpWindow instance;
        private static SetUpSearchCondition currentCondition;
        private SetUpSearchCondition searchCondition;
        private BaseInterface setUpWindow;
        private SetUpDataClass setUpData;

        public static CreateSetUpWindow GetInstance(SetUpSearchCondition sc)
        {
            if (instance == null)
            {
                instance = new CreateSetUpWindow();
                // Starts as a default condition. Every GetData call then saves the caller's
                // condition into it.
                currentCondition = new SetUpSearchCondition();
            }
            instance.searchCondition = sc;
            return instance;
        }

        public static SetUpSearchCondition GetCurrentCondition()
        {
            return currentCondition;
        }

        public void CreateWindows(ITotalControl control)
        {
            this.setUpWindow = control.CreateSetUpWindow();
        }

        public void DispWindow(ITotalControl control)
        {
            Thread thread = new Thread(new ThreadStart(this.GetData));
            thread.CurrentCulture = CMN.MyCulture;
            thread.Start();
            this.CreateWindows(control);
            // The join makes sure setUpData has been assigned by the worker before SetData reads
            // it.
            thread.Join();
            if (!string.IsNullOrEmpty(RaceDataGateway.MLicenseType))
            {
                control.InstanceLicenseClass();
            }
            // There is no result field here, so the window always receives the data object created
            // by GetData.
            this.setUpWindow.SetData(this.setUpData);
        }

        public void GetData()
        {
            SetUpLoader window = new SetUpLoader(this.searchCondition);
            this.setUpData = new SetUpDataClass();
            window.GetData(this.setUpData);
            currentCondition.SaveCondition(this.searchCondition, currentCondition);
        }
    }
}
