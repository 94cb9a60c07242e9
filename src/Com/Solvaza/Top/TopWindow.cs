/*
 * Shows the home screen: a date combo, three header labels, and a tab strip whose tabs each hold
 * HTML text rendered in an embedded browser. The constructor builds the controls and lays them
 * out. The parent then calls SetData with each new data object; it clears the old state, fills the
 * dates and the tab HTML, and shows the first tab or the licence page. The control is COM-visible
 * and is the browser's scripting object, so page script can call the public Disp* methods. Those
 * methods, like a date change, build a search condition and pass a window creator to the parent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.Common;
using Com.Solvaza.Common.Forms;
using Com.Solvaza.DataClass;
using Com.Solvaza.SearchCondition;
using Com.Solvaza.CreateWindow;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Com.Solvaza.Top {
    /// <summary>
    /// トップ（ホーム）ウィンドウ
    /// </summary>
    [ComVisible(true),
    PermissionSet(SecurityAction.Demand, Name="FullTrust")]
    public class TopWindow : UserControl, BaseInterface {
        /// <summary>
        /// 表示データ（ライセンスでトップデータを受信しない場合は null）
        /// </summary>
        private TopDataClass topData;

        /// <summary>
        /// コントロールを呼んだ親クラス
        /// </summary>
        ITotalControl parents;

        /// <summary>
        /// Tab titles in the order of TopDataClass.DetailType; the HTML page of each tab is the one
        /// whose PageInfo is the member's name (e.g. "TopTopics").
        /// </summary>
        private string[] iTitle = { "トピックス", "特別登録", "チェック馬", "更新情報", "変更情報", "払戻一覧", "最近の結果" };

        /// <summary>
        /// 開催データの種類（TopDataClass.KaisaiType の順）
        /// </summary>
        private string[] kaisaiTitle = { "特別登録", "想定", "出走確定", "出馬表", "オッズ" };

        /// <summary>
        /// 基本ウインドウの領域
        /// </summary>
        private Rectangle areaDefault;

        /// <summary>
        /// インサイドエリアの領域
        /// </summary>
        private Rectangle areaOriginal;

        /// <summary>
        /// ページ用タブ
        /// </summary>
        private CustomTabHeader customTabHeader1;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TopWindow(ITotalControl control) {
            // The parent must be stored first, because SetData and the tab handler read its
            // License on every call.
            parents = control;

            // Visualデザイナ使用時の初期化メソッド
            InitializeComponent();

            // Kept hidden until SetData has filled the labels and tabs.
            this.Visible = false;

            // Must follow InitializeComponent, since it repositions and resizes the controls
            // created there.
            Init();
        }

        /// <summary>
        /// WindowFormUIDesign機能動的追加
        /// </summary>
        private void Init() {
            this.Location = new Point(4, 26);
            this.Size = new Size(1016, 703);
            this.torrelin36TabWindow1.Location = new Point(7, 80);
            this.torrelin36TabWindow1.Size = new Size(1002, 618);
            this.torrelin36TabWindow1.WindowReSize(Torrelin36TabWindow.SizeType.bg_1002_top);

            //ページ用タブ作成
            customTabHeader1 = new CustomTabHeader(iTitle.Length, CustomTabHeader.ImageType.Tab100);
            // Gives the header equal margins on both sides: the tab window width (1002) minus
            // twice the header's left offset.
            customTabHeader1.Size = new Size(torrelin36TabWindow1.Width - customTabHeader1.Location.X * 2, customTabHeader1.Height);
            this.torrelin36TabWindow1.Controls.Add(customTabHeader1);
            // Every tab switch calls TabSelectedIndexChanged, which shows the selected tab's
            // stored HTML or the licence page.
            customTabHeader1.SelectedIndexChanged += new EventHandler(TabSelectedIndexChanged);
            customTabHeader1.AddPageRange(iTitle);
            customTabHeader1.BringToFront();

            // These bounds, and the tab window's, are captured just after this so that
            // ReSetWindowSize can undo height changes from ChangeWindowSize.
            this.webBrowser.Bounds = torrelin36TabWindow1.insideArea;

            // 基本ウインドウの領域
            areaDefault = this.torrelin36TabWindow1.Bounds;
            // インサイドエリアの領域
            areaOriginal = this.webBrowser.Bounds;
            // WebBrowserに自分のクラスを登録
            this.webBrowser.ObjectForScripting = this;
        }

        #endregion

        #region PageData Setting

        /// <summary>
        /// 画面の移動時、データ追加
        /// </summary>
        /// <param name="data">null when the license gives no top data</param>
        public void SetData(IBaseDataClass data) {
            // A null argument stays null and leads to the licence page. A data object of another
            // type makes the cast throw.
            topData = (TopDataClass)data;

            // Detached so that refilling the combo and setting SelectedIndex does not call
            // CreateWindow and request a new window. It is reattached only on the path with data.
            this.cmbKaisaiDate.SelectedIndexChanged -= CreateWindow;
            cmbKaisaiDate.Items.Clear();
            for (int i = 0; i < iTitle.Length; i++) {
                // Clears every tab, so a tab missing from HtmlList shows empty HTML instead of the
                // previous data's HTML.
                customTabHeader1.SetPageTag(i, "");
            }
            lblTitle.Text = "";
            lblUpdate.Text = "";
            lblLimit.Text = "";
            this.Visible = true;
            //チェック馬 (the licence may have changed since the last data)
            customTabHeader1.SetCourseLimitPage((int)TopDataClass.DetailType.TopCheckHorse, !parents.License.IsUseCheckHorse());

            // No data: the licence page is shown.
            if (topData == null) {
                NavigateLicensePage();
                return;
            }

            //--開催日
            if (topData.StHeader.KaisaiList != null) {
                // Each date string is parsed with DateTime.Parse, which throws on an unparseable
                // entry. The entry whose string equals SelectedDate exactly becomes the selection.
                for (int i = 0; i < topData.StHeader.KaisaiList.Count; i++) {
                    // Items are DateTime, shown with FormatString "D" like ThisWeekRaceWindow.
                    cmbKaisaiDate.Items.Add(DateTime.Parse(topData.StHeader.KaisaiList[i]));
                    if (topData.StHeader.KaisaiList[i] == topData.StHeader.SelectedDate) {
                        cmbKaisaiDate.SelectedIndex = i;
                    }
                }
            }
            // With no match, the first date is selected; an empty list leaves the index at -1.
            if (cmbKaisaiDate.SelectedIndex < 0 && cmbKaisaiDate.Items.Count > 0) {
                cmbKaisaiDate.SelectedIndex = 0;
            }
            this.cmbKaisaiDate.SelectedIndexChanged += CreateWindow;

            if (!string.IsNullOrEmpty(topData.StHeader.SelectedDate)) {
                // KaisaiType is cast to an index into kaisaiTitle, so its value must be 0 to 4.
                lblTitle.Text = string.Format("{0:yyyy年MM月dd日}　{1}", DateTime.Parse(topData.StHeader.SelectedDate), kaisaiTitle[(int)topData.StHeader.KaisaiType]);
            }
            if (!string.IsNullOrEmpty(topData.StHeader.UpdateDate)) {
                lblUpdate.Text = "最終更新：" + topData.StHeader.UpdateDate;
            }
            // The limit text appears only for licences that restrict races, and only when the data
            // carries a limit date.
            if (parents.License.IsRaceLimit() && !string.IsNullOrEmpty(topData.StHeader.LimitDate)) {
                lblLimit.Text = topData.StHeader.LimitDate + " までのレースをご覧いただけます";
            }

            for (int i = 0; topData.HtmlList != null && i < topData.HtmlList.Count; i++) {
                // The tab index is the position of PageInfo among the DetailType names, which
                // follow the iTitle order. Unknown names give -1 and are skipped. For a repeated
                // name, the later entry overwrites the earlier one.
                int page = Array.IndexOf(Enum.GetNames(typeof(TopDataClass.DetailType)), topData.HtmlList[i].PageInfo);
                if (page >= 0) {
                    customTabHeader1.SetPageTag(page, topData.HtmlList[i].HtmlText);
                }
            }

            // Whether or not setting SelectedIdx raises the event, the explicit handler call below
            // renders the first tab.
            customTabHeader1.SelectedIdx = 0;
            // After a move to a race outside the licence the licence page replaces the first tab.
            if (topData.CanGoNextPage) {
                // Passing null for the event args is harmless, because the handler uses neither
                // argument.
                TabSelectedIndexChanged(customTabHeader1, null);
            } else {
                NavigateLicensePage();
            }
        }

        /// <summary>
        /// ウィンドウを閉じる時
        /// </summary>
        public void OwnClose() {
        }

        #endregion

        #region FormSize関係 用

        /// <summary>
        /// FormSize サイズ変更
        /// </summary>
        /// <param name="size"></param>
        public void ChangeWindowSize(Size size) {
            // The same delta is added to the control, the browser and the tab window, so a
            // negative delta shrinks them all. Repeated calls accumulate until ReSetWindowSize.
            this.Height += size.Height;
            this.webBrowser.Height += size.Height;
            this.torrelin36TabWindow1.Height += size.Height;
        }

        /// <summary>
        /// WindowSizeをもとに戻す
        /// </summary>
        public void ReSetWindowSize() {
            // Restores the size set in Init and the bounds captured there.
            this.Location = new Point(4, 26);
            this.Size = new Size(1016, 703);
            this.webBrowser.Bounds = areaOriginal;
            this.torrelin36TabWindow1.Bounds = areaDefault;
        }

        #endregion

        #region イベント

        /// <summary>
        /// ライセンスの案内ページを表示する
        /// </summary>
        private void NavigateLicensePage() {
            try {
                // Navigation is enabled before each Navigate; webBrowser_DocumentCompleted may
                // switch it off again after the page loads.
                this.webBrowser.AllowNavigation = true;
                this.webBrowser.Navigate(parents.License.TopAllURL);
            } catch {
            }
        }

        /// <summary>
        /// タブ切替時
        /// </summary>
        private void TabSelectedIndexChanged(object sender, EventArgs e) {
            if (topData == null) {
                return;
            }
            // A tab locked by SetCourseLimitPage navigates to the licence's check-horse URL
            // instead of its HTML. If Navigate throws, the code falls through and shows the stored
            // HTML.
            if (customTabHeader1.GetSelectedPageTagLimitFlg()) {
                try {
                    this.webBrowser.AllowNavigation = true;
                    this.webBrowser.Navigate(parents.License.TopCheckHorseURL);
                    return;
                } catch {
                }
            }
            webBrowser.CustomDocument = customTabHeader1.GetSelectedPageTag();
        }

        /// <summary>
        /// 日付選択変更
        /// </summary>
        private void CreateWindow(object sender, System.EventArgs e) {
            TopSearchCondition cond = new TopSearchCondition();
            // The escaped slashes are literal, so the date is always written with '/' whatever the
            // culture's date separator is.
            cond.Date = ((DateTime)cmbKaisaiDate.Items[cmbKaisaiDate.SelectedIndex]).ToString("yyyy\\/MM\\/dd");

            ICreateWindow windowClass = CreateTopWindow.GetInstance(cond);
            parents.CreateWindow(windowClass);
        }

        /// <summary>
        /// 出馬表（ライセンスの期間外のレースは案内ページ）
        /// </summary>
        /// <param name="raceId">レースID</param>
        public void DispHorsePillerWindow(string raceId) {
            // When races are limited, the race id must be found in topData.RaceLimit; otherwise
            // the licence page is shown instead.
            if (parents.License.IsRaceLimit() && !topData.RaceLimit.Search(raceId)) {
                NavigateLicensePage();
                return;
            }
            ICreateWindow windowClass = CreateHorsePillarWindow.GetInstance(new HorsePillarSearchCondition(raceId));
            parents.CreateWindow(windowClass);
        }

        /// <summary>
        /// 結果
        /// </summary>
        /// <param name="raceId">レースID</param>
        public void DispRaceResultWindow(string raceId) {
            // Public so that script in the displayed HTML can reach it through ObjectForScripting.
            ICreateWindow windowClass = CreateResultWindow.GetInstance(new ResultSearchCondition(raceId));
            parents.CreateWindow(windowClass);
        }

        /// <summary>
        /// 馬詳細（チェック馬）
        /// </summary>
        /// <param name="horseId"></param>
        public void DispDetailHorseWindow(string horseId) {
            // Also reached from page script, like the other public Disp* methods.
            ICreateWindow windowClass = CreateHorseDetailWindow.GetInstance(new HorseDetailSearchCondition(horseId));
            parents.CreateWindow(windowClass);
        }

        /// <summary>
        /// ロード完了時
        /// </summary>
        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
            // Once an unlocked tab's page loads and CheckDisplayPage passes, navigation is turned
            // off, so links in the HTML cannot replace the page. NavigateLicensePage and
            // TabSelectedIndexChanged turn it back on before each Navigate.
            if (!customTabHeader1.GetSelectedPageTagLimitFlg() && this.webBrowser.CheckDisplayPage()) {
                this.webBrowser.AllowNavigation = false;
            }
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード

        private CustomWebBrowser webBrowser;
        private System.Windows.Forms.Panel pnlMain;
        private Torrelin36TabWindow torrelin36TabWindow1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblUpdate;
        private System.Windows.Forms.Label lblLimit;
        private CustomComboBox cmbKaisaiDate;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblUpdate = new System.Windows.Forms.Label();
            this.lblLimit = new System.Windows.Forms.Label();
            this.cmbKaisaiDate = new CustomComboBox();
            this.torrelin36TabWindow1 = new Torrelin36TabWindow();
            this.webBrowser = new CustomWebBrowser();
            this.pnlMain.SuspendLayout();
            this.torrelin36TabWindow1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.Transparent;
            this.pnlMain.Controls.Add(this.cmbKaisaiDate);
            this.pnlMain.Controls.Add(this.lblTitle);
            this.pnlMain.Controls.Add(this.lblUpdate);
            this.pnlMain.Controls.Add(this.lblLimit);
            this.pnlMain.Controls.Add(this.torrelin36TabWindow1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1016, 703);
            this.pnlMain.TabIndex = 32;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(8, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(400, 23);
            this.lblTitle.TabIndex = 3;
            // 
            // lblUpdate
            // 
            this.lblUpdate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUpdate.Location = new System.Drawing.Point(760, 18);
            this.lblUpdate.Name = "lblUpdate";
            this.lblUpdate.Size = new System.Drawing.Size(248, 16);
            this.lblUpdate.TabIndex = 4;
            this.lblUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLimit
            // 
            this.lblLimit.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLimit.ForeColor = System.Drawing.Color.FromArgb(255, 51, 51);
            this.lblLimit.Location = new System.Drawing.Point(200, 52);
            this.lblLimit.Name = "lblLimit";
            this.lblLimit.Size = new System.Drawing.Size(400, 16);
            this.lblLimit.TabIndex = 5;
            // 
            // cmbKaisaiDate
            // 
            this.cmbKaisaiDate.BackColor = System.Drawing.Color.White;
            this.cmbKaisaiDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKaisaiDate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbKaisaiDate.FormatString = "D";
            this.cmbKaisaiDate.FormattingEnabled = true;
            this.cmbKaisaiDate.IntegralHeight = false;
            this.cmbKaisaiDate.Location = new System.Drawing.Point(10, 48);
            this.cmbKaisaiDate.Name = "cmbKaisaiDate";
            this.cmbKaisaiDate.Size = new System.Drawing.Size(160, 21);
            this.cmbKaisaiDate.TabIndex = 6;
            // 
            // torrelin36TabWindow1
            // 
            this.torrelin36TabWindow1.BackColor = System.Drawing.Color.White;
            this.torrelin36TabWindow1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.torrelin36TabWindow1.Controls.Add(this.webBrowser);
            this.torrelin36TabWindow1.Location = new System.Drawing.Point(3, 92);
            this.torrelin36TabWindow1.Name = "torrelin36TabWindow1";
            this.torrelin36TabWindow1.Size = new System.Drawing.Size(258, 256);
            this.torrelin36TabWindow1.TabIndex = 1;
            // 
            // webBrowser
            // 
            this.webBrowser.AllowNavigation = false;
            this.webBrowser.CustomDocument = null;
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.TabIndex = 0;
            this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
            // 
            // TopWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlMain);
            this.Name = "TopWindow";
            this.Size = new System.Drawing.Size(1016, 703);
            this.pnlMain.ResumeLayout(false);
            this.torrelin36TabWindow1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
