/*
 * Shows a list of past races in an embedded browser, with a year and a venue drop-down above it
 * that pick which list to show. The constructor sizes the tab frame and browser, stores their
 * first bounds and fills the venue list. SetData fills the years, restores both selections from
 * the current search condition with the change handler detached, then loads the first HTML page. A
 * later user change of either drop-down builds a new condition and asks m_Control to create a new
 * window for it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Com.Solvaza.PastRace
{
    using Com.Solvaza.Common;
    using Com.Solvaza.DataClass;
    using Com.Solvaza.SearchCondition;
    using Com.Solvaza.TorrelinInterface;
    using Com.Solvaza.CreateWindow;
    using System.Drawing;

    /// <summary>
    /// 過去レースを表示するためのコンポーネント
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
    public partial class PastRaceWindow : UserControl, BaseInterface
    {
        #region プライベートメンバ変数

        /// <summary>
        /// Set by SetData; holds the server date and the HTML pages.
        /// </summary>
        private PastRaceDataClass m_PastRaceDataClass;  /// 過去レース情報
        private ITotalControl m_Control;                /// 過去レースコントロール
        /// <summary>
        /// Saved in the constructor so that ReSetWindowSize can undo the growth added by
        /// ChangeWindowSize.
        /// </summary>
        private Rectangle m_TorrelinTabSize;                 /// 馬タブのイニシャルサイズ
        private Rectangle m_TorrelinBrowserSize;             /// WebBrowserのイニシャルサイズ

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PastRaceWindow(ITotalControl control)
        {
            m_Control = control;

            InitializeComponent();

            this.Visible = false;
            this.Location = new Point(4, 26);
            this.Size = new Size(1016, 703);

            //馬柱タブの位置設定
            torrelin36TabWindow1.Location = new Point((Width - torrelin36TabWindow1.Size.Width) / 2,
                                                (Height - torrelin36TabWindow1.Size.Height) / 2 + 38);

            // The browser is then fitted to the frame's inside area, so the resize has to come
            // first.
            torrelin36TabWindow1.WindowReSize(Common.Torrelin36TabWindow.SizeType.bg_1002_notab);
            webBrowser1.Bounds = torrelin36TabWindow1.insideArea;
            //初期サイズを格納しておく
            m_TorrelinTabSize = torrelin36TabWindow1.Bounds;
            m_TorrelinBrowserSize = webBrowser1.Bounds;

            // Drops the designer's placeholder item; index 0 stands for all venues and indexes 1
            // to 10 map to the codes "01" to "10" used in search conditions.
            cmbPlace.Items.Clear();
            string[] items = new string[]
                            {"全場", "札幌","函館","福島","新潟","東京","中山","中京","京都","阪神","小倉"};
            cmbPlace.Items.AddRange(items);

            // Lets script in the loaded page call this control's public members, such as
            // DispPastRaceWindow.
            webBrowser1.ObjectForScripting = this;

        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// コントロールにデータ配置
        /// </summary>
        /// <param name="data">過去レース情報</param>
        public void SetData(IBaseDataClass data)
        {
            // The cast throws InvalidCastException if any other data class is passed.
            this.m_PastRaceDataClass = (PastRaceDataClass)data;

            //年配置
            cmbYear.Items.Clear();

            int intMaxYear = 0;
            try
            {
                intMaxYear = System.DateTime.Parse(m_PastRaceDataClass.StServer.ServerDate).Year;
            }
            catch
            {
                // When the server date cannot be parsed, the year list is left empty, and the
                // venue list and the browser page stay as they were.
                return;
            }

            // Detached while selections are set in code, so filling the lists does not request a
            // new window; removing a handler that is not attached does nothing.
            cmbYear.SelectedIndexChanged -= new EventHandler(cmbCondition_SelectedIndexChanged);

            PastRaceSearchCondition CurrCondition = CreatePastRaceWindow.GetCurrentCondition();
            //現在のもっとも新しい年から2007年まで設定
            for (int i = 2007; i <= intMaxYear; i++)
            {
                // Inserting at the top keeps the newest year first; for a server year of 2010 the
                // list reads 2010, 2009, 2008, 2007.
                cmbYear.Items.Insert(0, i);

                //前の条件に含まれるものは判定
                if (CurrCondition.DisplayYear == i.ToString())
                {
                    cmbYear.SelectedIndex = 0;
                }
            }
            // Mono keeps the selection at index 0 through Items.Insert(0, ...): select on the filled list.
            cmbYear.SelectedIndex = int.TryParse(CurrCondition.DisplayYear, out int year) ? cmbYear.Items.IndexOf(year) : -1;

            //0以下の場合は初期に戻す
            if (cmbYear.SelectedIndex < 0)
            {
                // Falls back to the newest year when the saved year is not in the list or is not a
                // number.
                cmbYear.SelectedIndex = 0;
            }

            cmbYear.SelectedIndexChanged += new EventHandler(cmbCondition_SelectedIndexChanged);


            //開催場
            cmbPlace.SelectedIndexChanged -= new EventHandler(cmbCondition_SelectedIndexChanged);
            cmbPlace.SelectedIndex = 0;

            for (int i = 0; i <= cmbPlace.Items.Count; i++)
            {
                // The code is the index as two digits with "00" removed, so index 0 gives "" (all
                // venues) and index 5 gives "05".
                if (CurrCondition.DisplayJyo == i.ToString("00").Replace("00", ""))
                {
                    cmbPlace.SelectedIndex = i;
                }
            }

            cmbPlace.SelectedIndexChanged += new EventHandler(cmbCondition_SelectedIndexChanged);


            // Only the first page is shown; an empty string is loaded when there are no pages.
            if (m_PastRaceDataClass.HtmlList != null && m_PastRaceDataClass.HtmlList.Count > 0)
            {
                webBrowser1.CustomDocument = m_PastRaceDataClass.HtmlList[0].HtmlText;
            }
            else
            {
                webBrowser1.CustomDocument = "";
            }

        }

        /// <summary>
        /// 終了処理
        /// </summary>
        public void OwnClose() { }

        /// <summary>
        /// ウインドウサイズ変更のための処理
        /// </summary>
        public void ChangeWindowSize(Size size)
        {
            // The size is a change in height added to the current values, not a new absolute size;
            // for example, a height of 50 makes all three controls 50 pixels taller.
            this.Height += size.Height;
            webBrowser1.Height += size.Height;
            torrelin36TabWindow1.Height += size.Height;
        }

        /// <summary>
        /// WindowSize再設定
        /// </summary>
        public void ReSetWindowSize()
        {
            // Puts back the constructor's position and size and the bounds saved there.
            this.Location = new Point(4, 26);
            this.Size = new Size(1016, 703);
            webBrowser1.Bounds = m_TorrelinBrowserSize;
            torrelin36TabWindow1.Bounds = m_TorrelinTabSize;
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// プルダウンの内容が変更された
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラ引数</param>
        private void cmbCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both drop-downs are read whichever one fired, and the venue index is turned into the
            // same code as in SetData, so index 3 becomes "03".
            CreatePastRaceWindow NewCondition = CreatePastRaceWindow.GetInstance(
                new PastRaceSearchCondition(cmbYear.Items[cmbYear.SelectedIndex].ToString(),
                                            cmbPlace.SelectedIndex.ToString("00").Replace("00", "")));

            m_Control.CreateWindow(NewCondition);
        }

        /// <summary>
        /// 描画が完了した時の処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">引数</param>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (webBrowser1.CheckDisplayPage())
            {
                // Once the expected page is shown, the browser can no longer be moved away from
                // it.
                webBrowser1.AllowNavigation = false;
            }
        }

        /// <summary>
        /// 今週のレース一覧へジャンプ
        /// </summary>
        /// <param name="date">今週の日付</param>
        /// <remarks>外部からの呼出し</remarks>
        public void DispPastRaceWindow(string date)
        {
            // Opens this week's race list for the given date with an empty first condition value;
            // the page can reach this method through ObjectForScripting.
            ICreateWindow newWindow = CreateThisWeekRaceWindow.GetInstance(new ThisWeekRaceSearchCondition("", date));
            m_Control.CreateWindow(newWindow);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}
