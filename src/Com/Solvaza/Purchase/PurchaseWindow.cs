/*
 * Hosts a purchase user control and a race-name panel in a window that stays hidden until SetData
 * supplies a PurchaseDataClass. One constructor builds normal purchase mode. The other builds
 * add-to-balance mode, which differs in its titles, the last Initialize flag, the race-change
 * handler, and the fact that the MyPage callback is not wired. Race changes and MyPage requests do
 * not swap content in place; they send ICreateWindow requests through totalControl. The user
 * control calls back through delegates to open the modal AllocateForm, resize calls are forwarded
 * to it, and disposing the window runs its SaveKaime.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Com.Solvaza.DataClass;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.Common;
using Com.Solvaza.SearchCondition;
using Com.Solvaza.RaceName;
using Com.Solvaza.AnotherRaceName;
using Com.Solvaza.CreateWindow;

namespace Com.Solvaza.Purchase
{
    public partial class PurchaseWindow: BaseSolvaza, BaseInterface
    {
        public enum AllocateType
        {
            Only = 1,
            ByPayback = 2,
            ByProfit = 3,
        }
        

        /// <summary>
        /// Used to open other windows and to check the license; the same object is passed to the
        /// race-name panel.
        /// </summary>
        internal ITotalControl totalControl;

        private AnotherRaceNamePanel raceNamePanel;
        
        private PurchaseUserControl _purchaseUserControl;

        /// <summary>
        /// Null until SetData runs; ChangeRaceWindow dereferences it, so race changes rely on
        /// SetData having been called first.
        /// </summary>
        private PurchaseDataClass reqData;

        private bool isMyPageAdd = false;

        public bool IsMyPageAdd
        {
            get { return isMyPageAdd; }
        }

        private bool isIPATSend = false;

        public bool IsIPATSend
        {
            get { return isIPATSend; }
            set { isIPATSend = value; }
        }

        public PurchaseWindow(ITotalControl control)
        {
            InitializeComponent();

            // Kept hidden so the window only appears once SetData has filled both panels.
            this.Visible = false;

            totalControl = control;
            string[] TextNaviData = {"馬券購入", "ヘルプ"};
            // isMyPageAdd is still false here, so the control is built in purchase mode.
            _purchaseUserControl = new PurchaseUserControl(this,IsMyPageAdd);
            Controls.Add(_purchaseUserControl);

            base.Initialize(TextNaviData, true, "馬券購入", 1, true,false);

            raceNamePanel = new AnotherRaceNamePanel(control);
            raceNamePanel.RaceChange += new RaceChangeEventHandler(ChangeRaceWindow);

            Controls.Add(raceNamePanel);
            
            this.canResize = true;

            // The heights and the bottom panel position are captured after Initialize and after
            // the controls are added, so they hold the window's starting layout.
            beforeHeight = this.Height;

            defaultHeight = this.Height;
            defaultSidePanelHeight = leftPanel.Height;

            defaultBottomPanelLocation = bottomPanel.Location.Y;

            // Only this constructor wires ShowMyPage; the add-to-balance constructor leaves it
            // unassigned.
            _purchaseUserControl.ShowAllocateForm = ShowAllocateWindow;
            _purchaseUserControl.ShowMyPage = ShowMyPageWindow;
            Disposed += new EventHandler(PurchaseWindow_Disposed);

        }

        //My収支画面から遷移した場合のコンストラクタ
        public PurchaseWindow(ITotalControl control, bool isMyPageAdd)
        {
            InitializeComponent();

            this.Text = "収支追加";

            // Must be set before the user control is created, because IsMyPageAdd is read two
            // lines below.
            this.isMyPageAdd = isMyPageAdd;

            totalControl = control;
            string[] TextNaviData = { "収支追加", "ヘルプ" };
            _purchaseUserControl = new PurchaseUserControl(this, IsMyPageAdd);
            Controls.Add(_purchaseUserControl);

            base.Initialize(TextNaviData, true, "収支追加", 1, true, true);

            raceNamePanel = new AnotherRaceNamePanel(control);
            // In this mode a race change reopens the add-to-balance window instead of the purchase
            // window.
            raceNamePanel.RaceChange += new RaceChangeEventHandler(ChangeMyPageAddRaceWindow);

            Controls.Add(raceNamePanel);

            this.canResize = true;

            beforeHeight = this.Height;

            defaultHeight = this.Height;
            defaultSidePanelHeight = leftPanel.Height;

            defaultBottomPanelLocation = bottomPanel.Location.Y;

            _purchaseUserControl.ShowAllocateForm = ShowAllocateWindow;
            Disposed += new EventHandler(PurchaseWindow_Disposed);
        }

        void PurchaseWindow_Disposed(object sender, EventArgs e)
        {
            // Runs on disposal whichever constructor built the window, so the user control's
            // selections are saved on close.
            _purchaseUserControl.SaveKaime();
        }

        private void ShowAllocateWindow(int kumi,bool isOddsRelease)
        {
            // Recast is handed over as SetJoken so the form can push conditions back; ShowDialog
            // blocks until the form closes, and the form is then disposed.
            AllocateForm alloForm = new AllocateForm(kumi, isOddsRelease);
            alloForm.SetJoken = _purchaseUserControl.Recast;

            alloForm.Visible = false;
            alloForm.ShowDialog(this);
            alloForm.Dispose();            
        }

        private void ShowMyPageWindow()
        {
            // Opens the balance window with the condition values "" and "Syusi" through the shared
            // window factory.
            ICreateWindow req = CreateMyPageWindow.GetInstance(new MyPageSyusiCondition("", "Syusi"));
            totalControl.CreateWindow(req);
        }

        private void ChangeRaceWindow( string raceID )
        {
            // Under a race-limit license, a race missing from the loaded RaceLimit list opens the
            // top window with CanGotoNextPage false and closes this window; the return skips the
            // purchase request.
            if (totalControl.License.IsRaceLimit())
            {
                if (!reqData.RaceNameData.RaceLimit.Search(raceID))
                {
                    ICreateWindow req2 = CreateTopWindow.GetInstance();
                    ((CreateWindow.CreateTopWindow)req2).CanGotoNextPage = false;
                    totalControl.CreateWindow(req2);

                    this.Close();

                    return;
                }
            }

            // Otherwise a new purchase window is requested for the chosen race.
            ICreateWindow req = CreatePurchaseWindow.GetInstance(new PurchaseSearchCondition(raceID));
            totalControl.CreateWindow(req);
        }

        //My収支画面から遷移した場合
        private void ChangeMyPageAddRaceWindow(string raceID)
        {
            // Unlike ChangeRaceWindow, no license check is made here.
            ICreateWindow req = CreateMyPageAddWindow.GetInstance(new PurchaseSearchCondition(raceID));
            totalControl.CreateWindow(req);

        }

        public void SetData(IBaseDataClass Data)
        {
            // The cast throws InvalidCastException if a different IBaseDataClass is passed.
            reqData = (PurchaseDataClass)Data;

            raceNamePanel.SetData(reqData.RaceNameData);

            _purchaseUserControl.SetData(reqData);

            // Both are made visible only after they hold data, and Refresh repaints at once.
            raceNamePanel.Visible = true;

            Visible = true;

            this.Refresh();
        }

        public void OwnClose()
        {
            this.Close();
            
        }

        public override void ChangeWindowSize(Size size)
        {
            // All resizing is delegated to the user control.
            _purchaseUserControl.SizeChange(size);
        }

        /// <summary>
        /// ウィンドウサイズを戻すメソッド
        /// </summary>
        public override void ReSetWindowSize()
        {
            _purchaseUserControl.InitialSizeChange();
        }        

    }
}
