/*
 * Shows the results of one race: a video player on the left and a tabbed HTML browser on the
 * right, with pages for results, the entry table and post-race comments, plus a footer of buttons
 * that open related windows for the same race. The constructor builds the controls, and Init lays
 * them out, registers a global Escape hotkey and creates the licence-dependent upsell alert
 * windows. SetData then builds the video URL, stores each page's HTML in the tab tags and shows
 * the window. Tab changes, the detail toggle and script callbacks read those tags and the licence
 * flags, then either render cached HTML, navigate to the comment URL or show an alert. Rectangles
 * captured in Init and updated by ReSizeView let ReSetWindowSize restore the layout, and the
 * hotkey is unregistered on FormClosing.
 */
#region using 

using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Runtime.InteropServices;

using Com.Solvaza.Common;
using Com.Solvaza.Common.Forms;
using Com.Solvaza.DataClass;
using Com.Solvaza.RaceName;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.CreateWindow;
using Com.Solvaza.AnotherRaceName;
using Com.Solvaza.SearchCondition;

#endregion

namespace Com.Solvaza.Result
{
    /// <summary>
    /// 競走成績ウィンドウ
    /// </summary>
    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name="FullTrust")]
    public class ResultWindow : BaseSolvaza, BaseInterface
    {
        #region フィールド等

        /// <summary>
        /// 画面表示ページ（1.競走成績）
        /// </summary>
        private string[] TAB_PAGE_NAMES = new string[] { "競走成績", "出馬表", "レース後コメント" };

        /// <summary>
        /// ホットキー関連の定数
        /// </summary>
        const int WM_HOTKEY = 0x0312;
        /// <summary>
        /// Modifier flag values for RegisterHotKey; Init passes 0, so Escape is registered without
        /// any modifier.
        /// </summary>
        const int VK_CONTROL = 2;
        const int VK_ALT = 1;
        const int VK_SHIFT = 4;
        const int VK_WIN = 8;

        /// <summary>
        /// ホットキー登録用の変数(ホットキーがコールバックされてきた際、ホットキーを識別するのに使用）
        /// </summary>
        private short g_atm;

        /// <summary>
        /// Fixed layout offsets and the icon names used by the result detail HTML.
        /// </summary>
        const int TAB_WINDOW_LEFT = 7;
        const int TAB_WINDOW_TOP = 6;
        /// <summary>
        /// When the licence does not allow horse detail display, SetData replaces every occurrence
        /// of this file name in the detail HTML with strTimeIconNone.
        /// </summary>
        const string strTimeIcon = "icon_time.gif";
        const string strTimeIconNone = "icon_time_none.gif";

        /// <summary>
        /// ホットキー登録
        /// </summary>
        [DllImport("user32", CharSet = CharSet.Auto, SetLastError = true, ExactSpelling = true)]
        static extern private Int32 RegisterHotKey(IntPtr hWnd, int id, int Modifiers, Keys Key);
        /// <summary>
        /// ホットキー登録解除
        /// </summary>
        [DllImport("user32", CharSet = CharSet.Auto, ExactSpelling = true)]
        static extern private Int32 UnregisterHotKey(IntPtr hWnd, int id);
        /// <summary>
        /// ホットキー用の文字列登録API
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GlobalAddAtomA", CharSet = CharSet.Ansi, ExactSpelling = true)]
        static extern private short GlobalAddAtom(string lpString);
        /// <summary>
        /// ホットキー用の文字列登録解除API
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Ansi, ExactSpelling = true)]
        static extern private short GlobalDeleteAtom(short atom);
        /// <summary>
        /// Used by WndProc to find whichever top-level window is active when the hotkey arrives.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();
        /// <summary>
        /// Copies that window's title into the StringBuilder, truncated to the buffer capacity
        /// passed in.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder sb, int size);
        /// <summary>
        /// Closes the foreground window after WndProc has matched its title.
        /// </summary>
        [DllImport("user32", CharSet = CharSet.Auto)]
        static extern bool DestroyWindow(System.IntPtr hwnd);

        #region フィールド
        /// <summary>
        /// コントロールインターフェース
        /// </summary>
        private ITotalControl control;

        /// <summary>
        /// 成績データ
        /// </summary>
        private ResultDataClass data;

        /// <summary>
        /// タブヘッダ
        /// </summary>
        private CustomTabHeader tabHeader;

        /// <summary>
        /// 別レースへ表示窓
        /// </summary>
        private AnotherRaceNamePanel anotherRaceNamePanel;

        /// <summary>
        /// Designer container; it owns imgList and is disposed in Dispose.
        /// </summary>
        IContainer components;

        /// <summary>
        /// Four footer button images: index 0 normal, 1 pressed, 2 hover, 3 disabled. Every footer
        /// handler ignores a label whose ImageIndex is 3.
        /// </summary>
        ImageList imgList;
        Panel pnlMain;
        Label label1;
        /// <summary>
        /// Renders the HTML of the selected tab, the detail HTML, or the comment URL. Its
        /// ObjectForScripting is this window, so page script can call the public Disp* and
        /// CheckUserCorse* methods.
        /// </summary>
        private CustomWebBrowser webBrowser;
        /// <summary>
        /// Framed container that hosts the tab header, webBrowser, pnlFooter and lblViewOrDetail.
        /// </summary>
        private Torrelin36TabWindow torrelin36TabWindow1;
        /// <summary>
        /// Toggle link between the video layout and the full-width detail layout. Its text names
        /// the layout the next click will switch to.
        /// </summary>
        Label lblViewOrDetail;
        /// <summary>
        /// Footer bar with four buttons for the same race. It is visible only in the video layout.
        /// </summary>
        Panel pnlFooter;
        Label lblBaken;
        Label lblComment;
        Label lblChokyo;
        Label lblColumn;
        /// <summary>
        /// レース後コメント表示URL
        /// </summary>
        private string resultCommentUrl = string.Empty;
        /// <summary>
        /// レースIDを一時保存するメンバ変数
        /// </summary>
        private string tempRaceID;

        /// <summary>
        /// Hover alert window whose page number comes from the licence. The mouse-leave handlers
        /// hide it only when the cursor has left every related area.
        /// </summary>
        private AlertWindow raceMoveAlert;
        /// <summary>
        /// レース移動アラートコース画面表示クラス
        /// </summary>
        private BaseAlertCourseWindow raceMoveAlertPage;
        /// <summary>
        /// ユーザーコース表示時ダイアログ表示フラグ
        /// </summary>
        private bool LockFlag;
        /// <summary>
        /// Alert shown next to the cursor by CheckUserCorseOn and hidden by CheckUserCorseOff.
        /// </summary>
        AlertWindow horseDetailTrainingAlert;
        /// <summary>
        /// Layout snapshots taken in Init. ReSizeView updates their X and Width, and
        /// ReSetWindowSize copies them back onto the controls.
        /// </summary>
        private Rectangle pnlMainRectangle;
        private Rectangle torrelin36TabWindow1Rectangle;
        private Rectangle webBrowserRectangle;
        private Rectangle pnlFooterRectangle;

        /// <summary>
        /// Browser-based video player. Its URL is built in SetData, and its Tag keeps the same URL
        /// for reuse by Label_AlertButton_Course_Click.
        /// </summary>
        private EizouResult webMediaPlayer;

        /// <summary>
        /// Tab window width used by the full-width detail layout.
        /// </summary>
        const int torrelin36TabWindow_SIZE2 = 1004;
        /// <summary>
        /// Link under the player whose link area opens the support page.
        /// </summary>
        LinkLabel lblEizouInfo;
        
        #endregion

        #endregion

        #region 生成

        /// <summary>
        /// 競走成績ウィンドウを生成
        /// </summary>
        /// <param name="control">コントロールインターフェース</param>
		public ResultWindow(ITotalControl control)
        {
            // The licence accessed through control is needed by Init, so it is stored before
            // anything else runs.
            this.control = control;
            // Creates every child control; Init and the base-class fields below rely on them
            // existing.
            InitializeComponent();

            // The window and main panel stay hidden until SetData has loaded content.
            this.Visible = false;
            this.pnlMain.Visible = false;
            this.canResize = true;
            // Records the designer sizes as the base class's reference values for later resizing.
            this.beforeHeight = this.Height;
            this.defaultHeight = this.Height;
            this.defaultSidePanelHeight = leftPanel.Height;
            this.defaultBottomPanelLocation = this.bottomPanel.Location.Y;

            // Layout, hotkey and alert setup must follow InitializeComponent because they
            // reposition the designer controls.
            this.Init();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Init()
        {
            string[] rightLabels = new string[] { "レース結果", "ヘルプ" }; 
            // Sets up the base header. The right labels are indexed from 0, so "ヘルプ" is index 1,
            // which Result_MouseClick checks to open help.
            this.Initialize(rightLabels, true, "レース結果",1, true, false);

            this.MouseClick += new System.Windows.Forms.MouseEventHandler(Result_MouseClick);

            // Panel for jumping to another race; its RaceChange event is routed to OnRaceChange.
            this.anotherRaceNamePanel = new Com.Solvaza.AnotherRaceName.AnotherRaceNamePanel(this.control, AnotherRaceNamePanel.LocalLayoutType.Result);

            this.anotherRaceNamePanel.RaceChange += new RaceChangeEventHandler(OnRaceChange);

            this.Controls.Add(this.anotherRaceNamePanel);

            // Three pages in the order of TAB_PAGE_NAMES. Index 0 is results, 1 is the entry table
            // and 2 is post-race comments, matching the SetPageTag and SetCourseLimitPage indices
            // used later.
            this.tabHeader = new CustomTabHeader(TAB_PAGE_NAMES.Length, CustomTabHeader.ImageType.Tab100);
            this.torrelin36TabWindow1.Controls.Add(this.tabHeader);
            this.tabHeader.AddPageRange(this.TAB_PAGE_NAMES);
            this.tabHeader.BringToFront();
            // Switching tabs re-renders webBrowser from the stored page HTML or the comment URL.
            this.tabHeader.SelectedIndexChanged += new System.EventHandler(this.tab_SelectedIndexChanged);

            // Adding the label to tabHeader moves it out of torrelin36TabWindow1, where the designer
            // placed it.
            this.tabHeader.Controls.Add(this.lblViewOrDetail);


            // Overrides the designer position and size of the player for the video layout.
            this.webMediaPlayer.Location = new Point(7, 6);
            this.webMediaPlayer.Size = new Size(364, 280);

            // Tab window starts 12 px to the right of the player: 7 + 364 + 12 = 383, so its width
            // becomes 1011 - 383 = 628.
            int plusSize = webMediaPlayer.Location.X + webMediaPlayer.Width + 12;
            this.torrelin36TabWindow1.Location = new Point(plusSize, 6);
            this.torrelin36TabWindow1.Size = new System.Drawing.Size(1011 - plusSize, this.torrelin36TabWindow1.Height);
            // Selects the narrow background that matches the video layout; ReSizeView switches
            // between this and the wide background.
            this.torrelin36TabWindow1.WindowReSize(Torrelin36TabWindow.SizeType.bg_626);
            // Header width leaves the header's left offset as margin on both sides.
            this.tabHeader.Size = new Size(this.torrelin36TabWindow1.Width - tabHeader.Location.X * 2, this.tabHeader.Height);

            // Browser fills the inner area of the framed tab window.
            this.webBrowser.Bounds = this.torrelin36TabWindow1.insideArea;
            // Places the info link 5 px below the player, at y = 6 + 280 + 5 = 291.
            this.lblEizouInfo.Location = new Point(webMediaPlayer.Location.X, webMediaPlayer.Location.Y + webMediaPlayer.Height + 5);
            
            this.label1.Cursor = CMN.curHand;

            // These snapshots are the video-layout bounds that ReSetWindowSize restores.
            pnlMainRectangle = this.pnlMain.Bounds;
            torrelin36TabWindow1Rectangle = this.torrelin36TabWindow1.Bounds;
            webBrowserRectangle = this.webBrowser.Bounds;
            pnlFooterRectangle = this.pnlFooter.Bounds;
            // Player is brought to the front so it is not covered by overlapping panels.
            this.webMediaPlayer.BringToFront();

            // Alert page numbers come from the licence. SetData recreates these windows when the
            // licence values change, and both the window and its MainPanel hide it on mouse leave.
            this.raceMoveAlert = new AlertWindow((int)this.control.License.RaceMoveAlert);
            this.raceMoveAlert.MouseLeave += new EventHandler(Solvaza_Mouse_Leave);
            this.raceMoveAlert.MainPanel.MouseLeave += new EventHandler(Solvaza_Mouse_Leave);

            // The alert page class is chosen by the licence and created by reflection. It needs a
            // parameterless constructor and must derive from BaseAlertCourseWindow, or the cast
            // throws.
            this.raceMoveAlertPage = (BaseAlertCourseWindow)Activator.CreateInstance(this.control.License.RaceMoveAlertPageType());
            this.horseDetailTrainingAlert = new AlertWindow((int)this.control.License.HorseDetailTrainingAlert);

            this.pnlFooter.BringToFront();
            this.lblViewOrDetail.BringToFront();

            // Page script calls into this window through window.external.
            this.webBrowser.ObjectForScripting = this;

            //ホットキー登録（Dllの関係で例外が発生する場合はホットキーなしで表示する）
            try
            {
                // An atom built from this instance's hash code gives an id for the hotkey. Any
                // exception is swallowed so the window still opens without the hotkey.
                this.g_atm = GlobalAddAtom("GlobalHotKey " + this.GetHashCode());
                // Reading Handle creates the window handle if needed; WM_HOTKEY then arrives in
                // WndProc.
                RegisterHotKey(base.Handle, this.g_atm, (int)0, Keys.Escape);
            }
            catch
            {
            }

            // Without comment rights, page 2 is flagged as limited, so selecting it navigates to
            // resultCommentUrl instead of showing cached HTML.
            if (!this.control.License.CanResultCommentDisplay())
            {
                tabHeader.SetCourseLimitPage(0, false);
                tabHeader.SetCourseLimitPage(1, false);
                tabHeader.SetCourseLimitPage(2, true);
            }

            // Comment URL is read from the licence here and again in SetData.
            this.resultCommentUrl = this.control.License.ResultCommentURL;
        }

        /// <summary>
        /// 映像についての質問リンククリック時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void YoutubeLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the support page with the system's default handler.
            System.Diagnostics.Process.Start(ClassConst.SUPPORT_INQ);
        }
        /// <summary>
        /// 競走成績ダイアログ閉じる時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResultWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            //ホットキー解放
            try
            {
                // Releases the hotkey and its atom using the same id registered in Init; failures
                // are ignored so closing still proceeds.
                UnregisterHotKey(base.Handle ,(int)this.g_atm);
                GlobalDeleteAtom(this.g_atm);
            }
            catch
            {
            }
        }

        /// <summary>
        /// ホットキー受信時、Flash Playerの窓を閉じる
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Normal message handling runs first; only the hotkey message gets extra work.
            base.WndProc(ref m);
            // Same value as WM_HOTKEY, sent for the Escape key registered in Init.
            if (m.Msg == 0x0312)
            {
                // Buffer of 100 characters; longer window titles are cut off before the match
                // below.
                StringBuilder ClassName = new StringBuilder(100);

                IntPtr hwnd = GetForegroundWindow();
                GetWindowText(hwnd, ClassName, ClassName.Capacity);
                string str = ClassName.ToString();
                Console.WriteLine(str);

                // Only a foreground window whose title contains this text is closed: Escape is
                // sent first, then the window is destroyed.
                if (str.Contains("Adobe Flash Player"))
                {
                    Console.WriteLine("Window Close");
                    SendKeys.Send("{ESC}");
                    DestroyWindow(hwnd);
                }
            }
        }

        #endregion

        #region データの設定

        /// <summary>
        /// データの設定
        /// </summary>
        /// <param name="data">作成窓で格納したデータ</param>
        public void SetData(IBaseDataClass data)
        {
			// The cast throws if the caller passes any other data class.
			this.data = (ResultDataClass)data;

			// The race ID comes from the current result search condition, not from data. The
			// footer buttons use it to open windows for the same race.
			ResultSearchCondition searchCon = (ResultSearchCondition)CreateResultWindow.GetCurrentCondition();
			tempRaceID = searchCon.RaceID;

            // Main panel stays hidden while the content is rebuilt, and is shown again at the end.
            this.pnlMain.Visible = false;

            // Recreates the alert only when the licence's page number differs from the one it was
            // built with, re-attaching the mouse-leave handlers to the new instance.
            if (this.raceMoveAlert.DispPage != (int)this.control.License.RaceMoveAlert)
            {
                this.raceMoveAlert = new AlertWindow((int)this.control.License.RaceMoveAlert);
                this.raceMoveAlert.MouseLeave += new EventHandler(Solvaza_Mouse_Leave);
                this.raceMoveAlert.MainPanel.MouseLeave += new EventHandler(Solvaza_Mouse_Leave);
            }
            // Likewise replaces the alert page object when the licence now names a different type.
            if(!this.raceMoveAlertPage.GetType().Equals(this.control.License.RaceMoveAlertPageType()))
            {
                this.raceMoveAlertPage = (BaseAlertCourseWindow)Activator.CreateInstance(this.control.License.RaceMoveAlertPageType());
            }
            if (this.horseDetailTrainingAlert.DispPage != (int)this.control.License.HorseDetailTrainingAlert)
            {
                this.horseDetailTrainingAlert = new AlertWindow((int)this.control.License.HorseDetailTrainingAlert);
            }

            // Refreshes the comment URL in case the licence changed since Init.
            this.resultCommentUrl = this.control.License.ResultCommentURL;

            // MOVIE_KEY stays empty when there is no movie code; otherwise it is the lower-case
            // hex MD5 of the movie code and licence key.
            string MOVIE_KEY = "";
            if (CMN.movieCode != null && CMN.movieCode != "")
            {
                // The code and key are joined with "$" and upper-cased as a whole before UTF-8
                // encoding.
                string BASEKEY = CMN.movieCode.ToString() + "$" + CMN.GmemLicenseKey;
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(BASEKEY.ToUpper());
                //常にMD5暗号化サービス プロバイダのインスタンスを作成する
                System.Security.Cryptography.MD5CryptoServiceProvider md5 =
                   new System.Security.Cryptography.MD5CryptoServiceProvider();

                //byte配列から、ハッシュ値を計算する
                byte[] bytesHash = md5.ComputeHash(bytes);

                //Clearメソッドを使用して、暗号オブジェクトのすべてのリソースを手動で解放します。
                md5.Clear();
                // Each of the 16 hash bytes becomes two lower-case hex digits, giving a
                // 32-character key.
                System.Text.StringBuilder result = new System.Text.StringBuilder();
                foreach (byte b in bytesHash)
                {
                    //2桁の16進数文字列にして文字列を連結
                    result.Append(b.ToString("x2"));
                }

                MOVIE_KEY = result.ToString();

            }
            // Player version by OS: NT 10 or later gives "3", NT 6.2 and 6.3 give "2", and NT 6.1,
            // 6.0 and non-NT platforms keep "1". For example, version 6.3 takes the Major >= 6
            // branch, then Minor >= 2, giving "2".
            string playVersion;
            playVersion = "1";
            System.OperatingSystem os = Environment.OSVersion;
            if (os.Platform == PlatformID.Win32NT)
            {
                if (os.Version.Major >= 10)
                {
                    playVersion = "3";
                }
                else if (os.Version.Major >= 6)
                {
                    if (os.Version.Minor >= 2)
                    {
                        playVersion = "2"; //Windows8/8.1
                    }
                    else if (os.Version.Minor >= 1)
                    {
                        playVersion = "1"; //Windows7
                    }
                }
            }

            // Fills the URL template with race ID, movie code, key and player version. The
            // "&player=1" suffix is added both to Tag and to Url so the same string can be reused
            // later with "&browser=1".
            string moviePlayURL = string.Format(ClassConst.RESULT_EIZOU_FLASH_URL, tempRaceID, CMN.movieCode, MOVIE_KEY, playVersion);
            webMediaPlayer.Tag = moviePlayURL + "&player=1";
            webMediaPlayer.Url = new Uri(moviePlayURL + "&player=1");


            // Race name panel shows the new race and its neighbours.
            this.anotherRaceNamePanel.SetData(this.data.RaceNameData);

            // Dates are compared as "yyyy/MM/dd" strings, whose character order matches date
            // order. Races before this cutoff get image 3 on all four footer buttons, so their
            // handlers ignore clicks.
            if (0 > this.data.RaceNameData.StRace.strRaceDate.CompareTo("2007/08/11"))
            {
                this.lblChokyo.ImageIndex = 3;
                this.lblColumn.ImageIndex = 3;
                this.lblComment.ImageIndex = 3;
                this.lblBaken.ImageIndex = 3;
            }
            else
            {
                this.lblChokyo.ImageIndex = 0;
                this.lblColumn.ImageIndex = 0;
                this.lblComment.ImageIndex = 0;
                this.lblBaken.ImageIndex = 0;
            }

            //各ページごとにHtmlデータを保持
            this.tabHeader.Tag = "";
            // Clears every page and the detail HTML so nothing from the previous race can be
            // shown.
            this.tabHeader.SetPageTag(0, "");
            this.tabHeader.SetPageTag(1, "");
            this.tabHeader.SetPageTag(2, "");

            // Limit flags are reset on every load: page 2 is limited only without comment rights,
            // and pages 0 and 1 never are.
            if (!this.control.License.CanResultCommentDisplay())
            {
                tabHeader.SetCourseLimitPage(0, false);
                tabHeader.SetCourseLimitPage(1, false);
                tabHeader.SetCourseLimitPage(2, true);
            }
            else
            {
                tabHeader.SetCourseLimitPage(0, false);
                tabHeader.SetCourseLimitPage(1, false);
                tabHeader.SetCourseLimitPage(2, false);
            }

            // Each HTML entry is routed by PageInfo. Unknown values are skipped, and if a PageInfo
            // repeats, the later entry overwrites the earlier one.
            for (int k = 0; k < this.data.HtmlList.Count; k++)
            {
                switch (this.data.HtmlList[k].PageInfo)
                {
                    // Detail HTML is kept in the header's own Tag and shown only in the full-width
                    // detail layout.
                    case "ResultSeisekiDetail":
                        if (this.control.License.CanHorseDetailDisplay())
                        {
                            this.tabHeader.Tag = this.data.HtmlList[k].HtmlText;
                        }
                        else
                        {
                            // Without horse detail rights, the time icon is swapped for the "none"
                            // icon in the detail HTML.
                            this.tabHeader.Tag = this.data.HtmlList[k].HtmlText.Replace(strTimeIcon, strTimeIconNone);
                        }
                        break;
                    case "ResultSeiseki":
                        tabHeader.SetPageTag(0, this.data.HtmlList[k].HtmlText);
                        break;
                    case "ResultSyutuba":
                        tabHeader.SetPageTag(1, this.data.HtmlList[k].HtmlText);
                        break;
                    // Comment HTML is stored only when allowed; otherwise page 2 keeps "" and its
                    // limit flag routes display to resultCommentUrl.
                    case "ResultComment":
                        if (this.control.License.CanResultCommentDisplay())
                        {
                            tabHeader.SetPageTag(2, this.data.HtmlList[k].HtmlText);
                        }
                        break;
                }

            }

            //制限ページの場合はコメントURLを表示する
            if (tabHeader.GetSelectedPageTagLimitFlg() && tabHeader.VisibleButton)
            {
                // Navigation is enabled before navigating; webBrowser_DocumentCompleted turns it
                // off again once a non-limited page has loaded.
                webBrowser.AllowNavigation = true;
                webBrowser.Navigate(resultCommentUrl);
	        }
            else if (tabHeader.VisibleButton)
            {
                // Video layout with the buttons visible shows the selected page's cached HTML.
                this.webBrowser.CustomDocument = tabHeader.GetSelectedPageTag();
            }
            else
            {
                // Buttons hidden means ReSizeView put the window in the detail layout, so the
                // detail HTML is shown.
                this.webBrowser.CustomDocument = this.tabHeader.Tag.ToString();
            }

            // Everything is made visible only after the content has been set.
            this.anotherRaceNamePanel.Visible = true;
            this.pnlMain.Visible = true;
            this.Visible = true;
            this.Refresh();
        }

        /// <summary>
        /// ウィンドウ閉じる
        /// </summary>
        public void OwnClose()
        {
            // Public close entry point that goes through the normal FormClosing path, which also
            // releases the hotkey.
            this.Close();
        }

        #endregion

        #region サイズ変更

        /// <summary>
        /// ウィンドウサイズ変更
        /// </summary>
        /// <param name="size">変更値を格納したサイズ構造体</param>
        public override void ChangeWindowSize(Size size)
        {
            // The delta is applied to the panel, browser and tab window, and the footer moves down
            // by the same amount to stay at the bottom. For example, a delta of 40 adds 40 to each
            // height and to the footer's Y.
            this.pnlMain.Height += size.Height;
            this.webBrowser.Height += size.Height;
            this.torrelin36TabWindow1.Height += size.Height;
            pnlFooter.Location = new Point(pnlFooter.Location.X, pnlFooter.Location.Y + size.Height);
        }

        /// <summary>
        /// ウィンドウサイズ再設定
        /// </summary>
        public override void ReSetWindowSize()
        {
            // Restores the snapshot bounds from Init or the latest ReSizeView.
            this.pnlMain.Bounds = this.pnlMainRectangle;
            if (webMediaPlayer.Visible)
            {
                this.webBrowser.Bounds = this.webBrowserRectangle;
            }
            else
            {
                // In the detail layout the footer is hidden, so the browser also takes over the
                // footer's height (22 px in the designer).
                this.webBrowser.Bounds = new Rectangle(webBrowserRectangle.X, webBrowserRectangle.Y, webBrowserRectangle.Width, webBrowserRectangle.Height + pnlFooter.Height);
            }

            this.torrelin36TabWindow1.Bounds = this.torrelin36TabWindow1Rectangle;
            pnlFooter.Bounds = pnlFooterRectangle;
        }

        /// <summary>
        /// 成績詳細出馬表表示切替
        /// </summary>
        /// <param name="type"></param>
        private void ReSizeView(ViewType type)
        {
            // Returns early when the requested layout is already showing: MovieResult means the
            // player is hidden, and PulledOut means it is shown.
            if ((this.webMediaPlayer.Visible == false && type == ViewType.MovieResult) ||
                (this.webMediaPlayer.Visible == true && type == ViewType.PulledOut))
            {
                return;
            }

            // Main panel is hidden during the relayout and shown again at the end.
            this.pnlMain.Visible = false;

            if (type == ViewType.MovieResult)
            {
                // Detail layout: the player, info link and footer are hidden, and the label now
                // offers the way back.
                lblViewOrDetail.Text = "映像結果へ";
                this.webMediaPlayer.Visible = false;
                this.lblEizouInfo.Visible = false;
                pnlFooter.Visible = false;
                // Tab window spans the full width from x = 7 with width 1004 and the wide
                // background.
                this.torrelin36TabWindow1.Location = new Point(7, 6);
                this.torrelin36TabWindow1.Size = new System.Drawing.Size(torrelin36TabWindow_SIZE2, this.torrelin36TabWindow1.Height);
                this.torrelin36TabWindow1.WindowReSize(Torrelin36TabWindow.SizeType.bg_1002);
                // Browser width keeps its left offset as margin on both sides, and its height
                // gains the hidden footer's height.
                this.webBrowser.Size = new Size(this.torrelin36TabWindow1.Width - webBrowser.Location.X * 2, this.webBrowser.Height + pnlFooter.Height);

                // SetData and the page display logic read VisibleButton to tell which layout is
                // active.
                this.tabHeader.VisibleButton = false;
            }
            else
            {
                lblViewOrDetail.Text = "成績詳細へ";
                this.webMediaPlayer.Visible = true;
                this.lblEizouInfo.Visible = true;
                pnlFooter.Visible = true;
                // Video layout uses the same arithmetic as Init: x = 383 and width 628.
                int plusSize = webMediaPlayer.Location.X + webMediaPlayer.Width + 12;
                this.torrelin36TabWindow1.Location = new Point(plusSize, 6);
                this.torrelin36TabWindow1.Size = new System.Drawing.Size(1011 - plusSize, this.torrelin36TabWindow1.Height);
                this.torrelin36TabWindow1.WindowReSize(Torrelin36TabWindow.SizeType.bg_626);
                // Browser gives the footer's height back so the footer fits below it.
                this.webBrowser.Size = new Size(this.torrelin36TabWindow1.Width - webBrowser.Location.X * 2, this.webBrowser.Height - pnlFooter.Height);
                this.tabHeader.VisibleButton = true;
            }

            // Header width is recalculated for the new tab window width in both layouts.
            this.tabHeader.Size = new Size(this.torrelin36TabWindow1.Width - tabHeader.Location.X * 2, this.tabHeader.Height);

            // Snapshots take the new X and Width but keep the old Y and Height, so ReSetWindowSize
            // restores the current layout at its original height.
            torrelin36TabWindow1Rectangle = new Rectangle(this.torrelin36TabWindow1.Location.X, this.torrelin36TabWindow1Rectangle.Y, this.torrelin36TabWindow1.Width, this.torrelin36TabWindow1Rectangle.Height);
            webBrowserRectangle = new Rectangle(this.webBrowser.Location.X, webBrowserRectangle.Y, this.webBrowser.Width, this.webBrowserRectangle.Height);
            // Label is placed 8 px in from the tab window's right edge, and its label height plus
            // 13 px above the browser.
            this.lblViewOrDetail.Location = new Point(this.torrelin36TabWindow1.Width - this.lblViewOrDetail.Width - 8, this.webBrowser.Location.Y - this.lblViewOrDetail.Height - 13);
            this.pnlMain.Visible = true;
        }

        #endregion

        #region イベント

        /// <summary>
        /// タブの切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tab_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //制限ページの場合はコメントURLを表示する
            if (tabHeader.GetSelectedPageTagLimitFlg() )
            {
                // A limited page (comments without rights) shows the remote comment URL instead of
                // stored HTML.
                webBrowser.AllowNavigation = true;
                webBrowser.Navigate(resultCommentUrl);
            }
            else
            {
                // Other pages render the HTML that SetData stored for the newly selected index.
                webBrowser.CustomDocument = tabHeader.GetSelectedPageTag();
            }
        }

        /// <summary>
        /// 成績詳細閉じる表示切替イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblViewOrDetail_Click(object sender, System.EventArgs e)
        {
            // Player visible means the video layout is active, so the click switches to the detail
            // layout and shows the detail HTML.
            if (this.webMediaPlayer.Visible)
            {
                ReSizeView(ViewType.MovieResult);
                webBrowser.CustomDocument = this.tabHeader.Tag.ToString();
            }
            else
            {
                // Otherwise the click returns to the video layout and shows the selected page
                // again.
                ReSizeView(ViewType.PulledOut);
                //制限ページの場合はコメントURLを表示する
                if (tabHeader.GetSelectedPageTagLimitFlg() )
                {
                    webBrowser.AllowNavigation = true;
                    // Browser is hidden while the limited page loads; webBrowser_DocumentCompleted
                    // makes it visible again.
                    webBrowser.Visible = false;
                    webBrowser.Navigate(resultCommentUrl);
                }
                else
                {
                    this.webBrowser.CustomDocument = tabHeader.GetSelectedPageTag();
                }
            }
        }

        /// <summary>
        /// タブを移動する
        ///     予想コラム:0
        ///     調教タイム:1
        ///     レース前コメント:2
        ///     馬券:3
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void statusItem_Click(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only a left click opens a window.
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }

            Label selectedLabel = (Label)sender;
            ICreateWindow w;

            // Disabled buttons (image 3, set for older races in SetData) do nothing.
            if (selectedLabel.ImageIndex == 3)
            {
                return;
            }

            // Designer Tag values "0" to "3" select the column, training, pre-race comment and
            // purchase windows, each opened for tempRaceID through control.
            switch (selectedLabel.Tag.ToString())
            {
                case "0":
                    w = CreateExpectColumnWindow.GetInstance(new ExpectColumnSearchCondition(this.tempRaceID));
                    control.CreateWindow(w);
                    return;

                case "1":
                    w = CreateTrainingWindow.GetInstance(new TrainingSearchCondition(this.tempRaceID));
                    control.CreateWindow(w);
                    return;

                case "2":
                    // This condition also gets RaceID assigned after construction.
                    var condition = new CommentSearchCondition(this.tempRaceID);

                    condition.RaceID = this.tempRaceID;
                    w = CreateCommentWindow.GetInstance(condition);
                    control.CreateWindow(w);
                    return;

                case "3":
                    w = CreatePurchaseWindow.GetInstance(new PurchaseSearchCondition(this.tempRaceID));
                    control.CreateWindow(w);
                    return;
            }
        }

        /// <summary>
        /// 予想コラム・調教タイム・レース前コメント・買い目のマウスの移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void statusItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }

            Label selectedLabel = (Label)sender;

            if (selectedLabel.ImageIndex == 3)
            {
                return;
            }

            // Shows the pressed image while the left button is down.
            selectedLabel.ImageIndex = 1;
        }

        /// <summary>
        /// 予想コラム・調教タイム・レース前コメント・買い目のマウスの移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void statusItem_MouseHover(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Wired to MouseUp in the designer, so releasing the left button switches the image
            // from pressed back to hover.
            if (e.Button != System.Windows.Forms.MouseButtons.Left)
            {
                return;
            }

            Label selectedLabel = (Label)sender;

            if (selectedLabel.ImageIndex == 3)
            {
                return;
            }

            selectedLabel.ImageIndex = 2;
        }

        /// <summary>
        /// 予想コラム・調教タイム・レース前コメント・買い目のマウスの乗り
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void statusItem_MouseEnter(object sender, System.EventArgs e)
        {
            // Hover image on enter, unless the button is disabled.
            Label selectedLabel = (Label)sender;

            if (selectedLabel.ImageIndex == 3)
            {
                return;
            }

            selectedLabel.ImageIndex = 2;
        }
        /// <summary>
        /// 予想コラム・調教タイム・レース前コメント・買い目のマウスの乗り外し
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void statusItem_MouseLeave(object sender, System.EventArgs e)
        {
            // Normal image on leave, unless the button is disabled.
            Label selectedLabel = (Label)sender;

            if (selectedLabel.ImageIndex == 3)
            {
                return;
            }

            selectedLabel.ImageIndex = 0;
        }

        /// <summary>
        /// レース移動
        /// </summary>
        /// <param name="setCondition"></param>
        private void OnRaceChange(string setCondition)
        {
            // When the licence limits races and the target is not in the allowed list, the top
            // window opens with CanGotoNextPage off and this window closes instead of changing
            // race.
            if (this.control.License.IsRaceLimit())
            {
                if (!data.RaceNameData.RaceLimit.Search(setCondition))
                {
                    ICreateWindow topWindow = CreateTopWindow.GetInstance();
                    ((CreateTopWindow)topWindow).CanGotoNextPage = false;
                    control.CreateWindow(topWindow);
                    this.Close();
                    return;
                }
            }

            // Allowed targets open as a new result window request through control.
            ICreateWindow w = CreateResultWindow.GetInstance(new ResultSearchCondition(setCondition));

            control.CreateWindow(w);
        }

        /// <summary>
        /// WebBrowser documentcomplited event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // After a non-limited page that CheckDisplayPage accepts has loaded, navigation is
            // turned off so links in the cached HTML cannot replace it.
            if (!tabHeader.GetSelectedPageTagLimitFlg() && webBrowser.CheckDisplayPage())
            {
                webBrowser.AllowNavigation = false;
                // Horse image marks are applied to every page except the comment page (index 2) in
                // the video layout.
                if (!(this.webMediaPlayer.Visible && this.tabHeader.SelectedIdx == 2))
                {
                    CMN.SetCheckHorseImage(webBrowser.Document, CMN.SetCheckHorseType.All);
                }
            }
            else if (tabHeader.GetSelectedPageTagLimitFlg())
            {
                // Limited page has finished loading, so the browser hidden in
                // lblViewOrDetail_Click is shown again.
                webBrowser.Visible = true;
            }
        }

        /// <summary>
        /// アップセル表示ボタンにマウスが乗った時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_AlertButton_Click(object sender, EventArgs e)
        {
            // Wired to MouseEnter of lblViewOrDetail. For users without the higher course, or on
            // trial, it pops up the centred alert when this window is the active form and returns
            // without underlining; otherwise it underlines the label.
            Label b = (Label)sender;
            if (!CMN.MoreCourseUser || CMN.TryalUser)
            {
                if (Form.ActiveForm == this.TopLevelControl)
                {
                    if (!raceMoveAlert.Visible || !raceMoveAlert.Created)
                    {
                        this.raceMoveAlert.StartPosition = FormStartPosition.CenterScreen;
                        this.raceMoveAlert.Show(this);
                        return;
                    }
                }
            }
            //マウスオーバー時は下線を表示する
            b.Font = new Font(b.Font, FontStyle.Underline);
        }

        /// <summary>
        /// アップセル画面外でマウス＋アップセルWindow非表示
        ///アップセル表示ボタン外でマウス＋アップセルWindow非表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_AlertButton_MouseLeave(Object sender, EventArgs e)
        {
            // Underline is removed first, then the cursor position is converted into the alert's
            // and the player's client coordinates.
            Label b = (Label)sender;
            b.Font = new Font(b.Font, FontStyle.Regular);
            //alert画面上にマウスがある場合はマウスアウトしないようにする
            Point q = this.raceMoveAlert.PointToClient(MousePosition);
            Point r = this.webMediaPlayer.PointToClient(MousePosition);

            // Alert is hidden only when the cursor is outside both the alert and the player. A
            // point counts as outside when a coordinate is negative or larger than the control's
            // size.
            if (this.raceMoveAlert != null && !this.raceMoveAlert.IsDisposed && this.raceMoveAlert.Visible)
            {
                if (q.X < 0 || q.Y < 0 || q.X > this.raceMoveAlert.Size.Width || q.Y > this.raceMoveAlert.Size.Height)
                {
                    if (r.X < 0 || r.Y < 0 || r.X > this.webMediaPlayer.Size.Width || r.Y > this.webMediaPlayer.Size.Height)
                    {
                        this.raceMoveAlert.Hide();
                    }
                }
            }
        }

        /// <summary>
        /// アップセルコース表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_AlertButton_Course_Click(object sender, EventArgs e)
        {
            // Exceptions from showing the dialog or starting the process are swallowed.
            try
            {
                // Restricted or trial users get the modal upsell page, and LockFlag then
                // suppresses the next CheckUserCorseOn popup.
                if (!CMN.MoreCourseUser || CMN.TryalUser)
                {
                    this.raceMoveAlertPage.InitContents((int)this.control.License.RaceMoveAlertPage);
                    this.raceMoveAlertPage.StartPosition = FormStartPosition.CenterScreen;
                    this.raceMoveAlertPage.ShowDialog(this);
                    this.LockFlag = true;
                }
                else if (webMediaPlayer.Tag != null && webMediaPlayer.Tag.ToString() != "")
                {
                    // Other users open the video URL saved in Tag, with "&browser=1" appended, in
                    // the default handler.
                    System.Diagnostics.Process.Start(webMediaPlayer.Tag.ToString() + "&browser=1");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// ヘッダのヘルプ選択時にヘルプページを表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Result_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Opens help only when the header label at index 1 ("ヘルプ") is selected.
                if (this.IsSelected && this.SelectedIndex == 1)
                {
                    System.Diagnostics.Process.Start(ClassConst.HELP_LINK_URL);
                }
            }
            catch
            {
            }
        }

        #endregion

        #region javascriptから呼ばれるファンクション

        /// <summary>
        /// javaScriptから馬Detail表示
        /// </summary>
        /// <param name="horseId"></param>
        public void DispDetailHorseWindow(string horseId)
        {
            // Called from page script with a horse ID; opens the horse detail window through
            // control.
            ICreateWindow w = CreateHorseDetailWindow.GetInstance(new HorseDetailSearchCondition(horseId));

            control.CreateWindow(w);
        }

        /// <summary>
        /// javaScriptから調教師Detail表示
        /// </summary>
        /// <param name="trainerId"></param>
        public void DispDetailTyokyoshiWindow(string trainerId)
        {
            // Called from page script with a trainer ID.
            ICreateWindow w = CreateTrainerDetailWindow.GetInstance(new TrainerDetailSearchCondition(trainerId));

            control.CreateWindow(w);
        }

        /// <summary>
        /// javaScriptから騎手Detail表示
        /// </summary>
        /// <param name="jockeyId"></param>
        public void DispDetailJockeyWindow(string jockeyId)
        {
            // Called from page script with a jockey ID.
            ICreateWindow w = CreateJockeyDetailWindow.GetInstance(new JockeyDetailSearchCondition(jockeyId));
            control.CreateWindow(w);
        }

        /// <summary>
        /// javaScriptからユーザーコース案内を表示
        /// </summary>
        public void CheckUserCorseOn()
        {
            // Popup appears only without horse detail rights, when no modal dialog has just run,
            // and when this window is the active form.
            if (!this.control.License.CanHorseDetailDisplay() && !this.LockFlag && Form.ActiveForm == this.TopLevelControl)
            {
                // Centres the alert horizontally on the cursor, 24 px below it. For example, with
                // the cursor at x = 100 and an alert width of 300, Left becomes -50 and the next
                // check moves it to 6.
                this.horseDetailTrainingAlert.Location = new Point(MousePosition.X - this.horseDetailTrainingAlert.Width / 2, MousePosition.Y + 24);
                if (this.horseDetailTrainingAlert.Left < 0)
                {
                    this.horseDetailTrainingAlert.Left = 6;
                }
                // Keeps the right edge 6 px inside the primary screen's working area.
                if (this.horseDetailTrainingAlert.Left + this.horseDetailTrainingAlert.Width > Screen.PrimaryScreen.WorkingArea.Width)
                {
                    this.horseDetailTrainingAlert.Left = Screen.PrimaryScreen.WorkingArea.Width - this.horseDetailTrainingAlert.Width - 6;
                }
                // If the alert would run past the bottom, it flips to 24 px above the cursor.
                if (this.horseDetailTrainingAlert.Top + this.horseDetailTrainingAlert.Height > Screen.PrimaryScreen.WorkingArea.Height)
                {
                    this.horseDetailTrainingAlert.Top = MousePosition.Y - this.horseDetailTrainingAlert.Height - 24;
                }
                this.horseDetailTrainingAlert.StartPosition = FormStartPosition.Manual;
                this.horseDetailTrainingAlert.Show(this);
            }
            // Flag is cleared on every call, so the suppression after a modal dialog lasts for one
            // call only.
            this.LockFlag = false;
        }

        /// <summary>
        /// javaScriptからユーザーコース案内を非表示
        /// </summary>
        public void CheckUserCorseOff()
        {
            // Hides the alert only if it still exists and has not been disposed.
            if (this.horseDetailTrainingAlert != null && !this.horseDetailTrainingAlert.IsDisposed)
            {
                this.horseDetailTrainingAlert.Hide();
            }
        }
        #endregion

        #region 馬調教タイム詳細

        /// <summary>
        /// 馬調教タイム詳細表示
        /// </summary>
        /// <param name="horseID"></param>
        public void DispDetailHorseTrainingWindow(string horseID)
        {
            // Without detail rights but with alert rights, and no recent modal, alert page 2 is
            // shown modally instead of opening the training view.
            if (!this.control.License.CanHorseDetailDisplay() && this.control.License.CanHorseDetailAlertDisplay() && !LockFlag)
            {
                this.raceMoveAlertPage.InitContents(2);
                this.raceMoveAlertPage.StartPosition = FormStartPosition.CenterScreen;
                this.raceMoveAlertPage.ShowDialog(this);
                this.LockFlag = true;
            }
            else
            {
                // Otherwise opens horse detail on its training section.
                ICreateWindow w = CreateHorseDetailWindow.GetInstance(new HorseDetailSearchCondition(HorseDetailSearchCondition.Type.Training, horseID));

                control.CreateWindow(w);
            }
        }

        private void webMediaPlayer_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Attaches hover and leave handlers to every HTML element each time a document
            // finishes loading in the player.
            for (int i = 0; i < this.webMediaPlayer.Document.GetElementsByTagName("HTML").Count; i++)
            {
                this.webMediaPlayer.Document.GetElementsByTagName("HTML")[i].MouseOver += new HtmlElementEventHandler(webBrowser_HorseTrainning);
                this.webMediaPlayer.Document.GetElementsByTagName("HTML")[i].MouseLeave += new HtmlElementEventHandler(webBrowser_HorseTrainning_Leave);
            }
        }

        /// <summary>
        /// マウスオーバーのちらつき防止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void webBrowser_HorseTrainning(Object sender, HtmlElementEventArgs e)
        {
            // Alert is shown only when the mouse comes from outside the document (FromElement is
            // null), so moves between inner elements do not re-trigger it.
            if ((!this.control.License.CanRaceMoveDisplay() && Form.ActiveForm == this.TopLevelControl) &&
                e.FromElement == null)
            {
                if (!this.raceMoveAlert.Visible || !this.raceMoveAlert.Created)
                {
                    this.raceMoveAlert.StartPosition = FormStartPosition.CenterScreen;
                    this.raceMoveAlert.Show(this);
                }
            }
        }
        private void webBrowser_HorseTrainning_Leave(Object sender, HtmlElementEventArgs e)
        {

            //alert画面上にマウスがある場合はマウスアウトしないようにする
            Point q = this.raceMoveAlert.PointToClient(MousePosition);
            // Here the exempt areas are the alert and label1; the alert stays up while the cursor
            // is over either.
            Point r = this.label1.PointToClient(MousePosition);
            if (this.raceMoveAlert != null && !this.raceMoveAlert.IsDisposed && this.raceMoveAlert.Visible)
            {
                if (q.X < 0 || q.Y < 0 || q.X > this.raceMoveAlert.Size.Width || q.Y > this.raceMoveAlert.Size.Height)
                {
                    if (r.X < 0 || r.Y < 0 || r.X > this.label1.Size.Width || r.Y > this.label1.Size.Height)
                    {
                        this.raceMoveAlert.Hide();

                    }
                }
            }
        }

        /// <summary>
        /// アップセルWindowからマウスが外れた時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Solvaza_Mouse_Leave(Object sender, EventArgs e)
        {
            // Alert hides only when the cursor is outside the player, label1 and the alert itself,
            // all three checked in client coordinates.
            Point q = this.raceMoveAlert.PointToClient(MousePosition);
            Point r = this.webMediaPlayer.PointToClient(MousePosition);
            Point w = this.label1.PointToClient(MousePosition);
            if (r.X < 0 || r.Y < 0 || r.X > this.webMediaPlayer.Size.Width || r.Y > this.webMediaPlayer.Size.Height)
            {
                if (w.X < 0 || w.Y < 0 || w.X > this.label1.Size.Width || w.Y > this.label1.Size.Height)
                {
                    if (q.X < 0 || q.Y < 0 || q.X > this.raceMoveAlert.Size.Width || q.Y > this.raceMoveAlert.Size.Height)
                    {
                        this.raceMoveAlert.Hide();
                    }
                }
            }
        }

        private void webMediaPlayer_WebClick(object sender, MouseEventArgs e)
        {
            // Clicking the player without race move rights shows the modal upsell page and sets
            // LockFlag.
            if (!this.control.License.CanRaceMoveDisplay())
            {
                this.raceMoveAlertPage.InitContents((int)this.control.License.RaceMoveAlertPage);
                this.raceMoveAlertPage.StartPosition = FormStartPosition.CenterScreen;
                this.raceMoveAlertPage.ShowDialog(this);
                this.LockFlag = true;
            }
        }
        #endregion

        /// <summary>
        /// 新しいウィンドウを開かず、リンク先のページを既定のブラウザで表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void webMediaPlayer_NewWindow(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // New browser windows are always cancelled; a link may still open externally below.
            e.Cancel = true;

            // Each null check below simply returns, leaving the new window cancelled.
            var _8video = sender as WebBrowser;

            if (_8video == null)
                return;

            if (_8video.Document == null)
                return;

            if (_8video.Document.ActiveElement == null)
                return;

            string href = _8video.Document.ActiveElement.GetAttribute("href");
            Uri linkUri;
            // Only an absolute http or https href is passed to the default browser.
            if (!string.IsNullOrEmpty(href)
                && Uri.TryCreate(href, UriKind.Absolute, out linkUri)
                && (linkUri.Scheme == Uri.UriSchemeHttp || linkUri.Scheme == Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(linkUri.AbsoluteUri);
            }
        }

        /// <summary>
        /// 使用中のリソースを解放する
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when called from Dispose, then lets the base class
            // clean up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 各コンポーネントの設定
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultWindow));
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.pnlMain = new System.Windows.Forms.Panel();
            this.webMediaPlayer = new EizouResult();
            this.lblEizouInfo = new System.Windows.Forms.LinkLabel();
            this.label1 = new Label();
            this.torrelin36TabWindow1 = new Torrelin36TabWindow();
            this.lblViewOrDetail = new Label();
            this.pnlFooter = new Panel();
            this.lblBaken = new Label();
            this.lblComment = new Label();
            this.lblChokyo = new Label();
            this.lblColumn = new Label();
            this.webBrowser = new CustomWebBrowser();
            this.pnlMain.SuspendLayout();
            this.torrelin36TabWindow1.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgList
            // 
            this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            this.imgList.Images.SetKeyName(0, "button_blue_1.gif");
            this.imgList.Images.SetKeyName(1, "button_blue_3.gif");
            this.imgList.Images.SetKeyName(2, "button_blue_2.gif");
            this.imgList.Images.SetKeyName(3, "button_blue_none.gif");
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.webMediaPlayer);
            this.pnlMain.Controls.Add(this.lblEizouInfo);
            this.pnlMain.Controls.Add(this.torrelin36TabWindow1);
            this.pnlMain.Location = new System.Drawing.Point(4, 76);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1016, 654);
            this.pnlMain.TabIndex = 15;
            // 
            // webMediaPlayer
            // 
            this.webMediaPlayer.AllowWebBrowserDrop = false;
            this.webMediaPlayer.Location = new System.Drawing.Point(8, 12);
            this.webMediaPlayer.MinimumSize = new System.Drawing.Size(20, 20);
            this.webMediaPlayer.Name = "webMediaPlayer";
            this.webMediaPlayer.ScrollBarsEnabled = false;
            this.webMediaPlayer.Size = new System.Drawing.Size(327, 201);
            this.webMediaPlayer.TabIndex = 16;
            this.webMediaPlayer.TabStop = false;
            this.webMediaPlayer.WebBrowserShortcutsEnabled = false;
            this.webMediaPlayer.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webMediaPlayer_DocumentCompleted);
            this.webMediaPlayer.WebClick += new System.Windows.Forms.MouseEventHandler(webMediaPlayer_WebClick);
            this.webMediaPlayer.NewWindow += new CancelEventHandler(webMediaPlayer_NewWindow);
            // 
            // lblEizouInfo
            // 
            this.lblEizouInfo.Cursor = Cursors.Default;
            this.lblEizouInfo.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblEizouInfo.ForeColor = System.Drawing.Color.Black;
            this.lblEizouInfo.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblEizouInfo.Location = new System.Drawing.Point(0,  222);
            this.lblEizouInfo.Name = "lblEizouInfo";
            this.lblEizouInfo.Size = new System.Drawing.Size(377, 280);
            this.lblEizouInfo.TabIndex = 15;
            this.lblEizouInfo.TabStop = true;
            this.lblEizouInfo.Text = "レース映像についてよくいただくご質問(配信時間、画質など)は、こちらをご確認ください";
            this.lblEizouInfo.TextAlign = ContentAlignment.TopLeft;
            this.lblEizouInfo.LinkArea = new LinkArea(31, 3);
            this.lblEizouInfo.LinkClicked += new LinkLabelLinkClickedEventHandler(this.YoutubeLinkLabel_LinkClicked);
            // 
            // torrelin36TabWindow1
            // 
            this.torrelin36TabWindow1.BackColor = System.Drawing.Color.White;
            this.torrelin36TabWindow1.BackgroundImageLayout = ImageLayout.None;
            this.torrelin36TabWindow1.Controls.Add(this.lblViewOrDetail);
            this.torrelin36TabWindow1.Controls.Add(this.pnlFooter);
            this.torrelin36TabWindow1.Controls.Add(this.webBrowser);
            this.torrelin36TabWindow1.Location = new System.Drawing.Point(386, 5);
            this.torrelin36TabWindow1.Name = "torrelin36TabWindow1";
            this.torrelin36TabWindow1.Size = new System.Drawing.Size(627, 643);
            this.torrelin36TabWindow1.TabIndex = 0;
            // 
            // lblViewOrDetail
            // 
            this.lblViewOrDetail.BackColor = System.Drawing.Color.FromArgb(96, 110, 207);
            this.lblViewOrDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblViewOrDetail.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblViewOrDetail.ForeColor = System.Drawing.Color.White;
            this.lblViewOrDetail.Image = ((System.Drawing.Image)(resources.GetObject("lblViewOrDetail.Image")));
            this.lblViewOrDetail.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblViewOrDetail.Location = new System.Drawing.Point(536, 7);
            this.lblViewOrDetail.Name = "lblViewOrDetail";
            this.lblViewOrDetail.Size = new System.Drawing.Size(82, 14);
            this.lblViewOrDetail.TabIndex = 5;
            this.lblViewOrDetail.Text = "成績詳細へ";
            this.lblViewOrDetail.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblViewOrDetail.MouseLeave += new System.EventHandler((this.Label_AlertButton_MouseLeave));
            this.lblViewOrDetail.Click += new System.EventHandler(this.lblViewOrDetail_Click);
            this.lblViewOrDetail.MouseEnter += new System.EventHandler(this.Label_AlertButton_Click);
            // 
            // pnlFooter
            //
            this.pnlFooter.BackColor = System.Drawing.Color.FromArgb(96, 110, 207);
            this.pnlFooter.Controls.Add(this.lblBaken);
            this.pnlFooter.Controls.Add(this.lblComment);
            this.pnlFooter.Controls.Add(this.lblChokyo);
            this.pnlFooter.Controls.Add(this.lblColumn);
            this.pnlFooter.Location = new System.Drawing.Point(8, 615);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(612, 22);
            this.pnlFooter.TabIndex = 8;
            // 
            // lblBaken
            // 
            this.lblBaken.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblBaken.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBaken.ForeColor = System.Drawing.Color.White;
            this.lblBaken.ImageIndex = 0;
            this.lblBaken.ImageList = this.imgList;
            this.lblBaken.Location = new System.Drawing.Point(502, 1);
            this.lblBaken.Name = "lblBaken";
            this.lblBaken.Size = new System.Drawing.Size(110, 21);
            this.lblBaken.TabIndex = 2;
            this.lblBaken.Tag = "3";
            this.lblBaken.Text = "馬券";
            this.lblBaken.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBaken.MouseLeave += new System.EventHandler(this.statusItem_MouseLeave);
            this.lblBaken.MouseDown += new System.Windows.Forms.MouseEventHandler(this.statusItem_MouseDown);
            this.lblBaken.MouseClick += new System.Windows.Forms.MouseEventHandler(this.statusItem_Click);
            this.lblBaken.MouseEnter += new System.EventHandler(this.statusItem_MouseEnter);
            this.lblBaken.MouseUp += new System.Windows.Forms.MouseEventHandler(this.statusItem_MouseHover);
            // 
            // lblComment
            // 
            this.lblComment.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblComment.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblComment.ForeColor = System.Drawing.Color.White;
            this.lblComment.ImageIndex = 0;
            this.lblComment.ImageList = this.imgList;
            this.lblComment.Location = new System.Drawing.Point(388, 1);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(110, 21);
            this.lblComment.TabIndex = 2;
            this.lblComment.Tag = "2";
            this.lblComment.Text = "レース前コメント";
            this.lblComment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblComment.MouseLeave += new System.EventHandler(this.statusItem_MouseLeave);
            this.lblComment.MouseDown += new System.Windows.Forms.MouseEventHandler(this.statusItem_MouseDown);
            this.lblComment.MouseClick += new System.Windows.Forms.MouseEventHandler(this.statusItem_Click);
            this.lblComment.MouseEnter += new System.EventHandler(this.statusItem_MouseEnter);
            this.lblComment.MouseUp += new System.Windows.Forms.MouseEventHandler(this.statusItem_MouseHover);
            // 
            // lblChokyo
            // 
            this.lblChokyo.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblChokyo.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblChokyo.ForeColor = System.Drawing.Color.White;
            this.lblChokyo.ImageIndex = 0;
            this.lblChokyo.ImageList = this.imgList;
            this.lblChokyo.Location = new System.Drawing.Point(274, 1);
            this.lblChokyo.Name = "lblChokyo";
            this.lblChokyo.Size = new System.Drawing.Size(110, 21);
            this.lblChokyo.TabIndex = 2;
            this.lblChokyo.Tag = "1";
            this.lblChokyo.Text = "調教タイム";
            this.lblChokyo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblChokyo.MouseLeave += new System.EventHandler(this.statusItem_MouseLeave);
            this.lblChokyo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.statusItem_MouseDown);
            this.lblChokyo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.statusItem_Click);
            this.lblChokyo.MouseEnter += new System.EventHandler(this.statusItem_MouseEnter);
            this.lblChokyo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.statusItem_MouseHover);
            // 
            // lblColumn
            // 
            this.lblColumn.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblColumn.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblColumn.ForeColor = System.Drawing.Color.White;
            this.lblColumn.ImageIndex = 0;
            this.lblColumn.ImageList = this.imgList;
            this.lblColumn.Location = new System.Drawing.Point(160, 1);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(110, 21);
            this.lblColumn.TabIndex = 2;
            this.lblColumn.Tag = "0";
            this.lblColumn.Text = "予想コラム";
            this.lblColumn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblColumn.MouseLeave += new System.EventHandler(this.statusItem_MouseLeave);
            this.lblColumn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.statusItem_MouseDown);
            this.lblColumn.MouseClick += new System.Windows.Forms.MouseEventHandler(this.statusItem_Click);
            this.lblColumn.MouseEnter += new System.EventHandler(this.statusItem_MouseEnter);
            this.lblColumn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.statusItem_MouseHover);
            // 
            // webBrowser
            //
            this.webBrowser.CustomDocument = null;
            this.webBrowser.Location = new System.Drawing.Point(8, 29);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(172, 578);
            this.webBrowser.TabIndex = 6;
            this.webBrowser.Url = new Uri("", UriKind.Relative);
            this.webBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowser_DocumentCompleted);
            
            // 
            // ResultWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 738);
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "ResultWindow";
            this.Text = "レース結果";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ResultWindow_FormClosing);
            this.Controls.SetChildIndex(this.bottomPanel, 0);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.Controls.SetChildIndex(this.leftPanel, 0);
            this.Controls.SetChildIndex(this.rightPanel, 0);
            this.Controls.SetChildIndex(this.minLabel, 0);
            this.Controls.SetChildIndex(this.maxLabel, 0);
            this.Controls.SetChildIndex(this.closeLabel, 0);
            this.pnlMain.ResumeLayout(false);
            this.torrelin36TabWindow1.ResumeLayout(false);
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// ページ表示状態
        /// </summary>
        private enum ViewType
        {
           /// <summary>
           /// Detail layout: player and footer hidden, tab window at full width, detail HTML shown.
           /// </summary>
           MovieResult ,
           /// <summary>
           /// Video layout: player, info link and footer visible, tab window to the right of the
           /// player.
           /// </summary>
           PulledOut
        }
    }
}
