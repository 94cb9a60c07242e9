/*
 * A user control that shows a race's prediction pages in a browser under a two-tab header. SetData
 * stores each page's HTML as a tag on its tab and marks the data tab as course-limited when the
 * license cannot show it. It also sets the race-state label, loads the first tab and makes the
 * control visible. A tab change loads either the license URL (for a limited tab) or the stored
 * HTML. Page scripts call the public methods, which open horse-detail and column windows through
 * the container. Sizes follow isVertical, which is read once when the control is created.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Runtime.InteropServices;

using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.DataClass;
using Com.Solvaza.Common;
using Com.Solvaza.Common.Forms;
using Com.Solvaza.SearchCondition;
using Com.Solvaza.CreateWindow;

namespace Com.Solvaza.Expect
{
    //******************************************************************
    // クラス説明
    //******************************************************************
    // ファイル名				ExpectWindow.cs
    // 概要					予想処理クラス（走者ウィンドウの横／下に表示する）
    //******************************************************************
    [PermissionSetAttribute(SecurityAction.Demand, Name = "FullTrust")]
    [ComVisibleAttribute(true)]
    public class ExpectWindow : UserControl, BaseInterface
    {
        #region 内部データ
        /// <summary>親クラス</summary>
        private ITotalControl totalControl;

        /// <summary>予想データクラス</summary>
        private ExpectDataClass expectData;

        /// <summary>縦表示かどうか</summary>
        private bool isVertical = CMN.isVertical;

        /// <summary>
        /// Order matters: index 0 holds the "ExpectYoso" page and index 1 the "ExpectData" page in
        /// SetData.
        /// </summary>
        private string[] pageTitle = new string[] { "予　想", "データ" };

        /// <summary>レース状態（ClassConst.RaceStateType の順）の表示名</summary>
        private string[] raceStateText = new string[] { "特別登録", "想定表", "出走登録", "出馬表確定", "結果確定" };

        /// <summary>
        /// Created in the constructor rather than in the designer code. Its page tags hold the HTML
        /// for each tab.
        /// </summary>
        private CustomTabHeader tabHeader;
        /// <summary>
        /// Both default rectangles are captured at the end of the constructor and are restored by
        /// ReSetWindowSize.
        /// </summary>
        private Rectangle tabDefaultRect;
        private Rectangle webDefaultRect;
        #endregion

        #region WindowControl作成
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control">コンテナコントロール</param>
        public ExpectWindow(ITotalControl control)
        {
            // Used for the license checks and for opening windows, so it must not be null.
            this.totalControl = control;
            // Stays hidden until SetData has loaded content.
            this.Visible = false;
            InitializeComponent();

            // The pane sits where DataWindow sits: beside the runners when horizontal, below them
            // when vertical. ReSetWindowSize repeats these values.
            SetDefaultBounds();
            // The tab window sits at (3, 26), so it is 6 px narrower and 30 px shorter than the
            // control. For example, 656 x 628 gives 650 x 598.
            this.torrelin36TabWindow1.Size = new Size(this.Width - 6, this.Height - 30);
            this.torrelin36TabWindow1.WindowReSize(isVertical ? Torrelin36TabWindow.SizeType.bg_1002 : Torrelin36TabWindow.SizeType.bg_626);

            this.tabHeader = new CustomTabHeader(pageTitle.Length, CustomTabHeader.ImageType.Tab80);
            // The width subtracts the header's left offset on both sides, so the header is centred
            // in the tab window.
            this.tabHeader.Size = new Size(this.torrelin36TabWindow1.Width - this.tabHeader.Location.X * 2, this.tabHeader.Height);
            this.torrelin36TabWindow1.Controls.Add(this.tabHeader);
            this.tabHeader.ClearPage();
            this.tabHeader.AddPageRange(pageTitle);
            this.tabHeader.BringToFront();
            this.tabHeader.SelectedIndexChanged += new EventHandler(this.tabHeader_SelectedIndexChanged);

            // Read after WindowReSize has run, so the browser takes the inner area of the resized
            // tab window.
            this.webBrowser1.Bounds = this.torrelin36TabWindow1.insideArea;
            // Captured only after every sizing step, so ReSetWindowSize returns to exactly these
            // bounds.
            this.tabDefaultRect = this.torrelin36TabWindow1.Bounds;
            this.webDefaultRect = this.webBrowser1.Bounds;

            // Page scripts reach DispDetailHorseWindow and DispExpectColumnWindow through
            // window.external.
            this.webBrowser1.ObjectForScripting = this;
        }

        /// <summary>表示位置・サイズの初期値</summary>
        private void SetDefaultBounds()
        {
            // Vertical: 1016 x 357 at (4, 373). Horizontal: 656 x 628 at (364, 100).
            if (isVertical)
            {
                this.Size = new Size(1016, 357);
                this.Location = new Point(4, 378 - 5);
            }
            else
            {
                this.Size = new Size(656, 628);
                this.Location = new Point(363 + 1, 100);
            }
        }
        #endregion

        #region BaseInterface メンバ

        /// <summary>
        /// 新規データ格納処理
        /// </summary>
        /// <param name="Data">予想データクラスが入ってるIBaseDataClass</param>
        public void SetData(IBaseDataClass Data)
        {
            // The cast throws InvalidCastException if Data is another implementation.
            this.expectData = (ExpectDataClass)Data;

            // Both tags are cleared so a page missing from the new race does not show the last
            // race's HTML.
            this.tabHeader.SetPageTag(0, "");
            this.tabHeader.SetPageTag(1, "");
            // If two entries share a PageInfo, the later one wins. Entries with any other PageInfo
            // are ignored.
            for (int i = 0; i < this.expectData.HtmlList.Count; i++)
            {
                switch (this.expectData.HtmlList[i].PageInfo)
                {
                    case "ExpectYoso":
                        this.tabHeader.SetPageTag(0, this.expectData.HtmlList[i].HtmlText);
                        break;
                    case "ExpectData":
                        this.tabHeader.SetPageTag(1, this.expectData.HtmlList[i].HtmlText);
                        break;
                }
            }

            // データタブは利用不可のライセンスでは案内ページを表示する（結果確定後は除く）
            this.tabHeader.SetCourseLimitPage(1, !this.totalControl.License.CanYosoDataDisplay() && !"50".Equals(this.expectData.StSpecial.sState));

            // The state code is 10, 20 … 50 (ClassConst.RaceStateType); other codes show no state.
            int state;
            // Cleared first, so an unrecognised code leaves the label blank rather than keeping
            // the previous race's state.
            this.lblRaceState.Text = "";
            // Worked example: "30" passes every test and shows raceStateText[30 / 10 - 1] =
            // raceStateText[2]. "55" fails % 10, "60" gives 6 > 5, "0" and "-10" fail the >= 10
            // test, and text that is not a number fails TryParse.
            if (int.TryParse(this.expectData.RaceState, out state) && state % 10 == 0 && state >= 10 && state / 10 <= raceStateText.Length)
            {
                this.lblRaceState.Text = string.Format("（{0}時点の予想）", raceStateText[state / 10 - 1]);
            }

            // The handler does not use its arguments. Calling it directly loads the first tab's
            // page whether or not setting SelectedIdx raises SelectedIndexChanged.
            this.tabHeader.SelectedIdx = 0;
            this.tabHeader_SelectedIndexChanged(this.tabHeader, null);
            // Shown only after the tags, the limit flag and the label are set.
            this.Visible = true;
        }

        /// <summary>クラスを閉じる</summary>
        public void OwnClose()
        {
        }

        /// <summary>Formの大きさを変更する</summary>
        /// <param name="size">ウインドウのサイズ</param>
        public void ChangeWindowSize(Size size)
        {
            // Adds a height delta rather than setting a size, so calls add up and a negative
            // height shrinks the control. Width is ignored.
            this.Height += size.Height;
            this.webBrowser1.Height += size.Height;
            this.torrelin36TabWindow1.Height += size.Height;
        }

        /// <summary>Formの大きさを元に戻す</summary>
        public void ReSetWindowSize()
        {
            // Restores the location, the size and both child rectangles, which undoes any number
            // of ChangeWindowSize calls.
            SetDefaultBounds();
            this.webBrowser1.Bounds = this.webDefaultRect;
            this.torrelin36TabWindow1.Bounds = this.tabDefaultRect;
        }
        #endregion

        #region イベント
        /// <summary>タブ切替時</summary>
        private void tabHeader_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A limited tab needs navigation enabled for the license URL, and the return skips the
            // stored HTML. If the try block throws, the exception is swallowed and the tab's
            // stored HTML (possibly "") is shown instead.
            if (this.tabHeader.GetSelectedPageTagLimitFlg())
            {
                try
                {
                    this.webBrowser1.AllowNavigation = true;
                    this.webBrowser1.Navigate(this.totalControl.License.YosoDataURL);
                    return;
                }
                catch
                {
                }
            }
            // For a page that the race data lacked, this is the "" set in SetData.
            this.webBrowser1.CustomDocument = this.tabHeader.GetSelectedPageTag();
        }

        /// <summary>Htmlのドキュメント情報が終わったときに発生</summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Once CheckDisplayPage is true, navigation is turned off again, so the loaded page
            // cannot move the browser to another address.
            if (this.webBrowser1.CheckDisplayPage())
            {
                this.webBrowser1.AllowNavigation = false;
            }
        }
        #endregion

        #region javascriptから呼ばれるファンクション
        /// <summary>
        /// 馬詳細画面表示
        /// </summary>
        /// <param name="horseId">競走馬ID</param>
        public void DispDetailHorseWindow(string horseId)
        {
            // The ID from the script is passed on unchanged; the container shows the window that
            // the factory builds.
            ICreateWindow window = CreateHorseDetailWindow.GetInstance(new HorseDetailSearchCondition(horseId));
            this.totalControl.CreateWindow(window);
        }

        /// <summary>
        /// 記者のコラム表示
        /// </summary>
        /// <param name="kisyaID">記者ID</param>
        public void DispExpectColumnWindow(string kisyaID)
        {
            // The race ID comes from the shared CMN.GmemRaceId, not from the page, so the column
            // belongs to the race held there.
            ICreateWindow window = CreateExpectColumnWindow.GetInstance(new ExpectColumnSearchCondition(CMN.GmemRaceId, kisyaID));
            this.totalControl.CreateWindow(window);
        }
        #endregion

        #region Component Designer generated code
        private Torrelin36TabWindow torrelin36TabWindow1;
        private CustomWebBrowser webBrowser1;
        /// <summary>
        /// The label sits at y 6 with height 18, above the tab window, which starts at y 26.
        /// </summary>
        private Label lblRaceState;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。コード エディタで
        /// このメソッドの中身を変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.torrelin36TabWindow1 = new Torrelin36TabWindow();
            this.webBrowser1 = new CustomWebBrowser();
            this.lblRaceState = new Label();
            this.torrelin36TabWindow1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblRaceState
            // 
            this.lblRaceState.Font = new Font("ＭＳ Ｐゴシック", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.lblRaceState.Location = new Point(8, 6);
            this.lblRaceState.Name = "lblRaceState";
            this.lblRaceState.Size = new Size(300, 18);
            this.lblRaceState.TabIndex = 1;
            // 
            // torrelin36TabWindow1
            // 
            this.torrelin36TabWindow1.BackColor = Color.White;
            this.torrelin36TabWindow1.BackgroundImageLayout = ImageLayout.None;
            this.torrelin36TabWindow1.Controls.Add(this.webBrowser1);
            this.torrelin36TabWindow1.Location = new Point(3, 26);
            this.torrelin36TabWindow1.Name = "torrelin36TabWindow1";
            this.torrelin36TabWindow1.TabIndex = 0;
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowNavigation = false;
            this.webBrowser1.CustomDocument = null;
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.TabIndex = 5;
            this.webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // ExpectWindow
            // 
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.lblRaceState);
            this.Controls.Add(this.torrelin36TabWindow1);
            this.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.Name = "ExpectWindow";
            this.torrelin36TabWindow1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
