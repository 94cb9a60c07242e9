/*
 * Shows horse, jockey and trainer search results as HTML in an embedded browser, and turns each
 * user action into a request for a new window through the shared ITotalControl. The constructor
 * calls SetHandler once to build the tab header, the three navigation radio buttons and the
 * page-info dictionary. SetData later fills these from the first HTML entry and makes the window
 * visible. Radio button clicks, tab changes and the public Disp methods, which page script can
 * call through ObjectForScripting, each build a search condition and pass it to CreateWindow. The
 * search condition read from the page after each load is kept in _jyoken for later list
 * navigation.
 */
using System;
using Com.Solvaza.Common;
using Com.Solvaza.Common.Forms;
using Com.Solvaza.DataClass;
using Com.Solvaza.SearchCondition;
using Com.Solvaza.TorrelinInterface;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using CreateWindow = Com.Solvaza.CreateWindow;
using System.Collections.Generic;

namespace Com.Solvaza.Search
{
    /// <summary>
    /// 「競走馬データベース◎検索窓」のクラスです。
    /// 競走馬・騎手・調教師の検索結果を表示します。
    /// </summary>
    [ComVisible(true)]
    [PermissionSetAttribute(SecurityAction.Demand, Name = "FullTrust")]
    public partial class SearchWindow : BaseSolvaza, BaseInterface
    {
        #region メンバー変数
        /// <summary>
        /// 統括インスタンス。
        /// </summary>
        private ITotalControl _totalControl;

        /// <summary>
        /// 表示に関するコントロールクラス
        /// </summary>
        private SearchDataClass _data = new SearchDataClass();

        /// <summary>
        /// タブに表示する文字列(検索タイプによって変わる)
        /// </summary>
        string[] _titles = new string[] { "リーディング", "アイウエオ順" };
        /// <summary>
        /// 画面サイズを変更する前のサイズ。
        /// </summary>
        private Rectangle _beforeSize;

        /// <summary>
        /// 画面サイズを変更する前のサイズ。
        /// </summary>
        private Rectangle _beforeTabSize;

        /// <summary>
        /// タブヘッダー
        /// </summary>
        private CustomTabHeader _customTabHeader;

        /// <summary>
        /// ラジオボタンコントローラー
        /// </summary>
        private CustomNaviBotton[] _radioButtons = new CustomNaviBotton[3];

        /// <summary>
        /// 遷移する検索タイプ名。
        /// </summary>
        private string[] _naviButtonNames = new string[3] { "競走馬", "騎　手", "調教師" };

        /// <summary>
        /// ページ情報（競走馬のリーディング）
        /// </summary>
        private string _searchHorsePageInfo = "SearchHorse";
        /// <summary>
        /// ページ情報（騎手のリーディング、アイウエオ順）
        /// </summary>
        private string[] _searchJockeyPageInfo = new string[2]{"SearchJockeyLeading","SearchJockeyKana"};
        /// <summary>
        /// ページ情報（調教師のリーディング、アイウエオ順）
        /// </summary>
        private string[] _searchTrainerPageInfo = new string[2] { "SearchTrainerLeading", "SearchTrainerKana" };

        /// <summary>
        /// ページ情報⇔取得できるデータタイプディレクト
        /// </summary>
        private Dictionary<string, SearchSearchCondition.PageInfoType> _pageTypeDictionary;

        /// <summary>
        /// 検索条件
        /// </summary>
        private string _jyoken = "";

        /// <summary>
        /// SetData shows index 0 on the horse page and index 1 on jockey and trainer pages.
        /// </summary>
        string[] NoticeStr = new string[2] { "競走馬が検索できます", "検索条件を指定してください" };
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SearchWindow(ITotalControl control)
        {
            // Every navigation path calls _totalControl, so it is assigned before any handler can
            // be wired.
            _totalControl = control;
            // Must run before SetHandler, which reads the panel, tab window and browser geometry
            // created here.
            InitializeComponent();
            // The window stays hidden until SetData receives a non-empty HTML list.
            this.Visible = false;
            // イベントハンドラ
            SetHandler();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 初期設定
        /// </summary>
        private void SetHandler()
        {
            // タブ名
            string[] windowTitles = { "検索", "的中情報", "ヘルプ" };
            // These titles become the base window's tabs; OwnWindow_MouseClick treats indexes 1
            // and 2 as external links.
            this.Initialize(windowTitles, true, "検索", 2, true, false);
            this.MouseClick += new MouseEventHandler(OwnWindow_MouseClick);

            this.canResize = true;
            // These defaults are taken from the designer size before any resize happens, so they
            // must be read here and not later.
            this.beforeHeight = this.Height;
            this.defaultHeight = this.Height;
            this.defaultSidePanelHeight = this.leftPanel.Height;
            this.defaultBottomPanelLocation = this.bottomPanel.Location.Y;

            // Lets script in the loaded page call this window's public methods such as
            // DispSearchWindow and DispDetailHorseWindow; the ComVisible attribute on the class is
            // required for this.
            this.webBrowser1.ObjectForScripting = this;
            // Sizes the tab window to its 729 variant first, so the inside area given to the
            // browser on the next line matches that size.
            this.torrelin36TabWindow1.WindowReSize(Torrelin36TabWindow.SizeType.bg_729);
            this.webBrowser1.Bounds = this.torrelin36TabWindow1.insideArea;

            // _beforeSize holds the tab window bounds and _beforeTabSize holds the browser bounds,
            // the reverse of what the names suggest; ReSetWindowSize restores each from these, so
            // the two must stay paired as they are.
            _beforeSize = this.torrelin36TabWindow1.Bounds;// 検索結果のWebBrowserサイズを保存
            _beforeTabSize = this.webBrowser1.Bounds;

            // タブヘッダー
            _customTabHeader = new CustomTabHeader(_titles.Length, CustomTabHeader.ImageType.Tab100);
            // Leaves a margin equal to the header's X offset on both sides, e.g. a 729-wide tab
            // window with X 10 gives a width of 709.
            _customTabHeader.Size = new Size(this.torrelin36TabWindow1.Width - _customTabHeader.Location.X * 2, _customTabHeader.Height);
            this.torrelin36TabWindow1.Controls.Add(_customTabHeader);
            for (int i = 0; i < _titles.Length; i++)
            {
                // Only the titles are added here; the page tags that route tab changes are
                // assigned in SetData.
                _customTabHeader.AddPage(_titles[i]);
            }
            _customTabHeader.BringToFront();
            _customTabHeader.SelectedIndexChanged += new EventHandler(OwnTab_SelectedIndexChanged);

            // ラジオボタン
            for (int i = 0; i < _radioButtons.Length; i++)
            {
                _radioButtons[i] = new CustomNaviBotton();
                _radioButtons[i].Visible = false;
                // Buttons sit side by side with a 3-pixel gap after a 2-pixel start, e.g. with a
                // width of 60 the x positions are 2, 65 and 128; index 0 already exists when its
                // width is read.
                _radioButtons[i].Location = new Point(_radioButtons[0].Width * i + 3 * i + 2, 40);
                _radioButtons[i].Text = _naviButtonNames[i];
                _radioButtons[i].Visible = true;
                pnlSearch.Controls.Add(_radioButtons[i]);
                _radioButtons[i].CheckedChanged += new EventHandler(OwnRadioButton_CheckedChanged);
            }

            // ページ情報追加
            _pageTypeDictionary = new Dictionary<string, SearchSearchCondition.PageInfoType>();
            // Keys are the PageInfo strings of the HTML; tab changes and DispSearchWindow look
            // them up here, and Add throws on a duplicate, so the five strings must stay distinct.
            _pageTypeDictionary.Add(_searchHorsePageInfo, SearchSearchCondition.PageInfoType.SearchHorse);
            _pageTypeDictionary.Add(_searchJockeyPageInfo[0], SearchSearchCondition.PageInfoType.SearchJockeyLeading);
            _pageTypeDictionary.Add(_searchJockeyPageInfo[1], SearchSearchCondition.PageInfoType.SearchJockeyKana);
            _pageTypeDictionary.Add(_searchTrainerPageInfo[0], SearchSearchCondition.PageInfoType.SearchTrainerLeading);
            _pageTypeDictionary.Add(_searchTrainerPageInfo[1], SearchSearchCondition.PageInfoType.SearchTrainerKana);

            this.lblTitle.Text = "";
        }

        /// <summary>
        /// 「競走馬・騎手・調教師」ボタンクリック時のイベント。
        /// </summary>
        /// <param name="sender">イベント送信先。</param>
        /// <param name="e">イベント データ。</param>
        void OwnRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            // Unchecking the previously selected button also raises CheckedChanged, and that event
            // is ignored here.
            bool isChecked = ((RadioButton)sender).Checked;
            if (isChecked)
            {
                // The button is chosen by its text, so labels must stay equal to _naviButtonNames;
                // jockey and trainer open their leading page first.
                if (_naviButtonNames[0].Equals(((RadioButton)sender).Text))
                {
                    // 競走馬ボタンがクリックされたとき
                    ICreateWindow createSearchWindow = CreateWindow.CreateSearchWindow.GetInstance(new SearchSearchCondition(SearchSearchCondition.PageInfoType.SearchHorse));
                    _totalControl.CreateWindow(createSearchWindow);
                }
                else if (_naviButtonNames[1].Equals(((RadioButton)sender).Text))
                {
                    // 騎手ボタンがクリックされたとき
                    ICreateWindow createSearchWindow = CreateWindow.CreateSearchWindow.GetInstance(new SearchSearchCondition(SearchSearchCondition.PageInfoType.SearchJockeyLeading));
                    _totalControl.CreateWindow(createSearchWindow);
                }
                else if (_naviButtonNames[2].Equals(((RadioButton)sender).Text))
                {
                    // 調教師ボタンがクリックされたとき
                    ICreateWindow createSearchWindow = CreateWindow.CreateSearchWindow.GetInstance(new SearchSearchCondition(SearchSearchCondition.PageInfoType.SearchTrainerLeading));
                    _totalControl.CreateWindow(createSearchWindow);
                }
            }
        }

        /// <summary>
        /// 「リーディング・アイウエオ順」ボタンクリック時のイベント。
        /// </summary>
        /// <param name="sender">イベント送信先。</param>
        /// <param name="e">イベント データ。</param>
        void OwnTab_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CustomTabHeader tabHeader = (CustomTabHeader)sender;
            int selecetdIndex = tabHeader.SelectedIdx;

            // The selected tab's tag must be one of the dictionary keys, which SetData assigns
            // only on jockey and trainer pages; on the horse page the tags are empty and the
            // header buttons are hidden.
            ICreateWindow createSearchWindow = CreateWindow.CreateSearchWindow.GetInstance(new SearchSearchCondition(_pageTypeDictionary[tabHeader.GetPageTag(selecetdIndex)]));
            _totalControl.CreateWindow(createSearchWindow);
        }

        /// <summary>
        /// データセット
        /// </summary>
        /// <param name="data"></param>
        public void SetData(IBaseDataClass data)
        {
            // A null argument passes the cast and returns at once, so only _data is changed.
            _data = (SearchDataClass)data;
            if (_data == null)
            {
                return;
            }

            // Tags and title are cleared first so nothing from the previous page remains when the
            // new page type gets its own values.
            _customTabHeader.SetPageTag(0, "");
            _customTabHeader.SetPageTag(1, "");
            this.lblTitle.Text = "";

            // With no HTML the browser content and the window's visibility are left as they were.
            if (_data.HtmlList == null || _data.HtmlList.Count == 0)
            {
                return;
            }

            // Only the first HTML entry decides the page type and the content shown.
            if (_data.HtmlList[0].PageInfo.Equals(_searchHorsePageInfo))
            {
                // 競走馬検索画面のとき
                _customTabHeader.VisibleButton = false;
                lblTitle.Text = NoticeStr[0];
                // ナビゲートボタンをアクティブ状態にする。
                if (!_radioButtons[0].Checked)
                {
                    // Select checks the button; detaching the handler first keeps this from
                    // requesting another horse search window for the page being shown.
                    _radioButtons[0].CheckedChanged -= OwnRadioButton_CheckedChanged;
                    _radioButtons[0].Select();
                    _radioButtons[0].CheckedChanged += OwnRadioButton_CheckedChanged;
                }
            }
            else
            {
                // Tag 0 gets the leading page and tag 1 the kana page of the matching type, e.g.
                // SearchJockeyLeading and SearchJockeyKana; any other prefix leaves both tags
                // empty.
                for (int i = 0; i < _titles.Length; i++)
                {
                    if (_data.HtmlList[0].PageInfo.StartsWith("SearchJockey"))
                    {
                        _customTabHeader.SetPageTag(i, _searchJockeyPageInfo[i]);
                    }
                    else if (_data.HtmlList[0].PageInfo.StartsWith("SearchTrainer"))
                    {
                        _customTabHeader.SetPageTag(i, _searchTrainerPageInfo[i]);
                    }
                }
                // 騎手、調教師検索画面のとき
                if (!_data.HtmlList[0].PageInfo.Equals(_customTabHeader.GetPageTag(_customTabHeader.SelectedIdx)))
                {
                    // 表示するHTMLから競走馬・騎手・調教師ナビゲートボタンを自動で選択させる。
                    _customTabHeader.SetSelectedPage(_data.HtmlList[0].PageInfo);
                }
                _customTabHeader.VisibleButton = true;
                _customTabHeader.BringToFront();
                this.lblTitle.Text = NoticeStr[1];
            }

            // Loading the HTML later raises DocumentCompleted, which reads the search condition
            // from the page.
            webBrowser1.CustomDocument = _data.HtmlList[0].HtmlText;
            this.Visible = true;
            this.Refresh();
        }

        /// <summary>
        /// Close
        /// </summary>
        public void OwnClose()
        {
            this.Close();
        }

        /// <summary>
        /// FullSizeを変更する際の処理(メンバ関数のオーバーライド)
        /// </summary>
        /// <param name="size">サイズ</param>
        public override void ChangeWindowSize(Size size)
        {
            // size.Height is added as a change to both heights, e.g. +100 turns the browser's 514
            // into 614 and the tab window's 581 into 681; widths stay the same.
            webBrowser1.Height = webBrowser1.Height + size.Height;
            this.torrelin36TabWindow1.Height = this.torrelin36TabWindow1.Height + size.Height;
            
        }

        /// <summary>
        /// デフォルトのウィンドウサイズにセット(メンバ関数のオーバーライド)
        /// </summary>
        public override void ReSetWindowSize()
        {
            // Restores the bounds saved in SetHandler, undoing every change made by
            // ChangeWindowSize.
            webBrowser1.Bounds = _beforeTabSize;
            this.torrelin36TabWindow1.Bounds = _beforeSize;
        }

        /// <summary>
        /// 親ウィンドウの操作
        /// </summary>
        /// <param name="sender">イベント送信先</param>
        /// <param name="e">イベント　データ</param>
        void OwnWindow_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Base window tab 1 opens the hit-information link and tab 2 the help link; any
                // failure to start the process is swallowed.
                if (IsSelected)
                {
                    // タブボタンが押されたとき
                    if (this.SelectedIndex == 1)
                        System.Diagnostics.Process.Start(ClassConst.TEKICHU_LINK_URL);
                    else if (this.SelectedIndex == 2)
                        System.Diagnostics.Process.Start(ClassConst.HELP_LINK_URL);
                }
            }
            catch { }
        }

        /// <summary>
        /// 検索条件一覧選択時のweb遷移
        /// </summary>
        /// <param name="index">選択された一覧の位置</param>
        public void DispSearchWindowIndexChange(string index)
        {
            // Sends the condition saved at the last DocumentCompleted together with the list
            // position passed in by page script.
            ICreateWindow createSearchWindow = CreateWindow.CreateSearchWindow.GetInstance(new SearchSearchCondition(_jyoken, index));
            _totalControl.CreateWindow(createSearchWindow);
        }

        /// <summary>
        /// 検索条件確定時のweb遷移
        /// </summary>
        /// <param name="jyoken">検索条件</param>
        public void DispSearchWindow(string jyoken)
        {
            // The page type comes from the PageInfo of the HTML currently shown, so SetData must
            // already have stored a non-empty list.
            ICreateWindow createSearchWindow = CreateWindow.CreateSearchWindow.GetInstance(new SearchSearchCondition(_pageTypeDictionary[_data.HtmlList[0].PageInfo],jyoken));
            _totalControl.CreateWindow(createSearchWindow);
        }

        /// <summary>
        /// 競走馬詳細画面表示
        /// </summary>
        /// <param name="horseID">競走馬ID</param>
        public void DispDetailHorseWindow(string horseID)
        {
            // Called from page script with the horse ID taken from the clicked result.
            ICreateWindow createHorseDetailWindow = CreateWindow.CreateHorseDetailWindow.GetInstance(new HorseDetailSearchCondition(horseID));
            _totalControl.CreateWindow(createHorseDetailWindow);
        }

        /// <summary>
        /// 調教師詳細画面表示
        /// </summary>
        /// <param name="trainerID">調教師ID</param>
        public void DispDetailTyokyoshiWindow(string trainerID)
        {
            // Called from page script with the trainer ID; opens a trainer detail window.
            ICreateWindow createHorseDetailWindow = CreateWindow.CreateTrainerDetailWindow.GetInstance(new TrainerDetailSearchCondition(trainerID));
            _totalControl.CreateWindow(createHorseDetailWindow);
        }

        /// <summary>
        /// 騎手詳細画面
        /// </summary>
        /// <param name="jockeyID">騎手ID</param>
        public void DispDetailJockeyWindow(string jockeyID)
        {
            // Called from page script with the jockey ID; opens a jockey detail window.
            ICreateWindow createHorseDetailWindow = CreateWindow.CreateJockeyDetailWindow.GetInstance(new JockeyDetailSearchCondition(jockeyID));
            _totalControl.CreateWindow(createHorseDetailWindow);
        }

        /// <summary>
        /// 検索結果(検索文字列の取得、競走馬名のハイライト表示(検索条件が競走馬名の場合のみ))
        /// </summary>
        /// <param name="sender">イベント送信先</param>
        /// <param name="e">イベント データ</param>
        private void WebBrowserDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            CustomWebBrowser wb = (CustomWebBrowser)sender;
            // The steps below run only when CheckDisplayPage returns true.
            if (wb.CheckDisplayPage())
            {
                // Blocks further browser navigation, so links in the page act only through the
                // script calls into this window.
                wb.AllowNavigation = false;
                // The page's getSearchCondition script result is kept for
                // DispSearchWindowIndexChange.
                _jyoken = this.webBrowser1.Document.InvokeScript("getSearchCondition").ToString();
                // When the base window's first tab is selected, the document is passed to
                // CMN.SetCheckHorseImage with the All type.
                if (this.SelectedIndex == 0)// 競走馬タブのとき
                {
                    CMN.SetCheckHorseImage(this.webBrowser1.Document, CMN.SetCheckHorseType.All);
                }
            }
        }
        #endregion
    }
}
