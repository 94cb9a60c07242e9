using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.DataClass;
using Com.Solvaza.Common;
using Com.Solvaza.Common.Forms;
using Com.Solvaza.SearchCondition;
using Com.Solvaza.CreateWindow;

namespace Com.Solvaza.Training
{
    /// <summary>
    /// 調教画面クラス
    /// </summary>
    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public partial class TrainingWindow : UserControl, BaseInterface
    {
        //**********************************************************************************

        /// <summary>
        /// メインコントロールクラス
        /// </summary>
        ITotalControl TotalControl;

        /// <summary>
        /// 表示初期化用クラス
        /// </summary>
        TrainingDataClass Data = null;

        /// <summary>
        /// タブヘッダー保持
        /// </summary>
        CustomTabHeader TabHeader = null;

        /// <summary>
        /// リサイズ時初期値用
        /// </summary>
        Rectangle originalSize;

        /// <summary>
        /// リサイズ時初期値用
        /// </summary>
        Rectangle originalSize1;

        /// <summary>
        /// 馬ページアラート
        /// </summary>
        AlertWindow UserCrush;

        /// <summary>
        /// コース図アラート
        /// </summary>
        AlertCourseWindow AlertUser;

        /// <summary>
        /// 馬ページへの遷移
        /// </summary>
        private bool dispHorsePage = false;

        /// <summary>
        /// 調教速報アラート
        /// </summary>
        AlertWindow UserCrushSokuho;

        /// <summary>
        /// タブヘッダー名群
        /// </summary>
        string[] TabName = { "調教タイム", "今週の一番時計" };

        /// <summary>
        /// 絞込ページのHTML群
        /// </summary>
        Dictionary<string, string> etcCorseHTML = new Dictionary<string, string>(5);

        /// <summary>
        /// コンポーネント
        /// </summary>
        IContainer components;

        /// <summary>
        /// 現在表示中の絞込ページ
        /// </summary>
        String currentPageInfo = "";

        /// <summary>
        /// 調教タイムタブに格納した絞込ページ
        /// </summary>
        String tab0PageInfo = "";

        //**********************************************************************************

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control"></param>
        public TrainingWindow(ITotalControl control)
        {
            // Must be assigned first, because the constructor reads TotalControl.License below to
            // build the alert windows.
            TotalControl = control;

            //**********************************************************************************
            this.Visible = false;
            // コンポーネントの初期化
            InitializeComponent();
            //**********************************************************************************

            this.Location = new Point(4, 100);
            // Overrides the designer height of 629 with 631 and shrinks the tab frame to 618.
            this.Size = new Size(1016, 631);
            torrelin36TabWindow1.Size = new Size(1002, 618);
            // The frame is resized before insideArea is copied, so the browser fits the resized
            // frame.
            torrelin36TabWindow1.WindowReSize(Torrelin36TabWindow.SizeType.bg_1002);
            webBrowser1.Bounds = torrelin36TabWindow1.insideArea;

            // リサイズ初期値取得
            originalSize = torrelin36TabWindow1.Bounds;
            // Captured after the layout above so that ReSetWindowSize can undo any growth added by
            // ChangeWindowSize.
            originalSize1 = webBrowser1.Bounds;

            // リンク表示は手マークに変更
            lblSokuho.Cursor = CMN.curHand;

            // 調教ページの一番下のタブを作成
            this.TabHeader = new CustomTabHeader(TabName.Length, CustomTabHeader.ImageType.Tab100);
            // The width leaves the header's X offset as margin on both sides. For example, a 1002
            // frame with an X of 10 gives 982.
            this.TabHeader.Size = new Size(torrelin36TabWindow1.Width - this.TabHeader.Location.X * 2, this.TabHeader.Height);
            this.torrelin36TabWindow1.Controls.Add(this.TabHeader);
            // Pages are added in TabName order, so index 0 is the training-time tab and index 1 is
            // the this-week-best tab; every SelectedIdx check in this class relies on that order.
            this.TabHeader.ClearPage();
            for (int i = 0; i < TabName.Length; i++)
            {
                TabHeader.AddPage(TabName[i]);
            }
            TabHeader.BringToFront();
            // Subscribed only after the pages exist, so adding them does not reach the handler.
            TabHeader.SelectedIndexChanged += new EventHandler(this.SelectedIndexChanged);

            // 調教速報変更リンク
            lblSokuho.BringToFront();

            // アラート初期化
            UserCrush = new AlertWindow((int)TotalControl.License.HorseDetailTrainingAlert);
            AlertUser = new AlertCourseWindow();
            // Both alerts take their page numbers from License, and SetData rebuilds them whenever
            // those numbers change.
            UserCrushSokuho = new AlertWindow((int)TotalControl.License.TrainingSokuhoAlert);

            // 変種htmlのためにインスタンスを渡す
            webBrowser1.ObjectForScripting = this;

            //**********************************************************************************
            this.Visible = true;
        }

        /// <summary>
        /// タブヘッダータブ変更の時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectedIndexChanged(object sender, EventArgs e)
        {
            // 調教タイム
            if (TabHeader.SelectedIdx == 0)
            {
                // Restores the filter page stored for tab 0, because DispOtherJyokenPage or the
                // other tab may have changed currentPageInfo.
                currentPageInfo = tab0PageInfo;
                // 無料の人は無料用ビューワの方を表示する
                if (CMN.LightUser && CMN.GmemSpecialFlg == 0)
                {
                    try
                    {
                        // The designer disables navigation, so it has to be enabled before
                        // Navigate; DocumentCompleted locks it again for free users.
                        webBrowser1.AllowNavigation = true;
                        webBrowser1.Navigate(CMN.HOST_NAME + ClassConst.DISP_NOLICENSE_URL3);
                        // Skips assigning the tab's stored HTML, because the free viewer URL
                        // replaces it.
                        return;
                    }
                    catch
                    {
                        // ハフ状態で同じページを表示すると例外なので黙殺
                        currentPageInfo = Data.HtmlList[0].PageInfo;
                    }
                }
                // Cleared first and then assigned tab 0's stored HTML at the end of the method.
                webBrowser1.CustomDocument = null;
            }
            else //　今週の一番時計
            {
                // This is set so DocumentCompleted applies this tab's rules instead of the
                // previous tab's filter-page rules.
                currentPageInfo = "ChokyoThisWeekBest";

                // リニューアル初回専用サービス
                if (!TotalControl.License.CanTrainingFirstDisplay())
                {
                    // When the first-display service is not available, the license's URL is loaded
                    // instead of tab 1's stored HTML.
                    webBrowser1.AllowNavigation = true;
                    webBrowser1.Navigate(TotalControl.License.TrainingFirstURL);
                    return;
                }
            }
            // The tag holds the HTML that SetData stored, or an empty string when no matching page
            // was received.
            webBrowser1.CustomDocument = (string)TabHeader.GetSelectedPageTag();
        }


        #region ---- BaseInterface メンバ ----


        /// <summary>
        /// メインデータをセットする
        /// </summary>
        /// <param name="Data">メインデータ</param>
        public void SetData(IBaseDataClass Data)
        {
            // Throws InvalidCastException when the data is not a TrainingDataClass.
            this.Data = (TrainingDataClass)Data;

            // アラートページが変わっていたら作り替える
            if (UserCrush.DispPage != (int)TotalControl.License.HorseDetailTrainingAlert)
            {
                // Rebuilt only when the license's alert page number differs from the one the
                // window was built with.
                UserCrush = new AlertWindow((int)TotalControl.License.HorseDetailTrainingAlert);
            }

            // 調教速報ページが変わっていたら作り替える
            if (UserCrushSokuho.DispPage != (int)TotalControl.License.TrainingSokuhoAlert)
            {
                UserCrushSokuho = new AlertWindow((int)TotalControl.License.TrainingSokuhoAlert);
            }

            // ページ情報初期化
            TabHeader.SetPageTag(0, "");
            // Tags and tab0PageInfo are reset so that the first filter page found in the loop
            // below becomes tab 0's content.
            tab0PageInfo = "";
            TabHeader.SetPageTag(1, "");

            // 特殊なページ情報を初期化する
            etcCorseHTML.Clear();

            // The colour only signals whether the link is available; clicking still works and
            // shows an alert when it is not.
            if (TotalControl.License.CanChokyoSokuhoDisplay())
            {
                lblSokuho.ForeColor = Color.White;
            }
            else
            {
                lblSokuho.ForeColor = Color.LightGray;
            }

            //---------------------------------------------------
            // 今週の一番時計とそれ以外を分けてタグに格納
            //---------------------------------------------------
            for (int i = 0; i < this.Data.HtmlList.Count; i++)
            {
                // For example, the order Tanpyo, Chokuzen, ThisWeekBest gives tab 0 the Tanpyo
                // HTML, sets currentPageInfo to "ChokyoTanpyo", stores both filter pages in
                // etcCorseHTML, and gives tab 1 the third page. Any other PageInfo is ignored.
                switch (this.Data.HtmlList[i].PageInfo)
                {
                    case "ChokyoChokuzen": // 直前
                    case "ChokyoChukan":   // 中間
                    case "ChokyoTanpyo":   // 短評
                        if (string.IsNullOrEmpty(TabHeader.GetPageTag(0)))
                        {
                            TabHeader.SetPageTag(0, this.Data.HtmlList[i].HtmlText);
                            currentPageInfo = this.Data.HtmlList[i].PageInfo;
                            tab0PageInfo = currentPageInfo;
                        }

                        // Dictionary.Add throws ArgumentException if the same filter PageInfo
                        // appears twice in HtmlList.
                        etcCorseHTML.Add(this.Data.HtmlList[i].PageInfo, this.Data.HtmlList[i].HtmlText);
                        break;
                    case "ChokyoThisWeekBest": // 今週の一番時計
                        // If several this-week-best entries arrive, the last one wins.
                        TabHeader.SetPageTag(1, this.Data.HtmlList[i].HtmlText);
                        break;
                }
            }
            //---------------------------------------------------

            // 調教タイム表示中の無料ユーザーには無料用の記事を表示する
            if (CMN.LightUser && CMN.GmemSpecialFlg == 0 && TabHeader.SelectedIdx == 0)
            {
                try
                {
                    // For a free user on tab 0, the method returns before the tab reset below. If
                    // Navigate throws, the exception is swallowed and the normal reset runs
                    // instead.
                    webBrowser1.AllowNavigation = true;
                    webBrowser1.Navigate(CMN.HOST_NAME + ClassConst.DISP_NOLICENSE_URL3);
                    return;
                }
                catch
                {
                }
            }

            // タブの初期化
            webBrowser1.CustomDocument = null;
            // The handler is then called directly, so tab 0's content is loaded here.
            TabHeader.SelectedIdx = 0;
            SelectedIndexChanged(TabHeader, null);
        }

        /// <summary>
        /// 外部URLからのページ遷移
        /// </summary>
        /// <param name="url"></param>
        public void DispInfomationWindow(string url)
        {
            // IE11が開いてしまい、urlが文字列で渡ってくる。
            // 妙なセキュリティ警告が出ているので、ShellExecuteで実行を行う
            Uri uri;
            // Only absolute http or https URLs are handed to Process.Start, which opens them with
            // the system's default handler; anything else is ignored.
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) &&
                (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(uri.AbsoluteUri);
            }
        }

        /// <summary>
        /// 画面終了時
        /// </summary>
        public void OwnClose()
        {
        }

        /// <summary>
        /// (公式からのお知らせ高さ変更)
        /// </summary>
        /// <param name="size"></param>
        public void ChangeWindowSize(Size size)
        {
            // The same delta is added to all three heights, so a negative value shrinks them.
            // Repeated calls add up until ReSetWindowSize restores the original sizes.
            this.Height += size.Height;
            webBrowser1.Height += size.Height;
            torrelin36TabWindow1.Height += size.Height;
        }

        /// <summary>
        /// 画面サイズ再設定
        /// </summary>
        public void ReSetWindowSize()
        {
            // Repeats the constructor's location and size and restores the bounds captured there.
            this.Location = new Point(4, 100);
            this.Size = new Size(1016, 631);
            webBrowser1.Bounds = originalSize1;
            torrelin36TabWindow1.Bounds = originalSize;
        }

        #endregion

        #region ---- ブラウザ遷移完了 ----

        /// <summary>
        /// ブラウザ遷移完了
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Free users have navigation locked after every load, including the free viewer page.
            if (CMN.LightUser && CMN.GmemSpecialFlg == 0)
            {
                // 無料の場合はすべての遷移を制限する
                webBrowser1.AllowNavigation = false;
            }
            else
            {
                // 「調教直前」か「調教中間」か「調教短評」か
                if (!TotalControl.License.CanTrainingFirstDisplay() &&
                    !currentPageInfo.Equals("ChokyoChokuzen") &&   // 直前
                    !currentPageInfo.Equals("ChokyoChukan") &&     // 中間
                    !currentPageInfo.Equals("ChokyoTanpyo"))     // 短評
                {
                    // For example, with the first-display service unavailable and currentPageInfo
                    // set to "ChokyoThisWeekBest", the page is the license URL, so navigation is
                    // locked and no decoration is applied.
                    webBrowser1.AllowNavigation = false;
                    return;
                }

                // Horse marks and colouring are applied only when CheckDisplayPage returns true.
                if (webBrowser1.CheckDisplayPage())
                {
                    webBrowser1.AllowNavigation = false;

                    // ◎☆▲処理
                    CMN.SetCheckHorseImage(webBrowser1.Document, CMN.SetCheckHorseType.All);

                    // ハロンタイムの赤青色をつける
                    if (currentPageInfo.Equals("ChokyoChokuzen") ||   // 直前
                        currentPageInfo.Equals("ChokyoChukan") ||     // 中間
                        currentPageInfo.Equals("ChokyoThisWeekBest")) // 今週の一番時計
                    {
                        // Short-comment pages ("ChokyoTanpyo") get the horse marks but not the
                        // furlong-time colouring.
                        CMN.SetHalonTimeColor(webBrowser1.Document);
                    }
                }
            }
        }
        #endregion


        #region ---- リンク処理 ----

        /// <summary>
        /// 馬詳細画面表示（競走馬名）
        /// </summary>
        /// <param name="horseID">競走馬ID</param>
        public void DispDetailHorseWindow(string horseID)
        {
            // Opens the horse detail window through TotalControl with no tab specified.
            ICreateWindow cw = CreateHorseDetailWindow.GetInstance(new HorseDetailSearchCondition(horseID));
            TotalControl.CreateWindow(cw);
        }

        /// <summary>
        /// 馬ページ画面表示(信頼度)
        /// </summary>
        public void DispDetailHorseTrainingWindow(string horseID)
        {
            // The alert appears only when the detail license is missing, the alert is enabled, and
            // this control's form is active. In every other case, including a missing license with
            // the alert disabled, the detail window opens on its training tab.
            if (!TotalControl.License.CanHorseDetailDisplay() &&
                TotalControl.License.CanHorseDetailAlertDisplay() &&
                Form.ActiveForm == this.TopLevelControl)
            {
                // Page 2 of the course alert window is the reliability alert.
                AlertUser.InitContents(2); // 信頼度アラートページ番号
                AlertUser.StartPosition = FormStartPosition.CenterScreen;
                AlertUser.ShowDialog(this);
                // Set after the modal dialog closes, and cleared again by CheckUserCorseOn.
                dispHorsePage = true;
            }
            else
            {
                //　信頼度では調教タブを開く
                ICreateWindow cw = CreateHorseDetailWindow.GetInstance(new HorseDetailSearchCondition(HorseDetailSearchCondition.Type.Training, horseID));
                TotalControl.CreateWindow(cw);
            }
        }

        /// <summary>
        /// カーソル移動時の処理
        /// 馬ページ画面表示(信頼度)
        /// </summary>
        public void CheckUserCorseOn()
        {
            if (!TotalControl.License.CanHorseDetailDisplay() &&
                Form.ActiveForm == this.TopLevelControl)
            {
                // Centres the popup under the cursor, 24 pixels below it. For example, with the
                // mouse at (500, 300) and a width of 200, it lands at (400, 324). The checks below
                // pull it back from the screen's left or right edge by 6 pixels and, at the bottom
                // edge, move it above the cursor.
                UserCrush.Location = new Point(MousePosition.X - (UserCrush.Width / 2), MousePosition.Y + 24);
                if (UserCrush.Left < 0)
                {
                    UserCrush.Left = 6;
                }
                if (UserCrush.Left + UserCrush.Width > Screen.PrimaryScreen.WorkingArea.Width)
                {
                    UserCrush.Left = Screen.PrimaryScreen.WorkingArea.Width - UserCrush.Width - 6;
                }
                if (UserCrush.Top + UserCrush.Height > Screen.PrimaryScreen.WorkingArea.Height)
                {
                    UserCrush.Top = MousePosition.Y - UserCrush.Height - 24;
                }
                UserCrush.StartPosition = FormStartPosition.Manual;
                UserCrush.Show(this);
            }

            // Cleared on every hover, whether or not the popup was shown.
            dispHorsePage = false;
        }

        /// <summary>
        /// カーソル離脱
        /// </summary>
        public void CheckUserCorseOff()
        {
            // The popup may already have been disposed along with its owner, so it is checked
            // before Hide.
            if (UserCrush != null && !UserCrush.IsDisposed)
            {
                UserCrush.Hide();
            }
        }

        /// <summary>
        /// パドックページ画面表示(顔写真)
        /// </summary>
        /// <param name="RaceID">レースID</param>
        public void DispHorsePillarWindow(string RaceID)
        {
            ICreateWindow cw = CreateHorsePillarWindow.GetInstance(new HorsePillarSearchCondition(RaceID));
            TotalControl.CreateWindow(cw);
        }

        /// <summary>
        /// 絞込情報表示メソッド
        /// </summary>
        /// <param name="PageInfo">絞込情報</param>
        public void DispOtherJyokenPage(string PageInfo)
        {
            currentPageInfo = PageInfo;
            // The current page is recorded first so DocumentCompleted styles this page. The
            // indexer throws KeyNotFoundException for a name that SetData did not store.
            webBrowser1.CustomDocument = etcCorseHTML[PageInfo];
        }

        /// <summary>
        /// 調教速報に移動
        /// </summary>
        public void DispTermSetWindow()
        {
            //調教速報設定への遷移を行う
            ICreateWindow cw = CreateSokuhoSetUpWindow.GetInstance(new SokuhoSetUpSearchCondition());
            // Opens the training-report setup window through TotalControl.
            TotalControl.CreateWindow(cw);
        }

        #endregion

        #region 期待度へ
        /// <summary>
        /// 期待度へ画面表示
        /// </summary>
        public void DispExpectColumnWindow(string raceid, string kisyaid)
        {
            // The race id comes from CMN.GmemRaceId, and kisyaid is passed through unchanged.
            ICreateWindow cw = CreateExpectColumnWindow.GetInstance(new ExpectColumnSearchCondition(CMN.GmemRaceId, kisyaid));
            TotalControl.CreateWindow(cw);
        }

        #endregion

        #region 調教速報へページ遷移

        /// <summary>
        /// 調教速報リンクのラベルでマウスオーバーの時に下線を引く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSokuho_MouseEnter(object sender, EventArgs e)
        {
            // Assumes the sender is a Label.
            Label lblMouseOver = (Label)sender;

            // When the license is missing but the form is not active, control falls to the else
            // branch and the label is only underlined.
            if (!TotalControl.License.CanChokyoSokuhoDisplay() && Form.ActiveForm == this.TopLevelControl)
            {
                // Placed with the same edge rules as the horse-page popup in CheckUserCorseOn.
                UserCrushSokuho.Location = new Point(MousePosition.X - (UserCrushSokuho.Width / 2), MousePosition.Y + 24);

                if (UserCrushSokuho.Left < 0)
                {
                    UserCrushSokuho.Left = 6;
                }

                if (UserCrushSokuho.Left + UserCrushSokuho.Width > Screen.PrimaryScreen.WorkingArea.Width)
                {
                    UserCrushSokuho.Left = Screen.PrimaryScreen.WorkingArea.Width - UserCrushSokuho.Width - 6;
                }

                if (UserCrushSokuho.Top + UserCrushSokuho.Height > Screen.PrimaryScreen.WorkingArea.Height)
                {
                    UserCrushSokuho.Top = MousePosition.Y - UserCrushSokuho.Height - 24;
                }

                UserCrushSokuho.StartPosition = FormStartPosition.Manual;
                UserCrushSokuho.Show(this);
            }
            else
            {
                lblMouseOver.Font = new Font(lblMouseOver.Font, FontStyle.Underline);
                return;
            }
        }

        /// <summary>
        /// 調教速報リンクのラベルでマウスが離れたときに下線をひかない
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSokuho_MouseLeave(object sender, EventArgs e)
        {
            Label lblMouseLeave = (Label)sender;
            // Builds a new regular-style font on every leave, which removes the underline added on
            // enter.
            lblMouseLeave.Font = new Font(lblMouseLeave.Font, FontStyle.Regular);

            // The popup is hidden only when the event comes from lblSokuho, and only if it still
            // exists and is not disposed.
            if (lblMouseLeave.Equals(lblSokuho))
            {
                if (UserCrushSokuho != null && !UserCrushSokuho.IsDisposed)
                {
                    UserCrushSokuho.Hide();
                }
            }
        }

        /// <summary>
        /// 調教速報ページへ飛ぶ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSokuho_Click(object sender, EventArgs e)
        {
            // Without the license, clicking shows the modal alert page chosen by the license; with
            // it, clicking opens the training-report window.
            if (!TotalControl.License.CanChokyoSokuhoDisplay())
            {
                AlertUser.InitContents((int)TotalControl.License.TrainingSokuhoAlertPage);
                AlertUser.StartPosition = FormStartPosition.CenterScreen;
                AlertUser.ShowDialog(this);
                dispHorsePage = true;
            }
            else
            {
                ICreateWindow cw = CreateTrainingSokuhoWindow.GetInstance(new TrainingSokuhoSearchCondition());
                TotalControl.CreateWindow(cw);
            }
        }
        #endregion
    }
}
