/*
 * Prepares the print window. PrintLoader fills a PrintDataClass on a worker thread while the
 * window is created on the calling thread. After the join, a zero result passes the data to the
 * window; any other code is shown through CommonDialog and the window is closed. One instance is
 * shared, and the static condition keeps the last condition that loaded successfully.
 */
namespace Com.Solvaza.CreateWindow
{
    using Com.Solvaza.Common;
    using Com.Solvaza.DataClass;
    using DataFetch;
    using Com.Solvaza.SearchCondition;
    using Com.Solvaza.TorrelinInterface;
    using System.Threading;

    public class CreatePrintWindow : ICreateWindow
    {
        private static CreatePrintWindow instance;
        private static PrintSearchCondition currentCondition;
        private PrintSearchCondition searchCondition;
        private BaseInterface printWindow;
        private PrintDataClass printData;
        private int result;

        public static CreatePrintWindow GetInstance(PrintSearchCondition psc)
        {
            if (instance == null)
            {
                instance = new CreatePrintWindow();
                // Starts as a default condition. The caller's condition is copied into it only
                // when a fetch succeeds.
                currentCondition = new PrintSearchCondition();
            }
            instance.searchCondition = psc;
            return instance;
        }

        public static PrintSearchCondition GetCurrentCondition()
        {
            return currentCondition;
        }

        public void CreateWindows(ITotalControl control)
        {
            this.printWindow = control.CreatePrintWindow();
        }

        public void DispWindow(ITotalControl control)
        {
            Thread thread = new Thread(new ThreadStart(this.GetData));
            thread.CurrentCulture = CMN.MyCulture;
            thread.Start();
            this.CreateWindows(control);
            // result and printData are set by the worker, so they are read only after this join.
            thread.Join();
            if (!string.IsNullOrEmpty(RaceDataGateway.MLicenseType))
            {
                control.InstanceLicenseClass();
            }
            int num = this.result;
            if (num == 0)
            {
                this.printWindow.SetData(this.printData);
            }
            else
            {
                CommonDialog.MSG_GetDataErr(this.result);
                this.printWindow.OwnClose();
            }
        }

        public void GetData()
        {
            PrintLoader window = new PrintLoader(this.searchCondition);
            this.printData = new PrintDataClass();
            this.result = window.GetData(this.printData);
            if (this.result == 0)
            {
                currentCondition.SaveCondition(this.searchCondition, currentCondition);
            }
        }
    }
}
