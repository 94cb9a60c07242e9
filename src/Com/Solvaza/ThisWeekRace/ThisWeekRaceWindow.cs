/*
 * Shows one week's race information in an embedded browser with three tabs (race list, changes,
 * payouts) and a date selector. The constructor runs InitializeComponent and then Init, which lays
 * out the controls, builds the tab header, records the default bounds and registers the control as
 * the browser's ObjectForScripting, so script in the loaded HTML can call its public methods.
 * SetData fills the date list, the month buttons, each tab's HTML and dicJyoken from a
 * ThisWeekDataClass, then shows tab 0. Every move to another screen builds a search condition,
 * passes it to a creator's GetInstance and hands the result to parents.CreateWindow. The license
 * from parents decides whether an alert window is shown instead of the normal action.
 */
using System;
using System.ComponentModel;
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
using System.Collections.Generic;

namespace Com.Solvaza.ThisWeekRace {
    /// <summary>
    /// 今週の出走表ウィンドウ
    /// </summary>
    [ComVisible(true),
    PermissionSet(SecurityAction.Demand, Name="FullTrust")]
    public class ThisWeekRaceWindow : UserControl, BaseInterface {
        /// <summary>
        /// 表示データ
        /// </summary>
        private ThisWeekDataClass thisWeekData;
        /// <summary>
        /// Write-only setter that only replaces the data; the display is not refreshed until
        /// SetData or a tab change reads thisWeekData.
        /// </summary>
        public ThisWeekDataClass pReqData {
            set { thisWeekData = value; }
        }

        /// <summary>
        /// コントロールを呼んだ親クラス
        /// </summary>
        ITotalControl parents;

        /// <summary>
        /// Index:表示画面　とContent:文字列
        /// </summary>
        private DisplayType[] iIndex = { DisplayType.TwRace, DisplayType.TwChange, DisplayType.TwPayOut };
        /// <summary>
        /// Titles match tab pages 0 to 2 by index, since Init adds one page per title and
        /// TabSelectedIndexChanged reads this array with SelectedIdx; order and length must stay in
        /// step with the SetPageTag indices in SetData.
        /// </summary>
        private string[] iTitle = { "レース一覧", "変更情報", "払戻一覧" };

        /// <summary>
        /// 他の条件ページ保持
        /// </summary>
        private Dictionary<string, string> dicJyoken = new Dictionary<string, string>(5);

        /// <summary>
        /// コースにマウスが乗った時の表示ウインドウ
        /// </summary>
        AlertWindow courceList;

        /// <summary>
        /// 映像アイコンクリック時の表示ウインドウ
        /// </summary>
        BaseAlertCourseWindow courceListAlert;

        /// <summary>
        /// 誘導ツールチップが表示済みか
        /// </summary>
        private bool bTooltipDisp;

        /// <summary>
        /// Hint window shown when hovering the check-horse label for licenses that cannot use it;
        /// its page comes from License.CheckHorseAlert, and SetData rebuilds it when that value
        /// changes.
        /// </summary>
        AlertWindow checkWindow;

        /// <summary>
        /// 映像アイコン画像
        /// </summary>
        private const string gif_movie = "icon_movie.gif";
        /// <summary>
        /// Put in place of every gif_movie occurrence in the race list HTML for users who do not
        /// meet the course condition in SetData.
        /// </summary>
        private const string gif_movie_none = "icon_movie_none.gif";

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
        public ThisWeekRaceWindow(ITotalControl control) {
            // Must be set before Init, which reads parents.License to create the alert windows.
            parents = control;

            // Visualデザイナ使用時の初期化メソッド
            InitializeComponent();

            this.Visible = false;

            // Runs after InitializeComponent because it moves and resizes controls the designer
            // created.
            Init();
        }

        /// <summary>
        /// WindowFormUIDesign機能動的追加
        /// </summary>
        private void Init() {
            // These position and size values match ReSetWindowSize, which restores them; change
            // both together.
            this.Location = new Point(4, 26);
            this.Size = new Size(1016, 703);
            this.torrelin36TabWindow1.Location = new Point(7, 80);
            this.torrelin36TabWindow1.Size = new Size(1002, 618);
            this.torrelin36TabWindow1.WindowReSize(Torrelin36TabWindow.SizeType.bg_1002);

            //ページ用タブ作成
            customTabHeader1 = new CustomTabHeader(iTitle.Length, CustomTabHeader.ImageType.Tab80);
            // The header is narrowed by its own left offset on each side; for example an X of 5
            // inside the 1002-wide tab window gives a width of 992.
            customTabHeader1.Size = new Size(torrelin36TabWindow1.Width - customTabHeader1.Location.X * 2, customTabHeader1.Height);
            this.torrelin36TabWindow1.Controls.Add(customTabHeader1);
            customTabHeader1.SelectedIndexChanged += new EventHandler(TabSelectedIndexChanged);
            lblLastMonth.ForeColor = Color.White;
            lblNextMonth.ForeColor = Color.White;

            //ページ追加
            for (int i = 0; i < iTitle.Length; i++) {
                // Page i gets title iTitle[i], so SetPageTag(0..2) in SetData lines up with these
                // titles.
                customTabHeader1.AddPage(iTitle[i]);
            }
            // The header is kept above the browser that shares torrelin36TabWindow1.
            customTabHeader1.BringToFront();

            // areaOriginal is taken after this assignment, so ReSetWindowSize restores the
            // inside-area bounds rather than the designer's browser size.
            this.webBrowser.Bounds = torrelin36TabWindow1.insideArea;

            // 基本ウインドウの領域
            areaDefault = this.torrelin36TabWindow1.Bounds;
            // インサイドエリアの領域
            areaOriginal = this.webBrowser.Bounds;
            // 行き先リンク
            this.lblChkHorseList.Cursor = CMN.curHand;
            // WebBrowserに自分のクラスを登録
            this.webBrowser.ObjectForScripting = this;

            //コース移動用ウインドウ
            this.courceList = new AlertWindow((int)parents.License.RaceMoveAlert);
            // The window type comes from the license at run time; Activator.CreateInstance needs a
            // public parameterless constructor, and the cast throws unless the type derives from
            // BaseAlertCourseWindow.
            this.courceListAlert = (BaseAlertCourseWindow)Activator.CreateInstance(parents.License.RaceMoveAlertPageType());

            //チェック馬
            if (!parents.License.IsUseCheckHorse()) {
                // Only the color changes here; the label still takes clicks, and MouseEnter shows
                // checkWindow instead of underlining it for these licenses.
                this.lblChkHorseList.ForeColor = Color.LightGray;
            }

            //誘導ツールチップ
            this.checkWindow = new AlertWindow((int)parents.License.CheckHorseAlert);
        }

        #endregion

        #region PageData Setting

        /// <summary>
        /// 画面の移動時、データ追加
        /// </summary>
        /// <param name="data"></param>
        public void SetData(IBaseDataClass data) {
            try {
                // If the cast throws, the exception is swallowed and the rest of the method keeps
                // using the previously held data.
                thisWeekData = (ThisWeekDataClass)data;
            } catch {
                //クラス変換不可
            }

            // The window is recreated only when the license's page number differs, so the same
            // instance is otherwise reused across SetData calls.
            if (courceList.DispPage != (int)parents.License.RaceMoveAlert) {
                courceList = new AlertWindow((int)parents.License.RaceMoveAlert);
            }

            // Compares the runtime type, so the alert window is rebuilt only when the license maps
            // to another window class.
            if (!courceListAlert.GetType().Equals(parents.License.RaceMoveAlertPageType())) {
                courceListAlert = (BaseAlertCourseWindow)Activator.CreateInstance(parents.License.RaceMoveAlertPageType());
            }

            if (checkWindow.DispPage != (int)parents.License.CheckHorseAlert) {
                checkWindow = new AlertWindow((int)parents.License.CheckHorseAlert);
            }
            
            // Ends up holding the last entry of KaisaiList; the month buttons are derived from it
            // below.
            string lastDay = "";

            //日付
            this.cmbKaisaiDate.SelectedIndexChanged -= CreateWindow;
            // The handler is detached while the list is refilled, so setting SelectedIndex here
            // does not run CreateWindow and request a new window; it is reattached after the
            // selection is settled.
            cmbKaisaiDate.Items.Clear();
            //--開催データ
            if (thisWeekData.StHeader.KaisaiList != null && thisWeekData.StHeader.KaisaiList.Count > 0) {
                for (int i = 0; i < thisWeekData.StHeader.KaisaiList.Count; i++) {
                    lastDay = thisWeekData.StHeader.KaisaiList[i];
                    // Items are stored as DateTime, which CreateWindow casts them back to;
                    // clearing the list also drops the designer's sample string item.
                    cmbKaisaiDate.Items.Add(DateTime.Parse(lastDay));
                    //選択チェック
                    if (lastDay == thisWeekData.StHeader.SelectedDate) {
                        cmbKaisaiDate.SelectedIndex = i;
                    }
                }
            }
            //--選択データ未存在
            if (cmbKaisaiDate.SelectedIndex < 0 && cmbKaisaiDate.Items.Count > 0) {
                // Falls back to the first date when SelectedDate matched none of the entries.
                cmbKaisaiDate.SelectedIndex = 0;
            }
            this.cmbKaisaiDate.SelectedIndexChanged += CreateWindow;

            //前月・明月
            if (!string.IsNullOrEmpty(lastDay)) {
                // The backslash makes '/' a literal rather than the culture's date separator; for
                // a last day of "2008/03/31", AddMonths(-1) clamps to 2008/02/29, giving
                // "2008/02", and the next-month tag becomes "2008/04".
                lblLastMonthButton.Tag = string.Format("{0:yyyy\\/MM}",Convert.ToDateTime(lastDay).AddMonths(-1));
                lblNextMonthButton.Tag = string.Format("{0:yyyy\\/MM}", Convert.ToDateTime(lastDay).AddMonths(+1));
            }
            // The buttons are enabled from the header flags, independent of whether a tag was set
            // above.
            lblLastMonthButton.Enabled = thisWeekData.StHeader.UseLastMonth;
            lblNextMonthButton.Enabled = thisWeekData.StHeader.UseNextMonth;

            // Clearing all three tags first means a tab with no matching HtmlList entry shows
            // nothing instead of the previous data's HTML.
            customTabHeader1.SetPageTag(0, "");
            customTabHeader1.SetPageTag(1, "");
            customTabHeader1.SetPageTag(2, "");

            // Dictionary.Add throws on a duplicate key, so every PageInfo that reaches the default
            // branch must be unique within HtmlList.
            dicJyoken.Clear();

            for (int i = 0; i < thisWeekData.HtmlList.Count; i++) {
                switch (thisWeekData.HtmlList[i].PageInfo) {
                    case "PastRaceList":
                        // For users who are not MoreCourseUser, or who are trial users, every
                        // movie icon name in the race list HTML is swapped for the no-movie icon.
                        if(!CMN.MoreCourseUser || CMN.TryalUser){
                            customTabHeader1.SetPageTag(0, thisWeekData.HtmlList[i].HtmlText.Replace(@gif_movie,@gif_movie_none));
                        }else{
                            customTabHeader1.SetPageTag(0, thisWeekData.HtmlList[i].HtmlText);
                        }
                        break;
                    case "PastChange":
                        customTabHeader1.SetPageTag(1, thisWeekData.HtmlList[i].HtmlText);
                        break;
                    default:
                        // Only the first PastPayOut entry fills tab 2, but every entry, that one
                        // included, also goes into dicJyoken; with "PastPayOut1" and
                        // "PastPayOut2", tab 2 shows the first and DispOtherJyokenPage can switch
                        // to either.
                        if (thisWeekData.HtmlList[i].PageInfo.StartsWith("PastPayOut") && string.IsNullOrEmpty(customTabHeader1.GetPageTag(2))) {
                            customTabHeader1.SetPageTag(2, thisWeekData.HtmlList[i].HtmlText);
                        }
                        dicJyoken.Add(thisWeekData.HtmlList[i].PageInfo, thisWeekData.HtmlList[i].HtmlText);
                        break;
                }
            }

            // Each SetData call starts on the first tab.
            customTabHeader1.SelectedIdx = 0;

            // Called directly with null EventArgs so the title and browser pick up the new tags;
            // the handler does not read e.
            TabSelectedIndexChanged(customTabHeader1, null);
            // Keeps the check-horse label above the browser that shares its parent.
            lblChkHorseList.BringToFront();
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
            // The size delta is added to the control, the browser and the tab window alike, so
            // their relative layout holds; a negative height shrinks all three, and
            // ReSetWindowSize undoes the accumulated changes.
            this.Height += size.Height;
            this.webBrowser.Height += size.Height;
            // TabWindwoウィンドウの領域
            this.torrelin36TabWindow1.Height += size.Height;
        }

        /// <summary>
        /// WindowSizeをもとに戻す
        /// </summary>
        public void ReSetWindowSize() {
            this.Location = new Point(4, 26);
            this.Size = new Size(1016, 703);
            // Restores the bounds recorded in Init.
            this.webBrowser.Bounds = areaOriginal;
            this.torrelin36TabWindow1.Bounds = areaDefault;
        }

        #endregion

        #region イベント

        /// <summary>
        /// タブ切替時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabSelectedIndexChanged(object sender, EventArgs e) {
            if(!string.IsNullOrEmpty(thisWeekData.StHeader.SelectedDate)){
                // With SelectedDate "2008/03/15" on tab 0 the title reads "2008年03月15日のレース一覧";
                // DateTime.Parse uses the current culture.
                lblTitle.Text = string.Format("{0:yyyy年MM月dd日の}{1}",DateTime.Parse(thisWeekData.StHeader.SelectedDate), iTitle[customTabHeader1.SelectedIdx]);
            }else{
                lblTitle.Text = iTitle[customTabHeader1.SelectedIdx];
            }

            CustomTabHeader s = (CustomTabHeader)sender;
            // The browser shows the selected tab's stored HTML, which is an empty string when
            // SetData found no page for that tab.
            webBrowser.CustomDocument = customTabHeader1.GetSelectedPageTag();
        }

        /// <summary>
        /// 前月・翌月　表示ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblMonthButton_Click(object sender, EventArgs e) {
            Label lbl = (Label)sender;
            // An empty tag means SetData had no dates to derive a month from.
            if (lbl.Tag == null || lbl.Tag.ToString() == "") return;

            ThisWeekRaceSearchCondition cond = CreateThisWeekRaceWindow.GetCurrentCondition();
            // Date is cleared and Month is set to the "yyyy/MM" tag, e.g. "2008/02", so the new
            // window is asked for a month rather than a single day.
            cond.Date = "";
            cond.Month = lbl.Tag.ToString();
            ICreateWindow windowClass = CreateThisWeekRaceWindow.GetInstance(cond);
            parents.CreateWindow(windowClass);
        }

        /// <summary>
        /// 日付選択変更ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CreateWindow(object sender, System.EventArgs e) {
            ThisWeekRaceSearchCondition cond = CreateThisWeekRaceWindow.GetCurrentCondition();
            // SetData reattaches this handler only after a selection is settled, so SelectedIndex
            // is valid whenever the list has items; the date is sent as "yyyy/MM/dd" with literal
            // slashes.
            cond.Date = ((DateTime)cmbKaisaiDate.Items[cmbKaisaiDate.SelectedIndex]).ToString("yyyy\\/MM\\/dd");

            ICreateWindow windowClass = CreateThisWeekRaceWindow.GetInstance(cond);
            parents.CreateWindow(windowClass);
        }

        /// <summary>
        /// すべて騎乗馬詳細
        /// </summary>
        /// <param name="horseId"></param>
        public void DispDetailHorseWindow(string horseId) {
            // Public so page script can call it through ObjectForScripting; the other Disp methods
            // follow the same condition, GetInstance, CreateWindow steps.
            HorseDetailSearchCondition ctrlCond = new HorseDetailSearchCondition(horseId);
            ICreateWindow windowClass = CreateHorseDetailWindow.GetInstance(ctrlCond);
            parents.CreateWindow(windowClass);
        }

        /// <summary>
        /// すべて騎手詳細
        /// </summary>
        /// <param name="jockeyId"></param>
        public void DispDetailJockeyWindow(string jockeyId) {
            JockeyDetailSearchCondition ctrlCond = new JockeyDetailSearchCondition(jockeyId);
            ICreateWindow windowClass = CreateJockeyDetailWindow.GetInstance(ctrlCond);
            parents.CreateWindow(windowClass);
        }

        /// <summary>
        /// すべて調教師詳細
        /// </summary>
        /// <param name="trainerId"></param>
        public void DispDetailTyokyoshiWindow(string trainerId) {
            TrainerDetailSearchCondition ctrlCond = new TrainerDetailSearchCondition(trainerId);
            ICreateWindow windowClass = CreateTrainerDetailWindow.GetInstance(ctrlCond);
            parents.CreateWindow(windowClass);
        }

        /// <summary>
        /// すべて出馬表
        /// </summary>
        /// <param name="raceId">レースID</param>
        public void DispHorsePillerWindow(string raceId) {
            HorsePillarSearchCondition ctrlCond = new HorsePillarSearchCondition(raceId);
            ICreateWindow windowClass = CreateHorsePillarWindow.GetInstance(ctrlCond);
            parents.CreateWindow(windowClass);
        }

        /// <summary>
        /// 結果
        /// </summary>
        /// <param name="raceId">レースID</param>
        public void DispRaceResultWindow(string raceId) {
            ResultSearchCondition ctrlCond = new ResultSearchCondition(raceId);
            ICreateWindow windowClass = CreateResultWindow.GetInstance(ctrlCond);
            parents.CreateWindow(windowClass);
        }

        /// <summary>
        /// ParameterControlの条件部分
        /// </summary>
        /// <param name="pageinfo"></param>
        public void DispOtherJyokenPage(string pageinfo) {
            // An unknown pageinfo leaves the browser showing its current document.
            if (dicJyoken.Count > 0 && dicJyoken.ContainsKey(pageinfo)) {
                this.webBrowser.CustomDocument = dicJyoken[pageinfo];
            }
        }

        /// <summary>
        /// リンクで指定されたレース名へのスクロール処理
        /// </summary>
        /// <param name="name"></param>
        public void ScrollRace(string name) {
            // Scrolls to the first element in the document whose name matches.
            webBrowser.Document.All.GetElementsByName(name)[0].ScrollIntoView(true);
        }

        /// <summary>
        /// 映像アイコンクリック時
        /// </summary>
        /// <param name="raceId"></param>
        public void MovieIconClick(string raceId) {

            //ユーザー権限チェック
            if (!parents.License.CanRaceMoveDisplay()) {

                //コース課金設定に応じたウインドウの呼び出し
                courceListAlert.Location = new Point(this.areaOriginal.Width / 3, this.areaOriginal.Height / 2);
                // The page number passed to InitContents comes from the license, separate from
                // RaceMoveAlertPageType, which chose the window class.
                courceListAlert.InitContents((int)parents.License.RaceMoveAlertPage);
                courceListAlert.StartPosition = FormStartPosition.CenterScreen;
                courceListAlert.ShowDialog(this);
                // Set so the next CheckUserCorseOn call skips the hover window once; that method
                // clears the flag again on every call.
                this.bTooltipDisp = true;
            } else {
                //結果ページへ飛ぶ
                ResultSearchCondition ctrlCond = new ResultSearchCondition(raceId);
                ICreateWindow windowClass = CreateResultWindow.GetInstance(ctrlCond);
                parents.CreateWindow(windowClass);
            }
        }

        /// <summary>
        /// すべて見るカーソルを合わせた時
        /// </summary>
        public void CheckUserCorseOn() {
            //所有コース未確認ユーザー向け
            if (!parents.License.CanRaceMoveDisplay() && !this.bTooltipDisp
                 && Form.ActiveForm == this.TopLevelControl) {
                // Centers the window horizontally on the cursor, 24 pixels below it; a cursor at
                // (500, 300) with a 200-wide window gives a left of 400 and a top of 324.
                courceList.Location = new Point(System.Windows.Forms.Control.MousePosition.X - courceList.Width / 2, System.Windows.Forms.Control.MousePosition.Y + 24);

                //誘導ウインドウの画面外飛び出し防止
                //左端
                if (courceList.Left < 0) {
                    courceList.Left = 6;
                }
                //右端
                if (courceList.Left + courceList.Width > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width) {
                    // With a working-area width of 1280, a 200-wide window placed at 1150
                    // overflows, so its left becomes 1074, keeping a 6-pixel margin.
                    courceList.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - courceList.Width - 6;
                }
                //下部
                if (courceList.Top + courceList.Height > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height) {
                    // When the window would pass the bottom of the working area it is placed above
                    // the cursor instead, again with a 24-pixel gap.
                    courceList.Top = System.Windows.Forms.Control.MousePosition.Y - courceList.Height - 24;
                }
                courceList.StartPosition = FormStartPosition.Manual;
                courceList.Show(this);
            }
            // Cleared on every call, so the suppression from MovieIconClick lasts for one hover
            // only.
            this.bTooltipDisp = false;
        }
        /// <summary>
        /// すべて見るからカーソルが外れた時
        /// </summary>
        public void CheckUserCorseOff() {
            // Checks for disposal because Hide on a disposed form would throw.
            if (courceList != null && !courceList.IsDisposed) {
                courceList.Hide();
            }
        }

        /// <summary>
        /// ロード完了時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
            if (this.webBrowser.CheckDisplayPage()) {
                // Once CheckDisplayPage reports true, the browser stops following navigation away
                // from the loaded document.
                this.webBrowser.AllowNavigation = false;
            }
        }

        /// <summary>
        /// マウスオーバー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblChkHorseList_MouseEnter(object sender, System.EventArgs e) {
            //誘導ウィンドウを表示
            if (!parents.License.IsUseCheckHorse() && Form.ActiveForm == this.TopLevelControl) {

                // Same placement and screen-edge clamping as the course hint in CheckUserCorseOn.
                checkWindow.Location = new Point(System.Windows.Forms.Control.MousePosition.X - checkWindow.Width / 2, System.Windows.Forms.Control.MousePosition.Y + 24);

                //誘導ウインドウの画面外飛び出し防止
                //左端
                if (checkWindow.Left < 0) {
                    checkWindow.Left = 6;
                }
                //右端
                if (checkWindow.Left + checkWindow.Width > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width) {
                    checkWindow.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - checkWindow.Width - 6;
                }
                //下部
                if (checkWindow.Top + checkWindow.Height > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height) {
                    checkWindow.Top = System.Windows.Forms.Control.MousePosition.Y - checkWindow.Height - 24;
                }
                checkWindow.StartPosition = FormStartPosition.Manual;
                checkWindow.Show(this);
            }else{
                //下線装飾
                Label lbl = (Label)sender;
                // Licensed users get an underline as a link cue instead of the hint window.
                lbl.Font = new Font(lbl.Font, FontStyle.Underline);
            }
        }

        /// <summary>
        /// マウスリーブ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblChkHorseList_MouseLeave(object sender, System.EventArgs e) {
            Label lbl = (Label)sender;
            // The font is reset on every leave, whichever branch MouseEnter took.
            lbl.Font = new Font(lbl.Font, FontStyle.Regular);

            //ツールチップ非表示
            if (checkWindow != null && !checkWindow.IsDisposed) {
                checkWindow.Hide();
            }
        }

        /// <summary>
        /// チェック馬一覧押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblChkHorseList_Click(object sender, System.EventArgs e) {
            // Opens the my-page window with an empty first argument and "Favorite"; no license
            // check is made here.
            MyPageSyusiCondition Cond = new MyPageSyusiCondition("","Favorite");
            ICreateWindow windowClass = CreateMyPageWindow.GetInstance(Cond);
            parents.CreateWindow(windowClass);
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private CustomWebBrowser webBrowser;
        private System.Windows.Forms.Panel pnlMain;
        private Torrelin36TabWindow torrelin36TabWindow1;
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// Holds DateTime items filled by SetData; the "D" format string shows them as long dates.
        /// </summary>
        private CustomComboBox cmbKaisaiDate;
        private System.Windows.Forms.ImageList imgListNextAllow;
        private System.Windows.Forms.ImageList imgListLastAllow;
        private System.Windows.Forms.Label lblLastMonthButton;
        private System.Windows.Forms.Label lblNextMonthButton;
        private System.Windows.Forms.Label lblNextMonth;
        private System.Windows.Forms.Label lblLastMonth;
        private System.Windows.Forms.Label lblChkHorseList;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            // The components container owns the two ImageLists; child controls are disposed
            // through the Controls collection by base.Dispose.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThisWeekRaceWindow));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lblNextMonthButton = new System.Windows.Forms.Label();
            this.imgListNextAllow = new System.Windows.Forms.ImageList(this.components);
            this.lblLastMonthButton = new System.Windows.Forms.Label();
            this.imgListLastAllow = new System.Windows.Forms.ImageList(this.components);
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblNextMonth = new System.Windows.Forms.Label();
            this.lblLastMonth = new System.Windows.Forms.Label();
            this.cmbKaisaiDate = new CustomComboBox();
            this.torrelin36TabWindow1 = new Torrelin36TabWindow();
            this.lblChkHorseList = new System.Windows.Forms.Label();
            this.webBrowser = new CustomWebBrowser();
            this.pnlMain.SuspendLayout();
            this.torrelin36TabWindow1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.Transparent;
            this.pnlMain.Controls.Add(this.lblNextMonthButton);
            this.pnlMain.Controls.Add(this.lblLastMonthButton);
            this.pnlMain.Controls.Add(this.cmbKaisaiDate);
            this.pnlMain.Controls.Add(this.lblTitle);
            this.pnlMain.Controls.Add(this.torrelin36TabWindow1);
            this.pnlMain.Controls.Add(this.lblNextMonth);
            this.pnlMain.Controls.Add(this.lblLastMonth);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1016, 703);
            this.pnlMain.TabIndex = 32;
            // 
            // lblNextMonthButton
            // 
            this.lblNextMonthButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblNextMonthButton.ImageIndex = 0;
            this.lblNextMonthButton.ImageList = this.imgListNextAllow;
            this.lblNextMonthButton.Location = new System.Drawing.Point(170, 51);
            this.lblNextMonthButton.Name = "lblNextMonthButton";
            this.lblNextMonthButton.Size = new System.Drawing.Size(16, 16);
            this.lblNextMonthButton.TabIndex = 10;
            this.lblNextMonthButton.Click += new System.EventHandler(this.lblMonthButton_Click);
            // 
            // imgListNextAllow
            // 
            this.imgListNextAllow.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListNextAllow.ImageStream")));
            this.imgListNextAllow.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListNextAllow.Images.SetKeyName(0, "arrow_right.gif");
            // 
            // lblLastMonthButton
            // 
            this.lblLastMonthButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblLastMonthButton.ImageIndex = 0;
            this.lblLastMonthButton.ImageList = this.imgListLastAllow;
            this.lblLastMonthButton.Location = new System.Drawing.Point(30, 51);
            this.lblLastMonthButton.Name = "lblLastMonthButton";
            this.lblLastMonthButton.Size = new System.Drawing.Size(16, 16);
            this.lblLastMonthButton.TabIndex = 10;
            this.lblLastMonthButton.Click += new System.EventHandler(this.lblMonthButton_Click);
            // 
            // imgListLastAllow
            // 
            this.imgListLastAllow.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListLastAllow.ImageStream")));
            this.imgListLastAllow.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListLastAllow.Images.SetKeyName(0, "arrow_left.gif");
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(8, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(280, 23);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "2007年12月10日のレース一覧";
            // 
            // lblNextMonth
            // 
            this.lblNextMonth.AutoSize = true;
            this.lblNextMonth.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNextMonth.Location = new System.Drawing.Point(185, 53);
            this.lblNextMonth.Name = "lblNextMonth";
            this.lblNextMonth.Size = new System.Drawing.Size(33, 13);
            this.lblNextMonth.TabIndex = 11;
            this.lblNextMonth.Text = "翌月";
            // 
            // lblLastMonth
            // 
            this.lblLastMonth.AutoSize = true;
            this.lblLastMonth.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLastMonth.Location = new System.Drawing.Point(0, 53);
            this.lblLastMonth.Name = "lblLastMonth";
            this.lblLastMonth.Size = new System.Drawing.Size(33, 13);
            this.lblLastMonth.TabIndex = 11;
            this.lblLastMonth.Text = "前月";
            // 
            // cmbKaisaiDate
            // 
            this.cmbKaisaiDate.BackColor = System.Drawing.Color.White;
            this.cmbKaisaiDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKaisaiDate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbKaisaiDate.FormatString = "D";
            this.cmbKaisaiDate.FormattingEnabled = true;
            this.cmbKaisaiDate.IntegralHeight = false;
            this.cmbKaisaiDate.Items.AddRange(new object[] {
            "2006年12月24"});
            this.cmbKaisaiDate.Location = new System.Drawing.Point(47, 48);
            this.cmbKaisaiDate.Name = "cmbKaisaiDate";
            this.cmbKaisaiDate.Size = new System.Drawing.Size(122, 21);
            this.cmbKaisaiDate.TabIndex = 6;
            // 
            // torrelin36TabWindow1
            // 
            this.torrelin36TabWindow1.BackColor = System.Drawing.Color.White;
            this.torrelin36TabWindow1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.torrelin36TabWindow1.Controls.Add(this.lblChkHorseList);
            this.torrelin36TabWindow1.Controls.Add(this.webBrowser);
            this.torrelin36TabWindow1.Location = new System.Drawing.Point(3, 92);
            this.torrelin36TabWindow1.Name = "torrelin36TabWindow1";
            this.torrelin36TabWindow1.Size = new System.Drawing.Size(258, 256);
            this.torrelin36TabWindow1.TabIndex = 1;
            // 
            // lblChkHorseList
            // 
            this.lblChkHorseList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblChkHorseList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(110)))), ((int)(((byte)(207)))));
            this.lblChkHorseList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblChkHorseList.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblChkHorseList.ForeColor = System.Drawing.Color.White;
            this.lblChkHorseList.Image = ((System.Drawing.Image)(resources.GetObject("lblChkHorseList.Image")));
            this.lblChkHorseList.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblChkHorseList.Location = new System.Drawing.Point(155, 12);
            this.lblChkHorseList.Name = "lblChkHorseList";
            this.lblChkHorseList.Size = new System.Drawing.Size(96, 15);
            this.lblChkHorseList.TabIndex = 8;
            this.lblChkHorseList.Text = "チェック馬一覧";
            this.lblChkHorseList.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblChkHorseList.MouseLeave += new System.EventHandler(this.lblChkHorseList_MouseLeave);
            this.lblChkHorseList.Click += new System.EventHandler(this.lblChkHorseList_Click);
            this.lblChkHorseList.MouseEnter += new System.EventHandler(this.lblChkHorseList_MouseEnter);
            // 
            // webBrowser
            // 
            this.webBrowser.AllowNavigation = false;
            this.webBrowser.CustomDocument = null;
            this.webBrowser.Location = new System.Drawing.Point(8, 32);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.Size = new System.Drawing.Size(111, 92);
            this.webBrowser.TabIndex = 0;
            this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
            // 
            // ThisWeekRaceWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlMain);
            this.Name = "ThisWeekRaceWindow";
            this.Size = new System.Drawing.Size(1016, 703);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.torrelin36TabWindow1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
