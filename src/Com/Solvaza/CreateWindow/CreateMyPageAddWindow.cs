/*
 * Opens the my-page add window, loading purchase and race-name data on a worker thread while the
 * window is created on the calling thread. One shared instance is reused, and each GetInstance
 * call replaces the condition for the next load. After the worker is joined, the race-name data is
 * attached to the purchase data and handed to the window.
 */
namespace Com.Solvaza.CreateWindow
{
    using Com.Solvaza.Common;
    using Com.Solvaza.DataClass;
    using DataFetch;
    using Com.Solvaza.SearchCondition;
    using Com.Solvaza.TorrelinInterface;
    using System.Threading;

    public class CreateMyPageAddWindow : ICreateWindow
    {
        private static CreateMyPageAddWindow instance;
        private static PurchaseSearchCondition currentCondition;
        private PurchaseSearchCondition searchCondition;
        private BaseInterface myPageAddWindow;
        private PurchaseDataClass purchaseData;
        private RaceNameDataClass raceNameData;

        public static CreateMyPageAddWindow GetInstance(PurchaseSearchCondition psc)
        {
            if (instance == null)
            {
                instance = new CreateMyPageAddWindow();
                // The static current condition takes its race ID from the first caller only.
                currentCondition = new PurchaseSearchCondition(psc.RaceID);
            }
            instance.searchCondition = psc;
            return instance;
        }

        public static PurchaseSearchCondition GetCurrentCondition()
        {
            return currentCondition;
        }

        public void GetData()
        {
            PurchaseLoader window = new PurchaseLoader(this.searchCondition);
            this.purchaseData = new PurchaseDataClass();
            this.raceNameData = new RaceNameDataClass();
            // Only a negative loader return skips saving the condition. Zero and positive returns
            // both save it.
            if (window.GetData(this.purchaseData, this.raceNameData) < 0)
            {
                return;
            }
            currentCondition.SaveCondition(this.searchCondition, currentCondition);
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
            // The race-name data is loaded separately and attached here, so the window receives it
            // through the single purchase object.
            this.purchaseData.RaceNameData = this.raceNameData;
            this.myPageAddWindow.SetData(this.purchaseData);
        }

        public void CreateWindows(ITotalControl control)
        {
            this.myPageAddWindow = control.CreateMyPageAddWindow();
        }
    }
}
