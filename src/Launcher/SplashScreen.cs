/*
 * Holds two parts of the startup and window shell. The first is a splash window whose progress bar
 * follows a shared startup counter. It normally runs its own message loop on a separate STA
 * thread; static fields hold the single instance and its thread, and CloseSplash clears both so
 * another splash could be shown. The second is a controller that creates, caches and raises the
 * main form's content panels and secondary windows. It keeps panels in a fixed array indexed by ID
 * constants, created on first request and added to the main form. It keeps secondary forms in a
 * hashtable keyed by name, removing each entry when its form closes, and a one-shot flag lets a
 * caller suppress the next bring-to-front.
 */
using Com.Solvaza.Common;
using Com.Solvaza.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Launcher;

namespace Launcher
{
    /// <summary>
    /// Splash window with its own message loop on a separate thread (on Windows; elsewhere on the
    /// calling thread, see ShowSplash); its bar follows
    /// CMN.startProgress until the bar is full or the value turns negative.
    /// </summary>
    public class SplashForm : Form
    {
        /// <summary>
        /// Window messages filtered in WndProc: non-client double-clicks and the close system
        /// command are dropped, and hit-testing is rewritten so the borderless window can be
        /// dragged.
        /// </summary>
        private const int WM_NCLBUTTONDBLCLK = 0xA3;
        private const int WM_SYSCOMMAND = 0x112;
        private const int SC_CLOSE = 0xF060;
        private const int WM_NCHITTEST = 0x84;
        private const int HTCLIENT = 1;
        private const int HTCAPTION = 2;

        /// <summary>
        /// Only one splash exists per process: ShowSplash returns early while either field is set,
        /// and CloseSplash resets both.
        /// </summary>
        private static SplashForm instance = null;
        private static Thread splashThread = null;
        /// <summary>
        /// Only CloseSplash takes this lock, so a close from the timer and a close from another
        /// thread do not both act on the instance at once.
        /// </summary>
        private static readonly object syncObject = new object();

        private IContainer components;
        private System.Windows.Forms.Timer progressTimer;
        /// <summary>
        /// The constructor sets the bar range to 0–100, the same scale the tick handler compares
        /// CMN.startProgress against.
        /// </summary>
        private CustomProgressBar progressBar = new CustomProgressBar();
        private Bitmap backImage = new Bitmap(Resources.bg_splashscreen);
        // 進捗に応じたタイマー間隔(ミリ秒)
        private int[] intervals = new int[] { 50, 30, 10 };

        /// <summary>
        /// Null before ShowSplash and again after CloseSplash. On the threaded path it also stays
        /// null until RunSplash has run on the new thread.
        /// </summary>
        public static SplashForm Instance
        {
            get { return instance; }
        }

        // スプラッシュを別スレッドで表示する
        public static void ShowSplash(MainForm mainForm)
        {
            // A second call while a splash is open or starting does nothing.
            if (instance != null || splashThread != null)
                return;

            // Mono's WinForms (libgdiplus/pango) crashes when two UI threads draw text at once: off
            // Windows the splash lives on the calling thread, its timer runs in the main form's loop.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                instance = new SplashForm();
                instance.TransparencyKey = Color.Green;
                instance.Show();
                return;
            }

            // The thread gets STA, which WinForms requires, and CMN.MyCulture, so dates format as
            // they do on the main thread; Main sets that culture before calling here. Start
            // returns at once, without waiting for the form to exist.
            splashThread = new Thread(new ThreadStart(RunSplash));
            splashThread.CurrentCulture = CMN.MyCulture;
            splashThread.Name = "SplashForm";
            splashThread.SetApartmentState(ApartmentState.STA);
            splashThread.Start();
        }

        protected override void WndProc(ref Message m)
        {
            // タイトル部のダブルクリックを無効にする
            if (m.Msg == WM_NCLBUTTONDBLCLK)
                return;

            // 閉じる操作を無効にする
            if (m.Msg == WM_SYSCOMMAND && m.WParam.ToInt32() == SC_CLOSE)
                return;

            // The base handler must run first so m.Result holds the system's hit-test answer. Only
            // a client-area hit is turned into a caption hit, which lets a drag anywhere inside
            // move the window.
            base.WndProc(ref m);

            // クライアント領域のドラッグでウィンドウを移動できるようにする
            if (m.Msg == WM_NCHITTEST && m.Result == (IntPtr)HTCLIENT)
                m.Result = (IntPtr)HTCAPTION;
        }

        public static void ShowSplashScreen()
        {
            // Entry point used by Main; it passes no form.
            ShowSplash(null);
        }

        /// <summary>
        /// Close must run on the thread that owns the form, so a call from elsewhere goes through
        /// Invoke, which blocks until the close is done. On the threaded path, closing ends
        /// Application.Run in RunSplash and with it the splash thread. The fields are cleared even
        /// if the form was already gone.
        /// </summary>
        public static void CloseSplash()
        {
            lock (syncObject)
            {
                if (instance != null && !instance.IsDisposed)
                {
                    if (instance.InvokeRequired)
                        instance.Invoke(new MethodInvoker(instance.Close));
                    else
                        instance.Close();
                }
                instance = null;
                splashThread = null;
            }
        }

        private static void RunSplash()
        {
            // instance is assigned on the splash thread. Application.Run blocks here, pumping
            // messages for the timer and for painting, until the form closes.
            instance = new SplashForm();
            instance.TransparencyKey = Color.Green;
            Application.Run(instance);
        }

        public SplashForm()
        {
            // InitializeComponent must come first because it creates progressTimer, which is used
            // at the end of the constructor.
            this.InitializeComponent();
            this.WindowState = FormWindowState.Minimized;
            // Green becomes the transparency key: green pixels of the background image and the
            // green back colour are not drawn, so only the image's shape shows. This replaces the
            // White key set in InitializeComponent.
            this.backImage.MakeTransparent(Color.Green);
            this.TransparencyKey = Color.Green;
            this.BackColor = Color.Green;
            this.progressBar.Location = new Point(18, 145);
            this.progressBar.Enabled = true;
            // Maximum is set before Minimum and Value, so the clamping in CustomProgressBar leaves
            // 0 ≤ Value ≤ 100.
            this.progressBar.Maximum = 100;
            this.progressBar.Minimum = 0;
            this.progressBar.Value = 0;
            this.Controls.Add(this.progressBar);
            this.Update();
            // The timer starts at the slowest interval; the tick handler adjusts it from then on.
            this.progressTimer.Interval = this.intervals[0];
            this.progressTimer.Enabled = true;
            // The window is built minimized and restored only after the bar has been added and the
            // form updated.
            this.WindowState = FormWindowState.Normal;
        }

        // 起動処理の進捗に合わせてプログレスバーを進める
        private void progressTimer_Tick(object sender, EventArgs e)
        {
            // A full bar stops the timer and closes the splash; on the threaded path this also
            // ends the splash thread.
            if (this.progressBar.Value >= this.progressBar.Maximum)
            {
                this.progressTimer.Enabled = false;
                CloseSplash();
                return;
            }
            // A negative startProgress is the signal to give up: the splash closes at once,
            // whatever the bar shows.
            if (CMN.startProgress < 0)
            {
                this.progressTimer.Enabled = false;
                CloseSplash();
                return;
            }

            // Each tick moves the bar at most one step, only forward and never past startProgress,
            // so it trails the real progress smoothly.
            if (CMN.startProgress > this.progressBar.Value)
                this.progressBar.Value++;

            // The tick interval shortens as startup advances: below 30 gives 50 ms, 30–79 gives 30
            // ms, and 80 or more gives 10 ms. With startProgress at 100 and the bar at 80, the
            // last 20 steps take about 200 ms.
            if (CMN.startProgress < 30)
                this.progressTimer.Interval = this.intervals[0];
            else if (CMN.startProgress < 80)
                this.progressTimer.Interval = this.intervals[1];
            else
                this.progressTimer.Interval = this.intervals[2];
        }

        private void SplashForm_Paint(object sender, PaintEventArgs e)
        {
            // Draws the background bitmap at the top-left corner; its green areas were made
            // transparent in the constructor.
            e.Graphics.DrawImage(this.backImage, 0, 0);
        }

        protected override void Dispose(bool disposing)
        {
            // components owns progressTimer, so disposing it also releases the timer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timer is created inside components so Dispose releases it, and its Tick event is
        /// wired to the progress handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.progressTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            this.progressTimer.Tick += new EventHandler(this.progressTimer_Tick);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImageLayout = ImageLayout.Center;
            this.ClientSize = new Size(440, 170);
            this.ControlBox = false;
            this.Cursor = Cursors.WaitCursor;
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplashScreen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "馬三郎起動中";
            this.TopMost = true;
            this.TransparencyKey = Color.White;
            this.UseWaitCursor = true;
            this.WindowState = FormWindowState.Minimized;
            this.Paint += new PaintEventHandler(this.SplashForm_Paint);
            this.ResumeLayout(false);
        }
    }
}

namespace Com.Solvaza
{
    /// <summary>
    /// Implements the window-factory interface. Every panel and child window created here receives
    /// this object, so it can request other windows.
    /// </summary>
    public class TotalControl : Com.Solvaza.TorrelinInterface.ITotalControl
    {
        private MainForm form;
        /// <summary>
        /// Thirteen slots indexed by ClassConst window IDs. A null slot means the panel was never
        /// created or was disposed by DisposeWindows.
        /// </summary>
        private UserControl[] dispWindow = new UserControl[13];

        // 頻繁に継続表示される画面はSplitContainerが死ぬので特別処理を加える
        private bool isBringToFront = true;

        //CreateAnotherWindowでインスタンス化されるWindowを保持する
        private System.Collections.Hashtable hashChildWindow = new System.Collections.Hashtable();

        public TotalControl(MainForm f)
        {
            // Keeps the main form that panels are added to and whose license and pillar window are
            // exposed here.
            form = f;
        }

        #region ITotalControl メンバ
        //M-034
        public void CreateWindow(Com.Solvaza.TorrelinInterface.ICreateWindow cw)
        {
            // The wait cursor covers the caller's DispWindow, which receives this object so it can
            // request the windows it needs.
            form.Cursor = Cursors.WaitCursor;
            cw.DispWindow(this);
            form.Cursor = Cursors.Default;

            // After the window is shown, the last fetch error code is checked against the license,
            // and an illegal-use code also clears the stored license key. The code is reset to 0
            // before RefreshStartup so the same error is not handled twice.
            if (form.CurrentLicense.IsInvalidLicenseStatus(DataFetch.FetchState.lastErrCD) == true)
            {
                // 不正利用パターンならライセンスＩＤ消失
                if (DataFetch.FetchState.lastErrCD == ClassConst.ERR_LICENSE_ILLEGAL)
                    CMN.GmemLicenseKey = "";
                DataFetch.FetchState.lastErrCD = 0;//ライセンスエラー時に多重にエラー発生しないように。
                form.RefreshStartup();
            }
        }

        //共通ナビゲーションウィンドウを生成
        public Com.Solvaza.TorrelinInterface.BaseInterface CreateGlobalNavi()
        {
            // Each panel factory below follows the same pattern: create the panel once, add it to
            // the main form's controls, and return the cached instance cast to BaseInterface on
            // later calls.
            if (this.dispWindow[ClassConst.GlobalNaviID] == null)
            {
                this.dispWindow[ClassConst.GlobalNaviID] = new Com.Solvaza.GlobalNavi.GlobalNavi(this);
                this.form.Controls.Add(this.dispWindow[ClassConst.GlobalNaviID]);
            }
            return this.dispWindow[ClassConst.GlobalNaviID] as Com.Solvaza.TorrelinInterface.BaseInterface;
        }

        //今週の注目レースウィンドウ
        public Com.Solvaza.TorrelinInterface.BaseInterface CreateThisWeekRaceWindow()
        {
            if (this.dispWindow[ClassConst.ThisWeekRaceWindowID] == null)
            {
                this.dispWindow[ClassConst.ThisWeekRaceWindowID] = new Com.Solvaza.ThisWeekRace.ThisWeekRaceWindow(this);
                this.form.Controls.Add(this.dispWindow[ClassConst.ThisWeekRaceWindowID]);
            }

            // This factory and several others bring the main form forward unless IsBringToFront
            // was set false just before; the remaining factories leave the z-order alone.
            FormBringToFront();
            return this.dispWindow[ClassConst.ThisWeekRaceWindowID] as Com.Solvaza.TorrelinInterface.BaseInterface;
        }

        //馬柱ウィンドウ
        public Com.Solvaza.TorrelinInterface.BaseInterface CreateHorsePillarWindow()
        {
            if (this.dispWindow[ClassConst.HorsePillarWindowID] == null)
            {
                this.dispWindow[ClassConst.HorsePillarWindowID] = new Com.Solvaza.HorsePillar.HorsePillarWindow(this);
                this.form.Controls.Add(this.dispWindow[ClassConst.HorsePillarWindowID]);
            }
            return this.dispWindow[ClassConst.HorsePillarWindowID] as Com.Solvaza.TorrelinInterface.BaseInterface;
        }

        //レース名ウィンドウ
        public Com.Solvaza.TorrelinInterface.BaseInterface CreateRaceNameWindow()
        {
            if (this.dispWindow[ClassConst.RaceNameWindowID] == null)
            {
                this.dispWindow[ClassConst.RaceNameWindowID] = new Com.Solvaza.RaceName.RaceNameWindow(this);
                this.form.Controls.Add(this.dispWindow[ClassConst.RaceNameWindowID]);
            }
            return this.dispWindow[ClassConst.RaceNameWindowID] as Com.Solvaza.TorrelinInterface.BaseInterface;
        }


        //走法ウィンドウ
        public Com.Solvaza.TorrelinInterface.BaseInterface CreateRunHorseWindow()
        {
            if (this.dispWindow[ClassConst.RunHorseWindowID] == null)
            {
                this.dispWindow[ClassConst.RunHorseWindowID] = new Com.Solvaza.RunHorse.RunHorseWindow(this);
                this.form.Controls.Add(this.dispWindow[ClassConst.RunHorseWindowID]);
            }

            FormBringToFront();
            return this.dispWindow[ClassConst.RunHorseWindowID] as Com.Solvaza.TorrelinInterface.BaseInterface;
        }

        //コラムリストウィンドウ
        public Com.Solvaza.TorrelinInterface.BaseInterface CreateColumnListWindow()
        {
            if (this.dispWindow[ClassConst.ColumnListWindowID] == null)
            {
                this.dispWindow[ClassConst.ColumnListWindowID] = new Com.Solvaza.ColumnList.ColumnListWindow(this);
                this.form.Controls.Add(this.dispWindow[ClassConst.ColumnListWindowID]);
            }

            FormBringToFront();
            return this.dispWindow[ClassConst.ColumnListWindowID] as Com.Solvaza.TorrelinInterface.BaseInterface;
        }

        //予想ウィンドウ
        public Com.Solvaza.TorrelinInterface.BaseInterface CreateExpectWindow()
        {
            if (this.dispWindow[ClassConst.ExpectWindowID] == null)
            {
                this.dispWindow[ClassConst.ExpectWindowID] = new Com.Solvaza.Expect.ExpectWindow(this);
                this.form.Controls.Add(this.dispWindow[ClassConst.ExpectWindowID]);
            }

            return this.dispWindow[ClassConst.ExpectWindowID] as Com.Solvaza.TorrelinInterface.BaseInterface;
        }

        //オッズウィンドウ
        public Com.Solvaza.TorrelinInterface.BaseInterface CreateOddWindow()
        {
            if (this.dispWindow[ClassConst.OddWindowID] == null)
            {
                this.dispWindow[ClassConst.OddWindowID] = new Com.Solvaza.Odd.OddWindow(this);
                this.form.Controls.Add(this.dispWindow[ClassConst.OddWindowID]);
            }

            return this.dispWindow[ClassConst.OddWindowID] as Com.Solvaza.TorrelinInterface.BaseInterface;
        }

        //過去レースウィンドウ
        public Com.Solvaza.TorrelinInterface.BaseInterface CreatePastRaceWindow()
        {
            if (this.dispWindow[ClassConst.PastRaceWindowID] == null)
            {
                this.dispWindow[ClassConst.PastRaceWindowID] = new Com.Solvaza.PastRace.PastRaceWindow(this);
                this.form.Controls.Add(this.dispWindow[ClassConst.PastRaceWindowID]);
            }

            FormBringToFront();
            return this.dispWindow[ClassConst.PastRaceWindowID] as Com.Solvaza.TorrelinInterface.BaseInterface;
        }

        //トップウィンドウ
        public Com.Solvaza.TorrelinInterface.BaseInterface CreateTopWindow()
        {
            if (this.dispWindow[ClassConst.TopWindowID] == null)
            {
                this.dispWindow[ClassConst.TopWindowID] = new Com.Solvaza.Top.TopWindow(this);
                this.form.Controls.Add(this.dispWindow[ClassConst.TopWindowID]);
            }

            FormBringToFront();
            return this.dispWindow[ClassConst.TopWindowID] as Com.Solvaza.TorrelinInterface.BaseInterface;
        }

        //調教ウィンドウ
        public Com.Solvaza.TorrelinInterface.BaseInterface CreateTrainingWindow()
        {
            if (this.dispWindow[ClassConst.TrainWindowID] == null)
            {
                this.dispWindow[ClassConst.TrainWindowID] = new Com.Solvaza.Training.TrainingWindow(this);
                this.form.Controls.Add(this.dispWindow[ClassConst.TrainWindowID]);
            }

            FormBringToFront();
            return this.dispWindow[ClassConst.TrainWindowID] as Com.Solvaza.TorrelinInterface.BaseInterface;
        }

        //データウィンドウ
        public Com.Solvaza.TorrelinInterface.BaseInterface CreateDataWindow()
        {
            if (this.dispWindow[ClassConst.DataWindowID] == null)
            {
                this.dispWindow[ClassConst.DataWindowID] = new Com.Solvaza.Data.DataWindow(this);
                this.form.Controls.Add(this.dispWindow[ClassConst.DataWindowID]);
            }

            return this.dispWindow[ClassConst.DataWindowID] as Com.Solvaza.TorrelinInterface.BaseInterface;
        }

        //コメントウィンドウ
        public Com.Solvaza.TorrelinInterface.BaseInterface CreateCommentWindow()
        {
            if (this.dispWindow[ClassConst.CommentWindowID] == null)
            {
                this.dispWindow[ClassConst.CommentWindowID] = new Com.Solvaza.Comment.CommentWindow(this);
                this.form.Controls.Add(this.dispWindow[ClassConst.CommentWindowID]);
            }

            FormBringToFront();
            return this.dispWindow[ClassConst.CommentWindowID] as Com.Solvaza.TorrelinInterface.BaseInterface;
        }

        private Com.Solvaza.TorrelinInterface.BaseInterface CreateAnotherWindow(Form frm, string key)
        {
            // A null frm means the caller found the key already registered, so the existing form
            // is fetched and restored to Normal if it was minimized or maximized.
            if (frm == null)
            {
                frm = (Form)this.hashChildWindow[key];
                if (frm.WindowState != FormWindowState.Normal)
                {
                    frm.WindowState = FormWindowState.Normal;
                }
            }
            else
            {
                // The key is stored in Tag because ClosingChildWindow reads it back to remove the
                // entry. Hashtable.Add throws on a duplicate key, which is why every caller checks
                // ContainsKey first.
                frm.Tag = key;

                //Formが閉じられたら、Hashから削除するためのイベント追加
                frm.FormClosing += this.ClosingChildWindow;

                //HashにWindowキー値保存
                this.hashChildWindow.Add(key, frm);
            }

            // New and reused forms alike are raised and focused.
            frm.BringToFront();
            frm.Activate();

            // The as cast yields null for a form that does not implement BaseInterface.
            return frm as Com.Solvaza.TorrelinInterface.BaseInterface;
        }

        //馬詳細
        public Com.Solvaza.TorrelinInterface.BaseInterface CreateHorseDetailWindow()
        {
            // Every child-window factory below follows the same pattern. It builds a new form only
            // when the key is not registered; otherwise it passes null so CreateAnotherWindow
            // reuses the open form, which keeps at most one form per key.
            Com.Solvaza.HorseDetail.HorseDetailWindow frm = null;
            string key = "HorseDetail";

            if (this.hashChildWindow.ContainsKey(key) == false)
            {
                frm = new Com.Solvaza.HorseDetail.HorseDetailWindow(this);
            }
            else
            {
                frm = null;
            }

            return CreateAnotherWindow(frm, key);
        }

        //騎手詳細
        public Com.Solvaza.TorrelinInterface.BaseInterface CreateJockeyDetailWindow()
        {
            Com.Solvaza.JockeyDetail.JockeyDetailWindow frm = null;
            string key = "JockeyDetail";

            if (this.hashChildWindow.ContainsKey(key) == false)
            {
                frm = new Com.Solvaza.JockeyDetail.JockeyDetailWindow(this);
            }
            else
            {
                frm = null;
            }

            return CreateAnotherWindow(frm, key);
        }

        //調教師詳細
        public Com.Solvaza.TorrelinInterface.BaseInterface CreateTrainerDetailWindow()
        {
            Com.Solvaza.TrainerDetail.TrainerDetailWindow frm = null;
            string key = "TrainerDetail";

            if (this.hashChildWindow.ContainsKey(key) == false)
            {
                frm = new Com.Solvaza.TrainerDetail.TrainerDetailWindow(this);
            }
            else
            {
                frm = null;
            }

            return CreateAnotherWindow(frm, key);
        }

        //マイページ
        public Com.Solvaza.TorrelinInterface.BaseInterface CreateMyPageWindow()
        {
            Com.Solvaza.MyPage.MyPageWindow frm = null;
            string key = "MyPage";

            if (this.hashChildWindow.ContainsKey(key) == false)
            {
                frm = new Com.Solvaza.MyPage.MyPageWindow(this);
            }
            else
            {
                frm = null;
            }

            return CreateAnotherWindow(frm, key);
        }

        //的中確認
        public Com.Solvaza.TorrelinInterface.BaseInterface CreateResultWindow()
        {
            Com.Solvaza.Result.ResultWindow frm = null;
            string key = "Result";

            if (this.hashChildWindow.ContainsKey(key) == false)
            {
                frm = new Com.Solvaza.Result.ResultWindow(this);
            }
            else
            {
                frm = null;
            }

            return CreateAnotherWindow(frm, key);
        }

        public Com.Solvaza.TorrelinInterface.BaseInterface CreatePurchaseWindow()
        {
            Com.Solvaza.Purchase.PurchaseWindow frm = null;
            string key = "Purchase";

            if (this.hashChildWindow.ContainsKey(key) == false)
            {
                frm = new Com.Solvaza.Purchase.PurchaseWindow(this);
            }
            else
            {
                frm = null;
            }

            return CreateAnotherWindow(frm, key);
        }

        public Com.Solvaza.TorrelinInterface.BaseInterface CreateMyPageAddWindow()
        {
            Com.Solvaza.Purchase.PurchaseWindow frm = null;
            string key = "MyPageAdd";

            if (this.hashChildWindow.ContainsKey(key) == false)
            {
                // Builds the same form type as CreatePurchaseWindow, with the extra true argument,
                // under its own key, so both windows can be open at once.
                frm = new Com.Solvaza.Purchase.PurchaseWindow(this, true);
            }
            else
            {
                frm = null;
            }

            return CreateAnotherWindow(frm, key);
        }

        //予想家コラム記事一覧
        public Com.Solvaza.TorrelinInterface.BaseInterface CreateExpectColumnWindow()
        {
            Com.Solvaza.ExpectColumn.ExpectColumnWindow frm = null;
            string key = "ExpectColumn";

            if (this.hashChildWindow.ContainsKey(key) == false)
            {
                frm = new Com.Solvaza.ExpectColumn.ExpectColumnWindow(this);
            }
            else
            {
                frm = null;
            }

            return CreateAnotherWindow(frm, key);
        }

        //初期設定
        public Com.Solvaza.TorrelinInterface.BaseInterface CreateSetUpWindow()
        {
            Com.Solvaza.SetUp.SetUpWindow frm = null;
            string key = "SetUp";

            if (this.hashChildWindow.ContainsKey(key) == false)
            {
                frm = new Com.Solvaza.SetUp.SetUpWindow(this);
            }
            else
            {
                frm = null;
            }

            return CreateAnotherWindow(frm, key);
        }

        //初期設定 速報
        public Com.Solvaza.TorrelinInterface.BaseInterface CreateSokuhoSetUpWindow()
        {
            Com.Solvaza.SokuhoSetUp.SokuhoSetUpWindow frm = null;
            string key = "SokuhoSetUp";

            if (this.hashChildWindow.ContainsKey(key) == false)
            {
                frm = new Com.Solvaza.SokuhoSetUp.SokuhoSetUpWindow(this);
            }
            else
            {
                frm = null;
            }

            return CreateAnotherWindow(frm, key);
        }

        //検索窓
        public Com.Solvaza.TorrelinInterface.BaseInterface CreateSearchWindow()
        {
            Com.Solvaza.Search.SearchWindow frm = null;
            string key = "Search";

            if (this.hashChildWindow.ContainsKey(key) == false)
            {
                frm = new Com.Solvaza.Search.SearchWindow(this);
            }
            else
            {
                frm = null;
            }

            return CreateAnotherWindow(frm, key);
        }

        //調教詳細窓
        public Com.Solvaza.TorrelinInterface.BaseInterface CreateTrainingSokuhoWindow()
        {
            Com.Solvaza.TrainingSokuho.TrainingSokuhoWindow frm = null;
            string key = "TrainingSokuho";

            if (this.hashChildWindow.ContainsKey(key) == false)
            {
                frm = new Com.Solvaza.TrainingSokuho.TrainingSokuhoWindow(this);
            }
            else
            {
                frm = null;
            }

            return CreateAnotherWindow(frm, key);
        }

        //印刷
        public Com.Solvaza.TorrelinInterface.BaseInterface CreatePrintWindow()
        {
            Com.Solvaza.Print.PrintWindow frm = null;
            string key = "Print";

            if (this.hashChildWindow.ContainsKey(key) == false)
            {
                frm = new Com.Solvaza.Print.PrintWindow(this);
            }
            else
            {
                frm = null;
            }

            return CreateAnotherWindow(frm, key);
        }

        /// <summary>
        /// 各ウィンドウに保持されているメモリを開放する
        /// イベントをTotalControl内で定義すると、アクセス過多になるのでForm.Timerで定期実行する。
        /// </summary>
        public void DisposeWindows(bool[] boolarray)
        {

            // Slot i is kept and made visible when boolarray[i] is true, and disposed and cleared
            // when it is false. The loop stops at the shorter array: with 5 flags, slots 5 to 12
            // are left as they are.
            for (int i = 0; i < this.dispWindow.Length; i++)
            {
                if(i >= boolarray.Length) break;
                if (this.dispWindow[i] != null && !boolarray[i])
                {
                    this.dispWindow[i].Dispose();
                    this.dispWindow[i] = null;
                }
                if( (boolarray[i]) && (this.dispWindow[i] != null)) this.dispWindow[i].Visible = true;
            }

            // フォーム以外でインスタンスを破棄することができないので、
            // 致し方なくＧＣ．Collect()を処理しました。
            GC.Collect();
        }

        // Formイベント
        private void ClosingChildWindow(System.Object sender, EventArgs e)
        {
            // The Tag set in CreateAnotherWindow gives the key; removing the entry lets the next
            // factory call build a fresh form.
            System.Windows.Forms.Form frm = (System.Windows.Forms.Form)sender;

            if (this.hashChildWindow.ContainsKey(frm.Tag.ToString()) == true)
            {
                //Hashから削除
                this.hashChildWindow.Remove(frm.Tag.ToString());
            }
        }

        //画面サイズ変更
        public void ChangeWindowSize(Size size)
        {
            // Forwards the new size to each panel created so far, skipping empty slots.
            for (int i = 0; i < this.dispWindow.Length; i++)
            {
                if (this.dispWindow[i] != null)
                {
                    (this.dispWindow[i] as TorrelinInterface.BaseInterface).ChangeWindowSize(size);
                }
            }
        }

        //画面サイズリセット
        public void ReSetWindowSize()
        {
            // Same walk as ChangeWindowSize, but each created panel is reset to its default size.
            for (int i = 0; i < this.dispWindow.Length; i++)
            {
                if (this.dispWindow[i] != null)
                {
                    (this.dispWindow[i] as TorrelinInterface.BaseInterface).ReSetWindowSize();
                }
            }
        }


        //1馬柱インスタンス取得
        public LargeHorsePillarWindow GetLargePillar()
        {
            // Returns the main form's pillar window; this class does not create it.
            return form.PillarWindow;
        }

        //東西レース探しなどで別レースを開く場合は、画面をリセットする
        public void FormSizeReset()
        {
            // Makes the main form resizable again.
            form.SetResizable(true);
        }

        //チケット作成しているかが知りたいため
        public bool isIPATSendForm()
        {
            // Only the window under the key "Purchase" is checked, and the result is false when
            // none is open. The MyPageAdd window is not consulted, although it has the same type.
            string key = "Purchase";
            bool ret = false;

            if (this.hashChildWindow.ContainsKey(key) == true)
            {
                ret = (this.hashChildWindow[key] as Purchase.PurchaseWindow).IsIPATSend;
            }
            return ret;
        }

        //対象の画面が立ち上がっているか
        public bool isAnotherWindowAlive(string key)
        {
            bool ret = false;

            // True only while a form is registered under the key; ClosingChildWindow removes the
            // entry when the form closes.
            if (this.hashChildWindow.ContainsKey(key) == true && this.hashChildWindow[key] != null)
            {
                ret = true;
            }
            return ret;
        }

        //前に持ってくるのはトップ画面
        //別画面を最前面にするときは、BringToFront(Form名)
        private void FormBringToFront()
        {
            // The flag is one-shot: a false value skips this single raise and is then reset to
            // true, so only the next call is suppressed.
            if (this.isBringToFront)
                form.BringToFront();

            this.isBringToFront = true;
        }
        public void FormBringToFront(string key)
        {
            // No key means the main form, handled through the private overload, which also resets
            // the flag.
            if (string.IsNullOrEmpty(key))
            {
                if (this.isBringToFront)
                    FormBringToFront();
            }
            else
            {
                // The Hashtable indexer returns null for an unknown key, so an unregistered name
                // simply does nothing.
                Form frm = (Form)this.hashChildWindow[key];
                if (frm != null && this.isBringToFront)
                {
                    frm.BringToFront();
                }
            }

            this.isBringToFront = true;
        }

        /// <summary>
        /// 前面に表示するか
        /// </summary>
        public bool IsBringToFront
        {
            // Setting this false suppresses only the next bring-to-front; every FormBringToFront
            // call sets it back to true.
            set { this.isBringToFront = value; }
            get { return this.isBringToFront; }
        }

        #endregion

        #region " 機能フォーム管理 "

        //馬柱ライセンスチェック
        public Com.Solvaza.TorrelinInterface.ITorrelin36License License
        {
            // License object held by the main form; InstanceLicenseClass asks the form to create
            // it.
            get { return form.CurrentLicense; }
        }

        /// <summary>
        /// 利用クラスのインスタンス化を実施
        /// </summary>
        public void InstanceLicenseClass()
        {
            form.CreateLicense();
        }

        //キャッシュファイル削除
        public void CacheFileRemove()
        {
            try {
                // Deletes every .nkr file under the save path, subfolders included. A file that
                // cannot be deleted is skipped so the rest are still removed, and a missing or
                // unreadable folder ends the method quietly.
                string[] files = System.IO.Directory.GetFiles(DataFetch.RaceDataGateway.MSavePath, "*.nkr", System.IO.SearchOption.AllDirectories);
                foreach (string fn in files)
                    try { System.IO.File.Delete(fn); }
                    catch { }
            }
            catch {}
        }

        #endregion
    }
}
