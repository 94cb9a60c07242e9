/*
 * Creates the my-page window and fills it with the data MyPageSyusiLoader returns for a year and
 * condition value. DispWindow runs GetData on a worker thread while CreateWindows builds the
 * window. It then joins and either fills the window or reports the error code and closes it. The
 * instance is shared across calls, and the static condition keeps the last one that loaded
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

    public class CreateMyPageWindow : ICreateWindow
    {
        private static CreateMyPageWindow instance;
        private static MyPageSyusiCondition currentCondition;
        private MyPageSyusiCondition searchCondition;
        private BaseInterface myPageWindow;
        private MyPageSyusiDataClass syusiData;
        private int result;

        public static CreateMyPageWindow GetInstance(MyPageSyusiCondition sc)
        {
            if (instance == null)
            {
                instance = new CreateMyPageWindow();
                // Seeded from the first caller's year and condition. Later calls never rebuild it.
                currentCondition = new MyPageSyusiCondition(sc.Year, sc.Condition);
            }
            instance.searchCondition = sc;
            return instance;
        }

        public static MyPageSyusiCondition GetCurrentCondition()
        {
            return currentCondition;
        }

        public void CreateWindows(ITotalControl control)
        {
            this.myPageWindow = control.CreateMyPageWindow();
        }

        public void DispWindow(ITotalControl control)
        {
            Thread thread = new Thread(new ThreadStart(this.GetData));
            thread.CurrentCulture = CMN.MyCulture;
            thread.Start();
            this.CreateWindows(control);
            // Waiting here guarantees that syusiData and result are written before they are read
            // below.
            thread.Join();
            if (!string.IsNullOrEmpty(RaceDataGateway.MLicenseType))
            {
                control.InstanceLicenseClass();
            }
            int num = this.result;
            if (num == 0)
            {
                this.myPageWindow.SetData(this.syusiData);
            }
            else
            {
                CommonDialog.MSG_GetDataErr(this.result);
                this.myPageWindow.OwnClose();
            }
        }

        public void GetData()
        {
            MyPageSyusiLoader window = new MyPageSyusiLoader(this.searchCondition);
            this.syusiData = new MyPageSyusiDataClass();
            this.result = window.GetData(this.syusiData);
            // The condition is saved only when the loader returns zero, so GetCurrentCondition
            // keeps the last condition that loaded successfully.
            if (this.result == 0)
            {
                currentCondition.SaveCondition(this.searchCondition, currentCondition);
            }
        }
    }
}
