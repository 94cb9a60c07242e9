/*
 * Opens the purchase window for a race unless the control reports that the IPAT send form is open,
 * in which case DispWindow does nothing. Otherwise purchase and race-name data load on a worker
 * thread while the window is created. After the join, the window gets the purchase data with the
 * race name and the condition's Kaime value attached. The instance is shared, and the condition is
 * saved only after a zero loader result.
 */
namespace Com.Solvaza.CreateWindow
{
    using Com.Solvaza.Common;
    using Com.Solvaza.DataClass;
    using DataFetch;
    using Com.Solvaza.SearchCondition;
    using Com.Solvaza.TorrelinInterface;
    using System.Threading;

    public class CreatePurchaseWindow : ICreateWindow
    {
        private static CreatePurchaseWindow instance;
        private static PurchaseSearchCondition currentCondition;
        private PurchaseSearchCondition searchCondition;
        private BaseInterface purchaseWindow;
        private PurchaseDataClass purchaseData;
        private RaceNameDataClass raceNameData;
        private int result;

        public static CreatePurchaseWindow GetInstance(PurchaseSearchCondition sc)
        {
            if (instance == null)
            {
                instance = new CreatePurchaseWindow();
                // Seeded with the first caller's race ID. Only SaveCondition updates it later.
                currentCondition = new PurchaseSearchCondition(sc.RaceID);
            }
            instance.searchCondition = sc;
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
            this.result = window.GetData(this.purchaseData, this.raceNameData);
            if (this.result == 0)
            {
                currentCondition.SaveCondition(this.searchCondition, currentCondition);
            }
        }

        public void DispWindow(ITotalControl control)
        {
            // When this returns true, no data is fetched, no window is created and the stored
            // condition stays unchanged.
            if (!control.isIPATSendForm())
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
                    this.purchaseData.RaceNameData = this.raceNameData;
                    // Kaime comes from the search condition, not from the loader, so it is copied
                    // in after a successful load.
                    this.purchaseData.Kaime = this.searchCondition.Kaime;
                    this.purchaseWindow.SetData(this.purchaseData);
                }
                else
                {
                    // Here the window is closed before the error message is shown, the reverse of
                    // the order used by the jockey, my-page, print, result and search windows.
                    this.purchaseWindow.OwnClose();
                    CommonDialog.MSG_GetDataErr(this.result);
                }
            }
        }

        public void CreateWindows(ITotalControl control)
        {
            this.purchaseWindow = control.CreatePurchaseWindow();
        }
    }
}
