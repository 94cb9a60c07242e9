/*
 * Shows one jockey's data as HTML pages in an embedded browser, split over two tabs. The
 * constructor builds the tab frame and header and fits the browser to the frame's inside area,
 * keeping both bounds so ReSetWindowSize can restore them. SetData gives each tab the first
 * matching HTML page and stores every recognized page by PageInfo in _pageUrlHt. HtmlIndexChange
 * and DispOtherJyokenPage then swap the browser's CustomDocument from those stored strings.
 * Because ObjectForScripting is this ComVisible form, script in the loaded pages can call the
 * public Disp* methods to open other windows through the parent control.
 */
namespace Com.Solvaza.JockeyDetail
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using Com.Solvaza.Common;
    using Com.Solvaza.Common.Forms;
    using Com.Solvaza.CreateWindow;
    using Com.Solvaza.DataClass;
    using Com.Solvaza.JockeyDetail.Properties;
    using Com.Solvaza.SearchCondition;
    using Com.Solvaza.TorrelinInterface;
    
    /// <summary>
    /// 騎手データウィンドウ
    /// </summary>
    [
    ComVisible(true),
    PermissionSet(SecurityAction.Demand, Name = "FullTrust")
    ]
    public partial class JockeyDetailWindow : BaseSolvaza, BaseInterface
    {
        /// <summary>
        /// 親インスタンス
        /// </summary>
        private ITotalControl _control = null;

        /// <summary>
        /// ブラウザに通知される
        /// 騎手データ
        /// </summary>
        private JockeyDetailDataClass _jockeyDetail = null;

        /// <summary>
        ///  Window inside area size
        /// </summary>
        private Rectangle tabArea;
        /// <summary>
        ///  window browser area size
        /// </summary>
        private Rectangle webBrowserArea;

        /// <summary>
        /// Index order matters: SetData puts the Seiseki pages on index 0 and the Detail pages on
        /// index 1, and the license check sets limit flags on these same indices.
        /// </summary>
        private string[] tabHeaderTextList = new string[] { "基本データ", "詳細データ"};

        private CustomTabHeader tabHeader;

        /// <summary>
        /// Maps each recognized PageInfo to its HTML text. SetData fills it and DispOtherJyokenPage
        /// reads it; 15 is only the initial capacity.
        /// </summary>
        private Dictionary<string, string> _pageUrlHt = new Dictionary<string, string>(15);

        private AlertWindow alertWindow;

        private AlertCourseWindow alertCourseWindow;

        /// <summary>
        /// 親を次ぎに渡してあげる
        /// </summary>
        /// <param name="control">親オブジェクト</param>
        public JockeyDetailWindow(
            ITotalControl control
            )
        {
            // Control
            _control = control;

            // Stays hidden until SetData or WindowBrowserDocumentCompleted sets Visible to true.
            Visible = false;

            string[] urls = new string[]{
                "騎手データ",
                "ヘルプ",
            };
            
            // Must run before Initialize and before any use of windowBrowser, torrelin36TabWindow1
            // or lblKijyobaList, because those fields are created here.
            InitializeComponent();

            Initialize(urls, true, "騎手データ", 1, true, false);

            // Exposes this form's public methods to script running in the loaded pages, which
            // needs the ComVisible attribute on the class.
            windowBrowser.ObjectForScripting = this;

            // resize窓のサイズ
            canResize = true;
            beforeHeight = this.Height;
            defaultHeight = this.Height;

            defaultSidePanelHeight = leftPanel.Height;
            defaultBottomPanelLocation = bottomPanel.Location.Y;

            // outside window
            torrelin36TabWindow1.Location = new Point(
                (this.Width - torrelin36TabWindow1.Size.Width) / 2,
                (this.Height - 100 - torrelin36TabWindow1.Size.Height) / 2 + 100 - 2
            );

            // 枠の大きさを調整
            torrelin36TabWindow1.WindowReSize(Torrelin36TabWindow.SizeType.bg_1002);

            // Browserの大きさ設定
            windowBrowser.Bounds = torrelin36TabWindow1.insideArea;

            // エリアの大きさを取っておく
            tabArea = torrelin36TabWindow1.Bounds;
            // Snapshots are taken after WindowReSize and the insideArea assignment.
            // ReSetWindowSize restores exactly these bounds, while ChangeWindowSize only adds
            // deltas to them.
            webBrowserArea = windowBrowser.Bounds;

            // タブを有効にする
            tabHeader = new CustomTabHeader(
                tabHeaderTextList.Length,
                CustomTabHeader.ImageType.Tab80
                );

            // tabのサイズ
            tabHeader.Size = new System.Drawing.Size(
                    torrelin36TabWindow1.Width - tabHeader.Location.X * 2,
                    tabHeader.Height
                    );
                    
            // この窓に透明窓を合成する
            torrelin36TabWindow1.Controls.Add(tabHeader);
            // Clearing first leaves the header with exactly the texts of tabHeaderTextList, in
            // that order.
            tabHeader.ClearPage();
            
            for (int i = 0; i < tabHeaderTextList.Length; i++)
            {
                tabHeader.AddPage(tabHeaderTextList[i]);
            }

            lblKijyobaList.Cursor = CMN.curHand;

            // Without the license, tab 0 is marked unrestricted and tab 1 is marked limited.
            // HtmlIndexChange and WindowBrowserDocumentCompleted test these flags.
            if (_control.License.CanJockeyDetailDisplay() == false)
            {
                tabHeader.SetCourseLimitPage(0, false);
                tabHeader.SetCourseLimitPage(1, true);
            }

            // メッセージ表示
            alertWindow = new AlertWindow(3);
            
            // コースデータ窓のインスタンス生成
            alertCourseWindow = new AlertCourseWindow();

            // 3Dのタブが、たまに背景の下敷きになる症状対策
            tabHeader.BringToFront();
            
            tabHeader.SelectedIndexChanged += new System.EventHandler(this.HtmlIndexChange);
            lblKijyobaList.BringToFront();
        }

        /// <summary>
        /// Tabの制限が有効か
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HtmlIndexChange(object sender, EventArgs e)
        {
            // On a limited tab, navigation is enabled so the browser can load the license URL.
            // Otherwise the tab's tag, the HTML string set by SetData, becomes the document.
            if (tabHeader.GetSelectedPageTagLimitFlg())
            {
                windowBrowser.AllowNavigation = true;
                windowBrowser.Navigate(_control.License.JockeyDetailURL);
            }
            else
            {
                // The tag is "" when SetData found no page for this tab.
                windowBrowser.CustomDocument = tabHeader.GetSelectedPageTag();
            }
        }


        /// <summary>
        /// データをセット
        /// </summary>
        /// <param name="data"></param>
        public void SetData(IBaseDataClass data)
        {
            // The cast throws InvalidCastException for any other IBaseDataClass. The title is set
            // before the HtmlList check, but on an empty or null list the early return skips
            // Visible = true.
            _jockeyDetail = (JockeyDetailDataClass)data;

            this.lblTitle.Text = string.Format("{0}  {1}  {2}  {3}", _jockeyDetail.StHeader.JockeyName, _jockeyDetail.StHeader.JockeyKana, _jockeyDetail.StHeader.Birthday, _jockeyDetail.StHeader.Syozoku);

            if(_jockeyDetail.HtmlList == null || _jockeyDetail.HtmlList.Count == 0)
            {
                return;
            }

            // Tags are reset to "" so the IsNullOrEmpty checks below give each tab the first
            // matching page in list order. For example, the list [JockeySeiseki2, JockeySeiseki1,
            // JockeyDetailYear] gives tab 0 the Seiseki2 HTML and tab 1 the Year HTML, and all
            // three go into _pageUrlHt.
            tabHeader.SetPageTag(0, "");
            tabHeader.SetPageTag(1, "");
            _pageUrlHt.Clear();

            for (int i = 0; i < _jockeyDetail.HtmlList.Count; i++)
            {
                switch (_jockeyDetail.HtmlList[i].PageInfo)
                {
                case "JockeySeiseki1":
                case "JockeySeiseki2":

                    if (string.IsNullOrEmpty(this.tabHeader.GetPageTag(0)))
                    {
                        tabHeader.SetPageTag(0, _jockeyDetail.HtmlList[i].HtmlText);
                    }
                    // Add throws ArgumentException if the same PageInfo appears twice in one
                    // HtmlList. The Clear above keeps repeats across separate SetData calls from
                    // clashing.
                    _pageUrlHt.Add(_jockeyDetail.HtmlList[i].PageInfo, _jockeyDetail.HtmlList[i].HtmlText);
                    break;
                case "JockeyDetailYear":
                case "JockeyDetailNinki":
                case "JockeyDetailTrainer":
                case "JockeyDetailOwner":
                case "JockeyDetailKyori":
                case "JockeyDetailClass":
                case "JockeyDetailCourse":
                    if (string.IsNullOrEmpty(this.tabHeader.GetPageTag(1)))
                    {
                        tabHeader.SetPageTag(1, _jockeyDetail.HtmlList[i].HtmlText);
                    }
                    _pageUrlHt.Add(_jockeyDetail.HtmlList[i].PageInfo, _jockeyDetail.HtmlList[i].HtmlText);
                    break;

                // Unrecognized PageInfo values are neither shown nor stored, so
                // DispOtherJyokenPage cannot reach them.
                default:
                    break;
                }
            }
            // Shows the HTML of whichever tab is currently selected.
            windowBrowser.CustomDocument = tabHeader.GetSelectedPageTag();
            // Shown here as well: Mono's WebBrowser never raises DocumentCompleted.
            this.Visible = true;
        }

        public void OwnClose()
        {
            Close();
        }

        /// <summary>
        /// エリアサイズを変更する。
        /// </summary>
        /// <param name="size">変更サイズ</param>
        public override void ChangeWindowSize(Size size)
        {
            // The same delta goes to the browser and the frame so they grow together. Deltas add
            // up: calls with +50 and then -20 leave both 30 taller until ReSetWindowSize restores
            // the snapshots.
            windowBrowser.Height += size.Height;
            torrelin36TabWindow1.Height += size.Height;
        }

        /// <summary>
        /// ウィンドウサイズをリセットする。
        /// </summary>
        public override void ReSetWindowSize()
        {
            windowBrowser.Bounds = webBrowserArea;
            torrelin36TabWindow1.Bounds = tabArea;
        }

        /// <summary>
        /// 馬・騎手・調教師・レース結果の個別画面をたちあげる
        /// </summary>
        /// <param name="horseid"></param>
        public void DispDetailHorseWindow(string horseid)
        {
            // All four Disp*Window methods follow one pattern: wrap the id in a search condition,
            // get an ICreateWindow from the matching factory, and hand it to the parent's
            // CreateWindow.
            ICreateWindow window = CreateHorseDetailWindow.GetInstance(new HorseDetailSearchCondition(horseid));
            _control.CreateWindow(window);
        }

        /// <summary>
        /// 指定PATHをブラウザで開く。
        /// </summary>
        /// <param name="fileName"></param>
        public void DispBrowser(string fileName)
        {
            // Opening is left entirely to CMN.ProcessStartPath with the given path.
            CMN.ProcessStartPath(fileName);
        }

        /// <summary>
        /// 馬・騎手・調教師・レース結果の個別画面をたちあげる
        /// </summary>
        /// <param name="jockeyid"></param>
        public void DispDetailJockeyWindow(string jockeyid)
        {
            ICreateWindow window =
                CreateJockeyDetailWindow.GetInstance(
                    new JockeyDetailSearchCondition(jockeyid));

            _control.CreateWindow(window);
        }

        /// <summary>
        /// 馬・騎手・調教師・レース結果の個別画面をたちあげる
        /// </summary>
        /// <param name="trainerid"></param>
        public void DispDetailTyokyoshiWindow(string trainerid)
        {
            ICreateWindow window =
                CreateTrainerDetailWindow.GetInstance(
                    new TrainerDetailSearchCondition(trainerid));

            _control.CreateWindow(window);
        }

        /// <summary>
        /// 馬・騎手・調教師・レース結果の個別画面をたちあげる
        /// </summary>
        /// <param name="raceid"></param>
        public void DispRaceResultWindow(string raceid)
        {
            ICreateWindow window = CreateResultWindow.GetInstance(new ResultSearchCondition(raceid));
            _control.CreateWindow(window);
        }

        /// <summary>
        /// 指定されたIDのページを開く。
        /// </summary>
        /// <param name="pageInfo">PageInfo稼働部分</param>
        public void DispOtherJyokenPage(string pageInfo)
        {
            // Keys are copied and scanned in dictionary enumeration order, and the first key
            // starting with pageInfo wins. For example, "JockeyDetail" matches whichever Detail
            // key comes first. If nothing matches, the current document stays, and an empty
            // pageInfo matches the first key.
            string[] keys = new string[_pageUrlHt.Count];
            _pageUrlHt.Keys.CopyTo(keys,0);

            for (int i = 0; i < keys.Length; i++)
            {
                if (keys[i].StartsWith(pageInfo))
                {
                    windowBrowser.CustomDocument = _pageUrlHt[keys[i]];
                    break;
                }
            }
        }

        void WindowBrowserDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // After an unrestricted tab's page loads and CheckDisplayPage returns true, navigation
            // is turned off so the browser refuses to move to other documents. A limited tab keeps
            // navigation on.
            if (tabHeader.GetSelectedPageTagLimitFlg() == false && windowBrowser.CheckDisplayPage())
            {
                windowBrowser.AllowNavigation = false;
            }

            // Runs on every completed load, including the license URL, so the window shows even if
            // SetData returned early.
            this.Visible = true;
        }

        /// <summary>
        /// 騎乗馬一覧に下線
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblKijyobaList_MouseEnter(object sender, EventArgs e)
        {
            // Each enter and leave builds a new Font from the current one, changing only the
            // style.
            lblKijyobaList.Font = new Font(lblKijyobaList.Font, FontStyle.Underline);
        }
        /// <summary>
        /// 騎乗馬一覧の下線を消す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblKijyobaList_MouseLeave(object sender, EventArgs e)
        {
            lblKijyobaList.Font = new Font(lblKijyobaList.Font, FontStyle.Regular);
        }
        /// <summary>
        /// 騎乗馬一覧開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblKijyobaList_Click(object sender, EventArgs e)
        {
            try
            {
                // The jockey id comes from CreateJockeyDetailWindow's current condition, not from
                // _jockeyDetail, and is appended directly to the link constant. Any exception,
                // such as a null condition or a failed Process.Start, is swallowed, so the click
                // then does nothing visible.
                JockeyDetailSearchCondition condition = CreateJockeyDetailWindow.GetCurrentCondition();

                System.Diagnostics.Process.Start(ClassConst.JOCKEY_DETAIL_LINK_URL + condition.JockeyID);

            }
            catch { }
        }

    }
}
