/*
 * Shows HTML from a TrainingSokuhoDataClass in a web browser inside a tab window, with a date
 * combo box and two arrow labels for moving between dates. The ITotalControl given to the
 * constructor receives every request to open a window. SetData fills the combo from the header's
 * DateList, selects the entry that equals the header Date, sets which arrows are enabled, and
 * loads the first HTML entry. The arrows and the combo go through ChangeDay, which reads the
 * page's current condition through its GetJyoken script and asks for a fresh window for the chosen
 * date. Because the form is ComVisible and set as the browser's ObjectForScripting, page script
 * can call its public methods to open horse, trainer and settings windows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Com.Solvaza.TrainingSokuho
{
    using System.Security.Permissions;
    using Com.Solvaza.Common.Forms;
    using Com.Solvaza.DataClass;
    using Com.Solvaza.SearchCondition;
    using Com.Solvaza.TorrelinInterface;
    using Com.Solvaza.Common;
    using Com.Solvaza.CreateWindow;

    /// --------------------------------------------------
    /// <summary>
    /// TrainingSokuhoWindow
    /// </summary>
    /// <remarks>
    /// 調教速報画面のForm
    /// </remarks>
    /// --------------------------------------------------
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public partial class TrainingSokuhoWindow : BaseSolvaza, BaseInterface
    {
        #region メンバ変数定義
        /// <summary>
        /// TotalControlClassへ渡すIF
        /// </summary>
        private ITotalControl totalControlIF;

        /// <summary>
        /// TrainingSokuhoDataClass
        /// </summary>
        private TrainingSokuhoDataClass dataClass = new TrainingSokuhoDataClass();

        /// <summary>
        /// Bounds of the tab window, captured in the constructor after it is resized to
        /// bg_1002_notab; ReSetWindowSize restores them.
        /// </summary>
        private Rectangle defaultBound;
        /// <summary>
        /// Bounds of the browser, captured right after it is fitted to the tab window's insideArea;
        /// ReSetWindowSize restores them.
        /// </summary>
        private Rectangle defaultWebBound;
        #endregion //メンバ変数定義

        #region Constructor/Destructor
        /// <summary>
        /// TrainingSokuhoWindow(コンストラクタ)
        /// </summary>
        public TrainingSokuhoWindow(ITotalControl control)
        {
            // Kept so that every navigation method can hand its window request to the controller.
            totalControlIF = control;

            InitializeComponent();

            // The form stays hidden until SetData makes it visible, on both its data path and its
            // empty path.
            this.Visible = false;

            string[] tabTitleNames = new string[]{ "調教速報", "ヘルプ" };

            // The second title, index 1, is the help tab that torrelin36TabWindow_MouseClick checks
            // for.
            base.Initialize(tabTitleNames, true, "調教速報", 1, true, false);

            // Attached to the form itself, not to torrelin36TabWindow.
            this.MouseClick += new MouseEventHandler(this.torrelin36TabWindow_MouseClick);

            //『ウィンドウ最大化』と『ドラッグで拡大』を実装
            this.canResize = true;
            // The starting height and panel sizes are captured after InitializeComponent and
            // base.Initialize have run, so they match the built form.
            this.beforeHeight = base.Height;
            this.defaultHeight = base.Height;
            this.defaultSidePanelHeight = this.leftPanel.Height;
            this.defaultBottomPanelLocation = this.bottomPanel.Location.Y;

            // The resize must come first, because the browser bounds and both saved bounds below
            // are read from the tab window afterwards.
            this.torrelin36TabWindow.WindowReSize(Torrelin36TabWindow.SizeType.bg_1002_notab);

            this.webBrowser.Bounds = this.torrelin36TabWindow.insideArea;
            this.defaultBound = this.torrelin36TabWindow.Bounds;
            this.defaultWebBound = this.webBrowser.Bounds;

            // Scriptオブジェクトを 既存のActiveXオブジェクトのプロパティにアタッチ
            this.webBrowser.ObjectForScripting = this;
        }

        #endregion //Constructor/Destructor

        #region Public Method
        /// --------------------------------------------------
        /// <summary>
        /// SetData
        /// </summary>
        /// <param name="data">調教速報データクラス</param>
        /// <remarks>
        /// TotalControlClassから呼ばれ、データがセットされる
        /// </remarks>
        /// --------------------------------------------------
        public void SetData(IBaseDataClass data)
        {
            // Stays 0 when no DateList entry equals the header Date, so the first entry is
            // selected in that case.
            int dateItemIndex = 0;

            // A null argument stays null and takes the empty path below. A non-null argument of
            // another type makes this cast throw InvalidCastException.
            this.dataClass = (TrainingSokuhoDataClass)data;

            if (this.dataClass != null)
            {
                // Data is shown only when DateList is non-empty, Date is non-empty and HtmlList is
                // non-empty. In any other case control falls through to the empty display at the
                // end of the method.
                if ((this.dataClass.StHeader.DateList != null) && (this.dataClass.StHeader.DateList.Count > 0) &&
                    (!string.IsNullOrEmpty(this.dataClass.StHeader.Date)) && 
                    ((this.dataClass.HtmlList != null) && (this.dataClass.HtmlList.Count > 0)))
                {
                    //開催日の選択項目を構築
                    cmbKaisaiDate.Items.Clear();

                    // The combo items are added in DateList order, so a combo index maps directly
                    // to a DateList index in the handlers below.
                    for (int cnt = 0; cnt < this.dataClass.StHeader.DateList.Count; cnt++)
                    {
                        // Convert.ToDateTime parses the string with the current culture and throws
                        // FormatException on text it cannot parse. The ddd pattern writes the
                        // abbreviated day name of the current culture.
                        string item = string.Format("{0:yyyy年MM月dd日(ddd)}", System.Convert.ToDateTime(this.dataClass.StHeader.DateList[cnt]));
                        cmbKaisaiDate.Items.Add(item);

                        // The raw strings are compared, not parsed dates, so Date must match the
                        // DateList text exactly. If several entries match, the last one wins.
                        if (this.dataClass.StHeader.Date.Equals(this.dataClass.StHeader.DateList[cnt]))
                        {
                            dateItemIndex = cnt;
                        }
                    }

                    // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so
                    // filling the combo does not start a ChangeDay reload.
                    cmbKaisaiDate.SelectedIndex = dateItemIndex;

                    // Example with 3 dates: at index 0 the right arrow is disabled and the left
                    // one enabled, and at index 2 the reverse. With a single date, both arrows are
                    // disabled.
                    if (cmbKaisaiDate.SelectedIndex > 0)
                    {
                        lblNextMonthButton.Enabled = true;
                    }
                    else
                    {
                        lblNextMonthButton.Enabled = false;
                    }

                    if (cmbKaisaiDate.SelectedIndex < cmbKaisaiDate.Items.Count - 1)
                    {
                        lblLastMonthButton.Enabled = true;
                    }
                    else
                    {
                        lblLastMonthButton.Enabled = false;
                    }

                    // Only the first HtmlList entry is ever displayed.
                    if (dataClass.HtmlList != null && dataClass.HtmlList.Count > 0)
                    {
                        webBrowser.CustomDocument = this.dataClass.HtmlList[0].HtmlText;
                    }
                    else
                    {
                        webBrowser.CustomDocument = "";
                    }

                    this.Visible = true;
                    this.Refresh();
                    // Returning here skips the empty-state reset below.
                    return;
                }
            }
            
            //データクラスがnullの場合は空を表示
            cmbKaisaiDate.Items.Clear();
            // Both arrows are disabled, so their Click handlers, which index DateList, are not
            // raised while the combo is empty.
            lblNextMonthButton.Enabled = false;
            lblLastMonthButton.Enabled = false;
            this.Visible = true;
        }

        /// --------------------------------------------------
        /// <summary>
        /// OwnClose
        /// </summary>
        /// <remarks>
        /// 自画面の終了処理
        /// </remarks>
        /// --------------------------------------------------
        public void OwnClose()
        {
            // Closing the form leads to Dispose, which releases the designer's components
            // container.
            this.Close();
        }

        /// --------------------------------------------------
        /// <summary>
        /// ChangeWindowSize
        /// </summary>
        /// <param name="size">Sizeオブジェクト</param>
        /// <remarks>
        /// ウィンドウのサイズを変更する
        /// </remarks>
        /// --------------------------------------------------
        public override void ChangeWindowSize(Size size)
        {
            // size.Height is a delta added to the current heights, and the width is left alone.
            // For example, a 550-pixel browser with a delta of 100 becomes 650. Repeated calls
            // accumulate until ReSetWindowSize is called.
            this.webBrowser.Height = this.webBrowser.Height + size.Height;
            this.torrelin36TabWindow.Height = this.torrelin36TabWindow.Height + size.Height;
        }

        /// --------------------------------------------------
        /// <summary>
        /// ReSetWindowSize
        /// </summary>
        /// <remarks>
        /// 表示コントロールのサイズを元に戻す
        /// </remarks>
        /// --------------------------------------------------
        public override void ReSetWindowSize()
        {
            // Restores the bounds saved in the constructor, which undoes every delta applied by
            // ChangeWindowSize at once.
            this.webBrowser.Bounds = this.defaultWebBound;
            this.torrelin36TabWindow.Bounds = this.defaultBound;
        }
        #endregion //Public Method

        #region Divide Method

        #region JS delegate
        /// --------------------------------------------------
        /// <summary>
        /// GetJyoken
        /// </summary>
        /// <returns>検索条件</returns>
        /// <remarks>
        /// 画面から条件を取得する
        /// </remarks>
        /// --------------------------------------------------
        public string GetJyoken()
        {
            object retVal;
            string retValue = "";

            // Runs the page's own GetJyoken script function. A null result becomes the empty
            // string.
            retVal = this.webBrowser.Document.InvokeScript("GetJyoken");
            if (retVal != null)
            {
                retValue = retVal.ToString();
            }

            return retValue;
        }


        /// --------------------------------------------------
        /// <summary>
        /// DispOtherJyokenPage
        /// </summary>
        /// <param name="jyoken">条件</param>
        /// <remarks>
        /// 条件を絞り込んで検索
        /// </remarks>
        /// --------------------------------------------------
        public void DispOtherJyokenPage(string jyoken)
        {
            // Takes the current condition and replaces only Jyoken, so its other fields, such as
            // the date, carry over into the new search.
            TrainingSokuhoSearchCondition cond = CreateTrainingSokuhoWindow.GetCurrentCondition();
            cond.Jyoken = jyoken;

            // The controller decides how the window built from this condition is created and
            // shown.
            ICreateWindow createWin = CreateTrainingSokuhoWindow.GetInstance(cond);
            this.totalControlIF.CreateWindow(createWin);
        }


        /// --------------------------------------------------
        /// <summary>
        /// DispDetailHorseWindow
        /// </summary>
        /// <param name="horseID">馬ID</param>
        /// <remarks>
        /// 馬詳細画面に遷移する
        /// </remarks>
        /// --------------------------------------------------
        public void DispDetailHorseWindow(string horseID)
        {
            // The horse ID from page script is passed through unchanged.
            ICreateWindow createWin = CreateHorseDetailWindow.GetInstance(new HorseDetailSearchCondition(horseID));
            this.totalControlIF.CreateWindow(createWin);
        }

        /// --------------------------------------------------
        /// <summary>
        /// DispDetailTyokyoshiWindow
        /// </summary>
        /// <param name="trainer">調教師名</param>
        /// <remarks>
        /// 調教師詳細画面に遷移する
        /// </remarks>
        /// --------------------------------------------------
        public void DispDetailTyokyoshiWindow(string trainer)
        {
            ICreateWindow createWin = CreateTrainerDetailWindow.GetInstance(new TrainerDetailSearchCondition(trainer));
            this.totalControlIF.CreateWindow(createWin);
        }

        /// --------------------------------------------------
        /// <summary>
        /// DispTermSetWindow
        /// </summary>
        /// <remarks>
        /// 速報設定画面に遷移する
        /// </remarks>
        /// --------------------------------------------------
        public void DispTermSetWindow()
        {
            // Opens the settings window with a default-constructed condition.
            ICreateWindow createWin = CreateSokuhoSetUpWindow.GetInstance(new SokuhoSetUpSearchCondition());
            this.totalControlIF.CreateWindow(createWin);
        }
        #endregion JS delegate

        /// --------------------------------------------------
        /// <summary>
        /// webBrowser_DocumentCompleted
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        /// <remarks>
        /// WebBrowserのナビゲート完了時に呼ばれます。
        /// </remarks>
        /// --------------------------------------------------
        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Once CheckDisplayPage accepts the document, navigation is turned off so links in the
            // page cannot replace it. The page is then decorated with link-only horse-check images
            // and with CMN.SetHalonTimeColor.
            if (this.webBrowser.CheckDisplayPage())
            {
                this.webBrowser.AllowNavigation = false;
                CMN.SetCheckHorseImage(this.webBrowser.Document, CMN.SetCheckHorseType.LinkOnly);
                CMN.SetHalonTimeColor(this.webBrowser.Document);
            }
        }

        /// <summary>
        /// Handler for the right-arrow label (lblNextMonthButton); it moves to the DateList entry
        /// one index lower, so a selection at index 2 loads DateList[1].
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Index 0 has no lower entry, so nothing happens there.
            if (cmbKaisaiDate.SelectedIndex != 0)
            {
                string day = dataClass.StHeader.DateList[cmbKaisaiDate.SelectedIndex - 1];
                this.ChangeDay(day);
            }
        }

        /// <summary>
        /// Handler for the left-arrow label (lblLastMonthButton); it moves to the DateList entry
        /// one index higher, and does nothing on the last entry.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (cmbKaisaiDate.SelectedIndex != cmbKaisaiDate.Items.Count - 1)
            {
                string day = dataClass.StHeader.DateList[cmbKaisaiDate.SelectedIndex + 1];
                this.ChangeDay(day);
            }
        }

        /// --------------------------------------------------
        /// <summary>
        /// cmbKaisaiDate_SelectionChangeCommitted
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        /// <remarks>
        /// 開催日のコンボボックスで日付が変更された時に呼ばれます。
        /// </remarks>
        /// --------------------------------------------------
        private void cmbKaisaiDate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The combo index equals the DateList index, because SetData adds the items in
            // DateList order.
            string Day = dataClass.StHeader.DateList[cmbKaisaiDate.SelectedIndex];
            this.ChangeDay(Day);
        }

        //--------------------------
        // 指定した日付でウィンドウを検索し、表示する
        //--------------------------
        private void ChangeDay(string day)
        {
            //現在表示しているデータの条件取得
            string jyoken = GetJyoken();

            //データだけが変わる
            ICreateWindow createWin = CreateTrainingSokuhoWindow.GetInstance(new TrainingSokuhoSearchCondition(day, jyoken));
            // The page condition is read before the request is made, so the window for the new
            // date keeps the filter currently shown in the page.
            this.totalControlIF.CreateWindow(createWin);
        }

        /// --------------------------------------------------
        /// <summary>
        /// torrelin36TabWindow_MouseClick
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        /// <remarks>
        /// ヘルプタブを押されたらヘルプリンクへ
        /// </remarks>
        /// --------------------------------------------------
        private void torrelin36TabWindow_MouseClick(object sender, MouseEventArgs e)
        {
            // Attached to the form's own MouseClick. IsSelected and SelectedIndex come from the
            // base class, and index 1 is the help tab. Any exception from starting the process is
            // swallowed, so a link that fails to open leaves the form unchanged.
            try
            {
                // 現在のタブの位置が「ヘルプ」
                if ((this.IsSelected) && (this.SelectedIndex == 1))
                {
                    // Hands the help URL to the operating system, which opens it with the default
                    // handler.
                    System.Diagnostics.Process.Start(ClassConst.HELP_LINK_URL);
                }
            }
            catch
            {
            }
        }
        #endregion //Divide Method
    }
}
