/*
 * A form that shows a yearly profit-and-loss grid and a favorites page inside one tab window. The
 * constructor places the grid and the browser in the same inner area, builds the page tabs and
 * grid columns, and applies licence limits. SetData must run next: it takes the data, sets the
 * year labels and their tags, and stores the favorites HTML as a tab tag. It then fills the grid
 * through the combo box, chooses the starting page and only then makes the form visible. Switching
 * tabs swaps the grid and the browser, and a licence-limited page navigates to a licence URL. The
 * year labels and the public methods that page script can call through ObjectForScripting each
 * open another window through ITotalControl.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Drawing;
using Com.Solvaza.Common;
using Com.Solvaza.Common.Forms;
using Com.Solvaza.DataClass;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.CreateWindow;
using Com.Solvaza.SearchCondition;

namespace Com.Solvaza.MyPage
{
	/// <summary>
	/// マイページ（年間収支・お気に入り）ウィンドウ
	/// </summary>
	[ComVisible(true),
	PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
	public class MyPageWindow : BaseSolvaza, BaseInterface
	{
		/// <summary>
		/// ITotalControl
		/// </summary>
		private ITotalControl totalControl;

		/// <summary>収支データクラス</summary>
		private MyPageSyusiDataClass syusi;

		/// <summary>ページヘッダ（MyPageType の順）</summary>
		private string[] headerText = new string[] { "収　支", "お気に入り" };

		/// <summary>
		/// 収支の列。Slot 0 of each record is the total and slots 1 to 8 are the bet types in the
		/// order of ClassConst.SikibetuType (win = 1 … trifecta = 8).
		/// </summary>
		private string[] syusiColumnText = new string[] { "合計", "単勝", "複勝", "枠複", "馬複", "ワイド", "馬単", "3複", "3単" };

		/// <summary>収支一覧の種類</summary>
		private string[] syusiListText = new string[] { "日別", "月別", "日別（通算）", "月別（通算）" };

		/// <summary>元ウィンドウの位置</summary>
		private Rectangle tabWindowDefaultRect;
		/// <summary>元ブラウザの位置</summary>
		private Rectangle browserDefaultRect;
		/// <summary>ページヘッダ</summary>
		private CustomTabHeader pageHeader;

		public MyPageWindow(ITotalControl control)
		{
			totalControl = control;
			// The form stays hidden until SetData has filled in its content and sets Visible back
			// to true.
			this.Visible = false;

			string[] helpUrl = { "マイページ", "ヘルプ" };
			InitializeComponent();
			this.Initialize(helpUrl, true, "マイページ", 1, true, false);

			this.webBrowser.ObjectForScripting = this;

			// ウィンドウリサイズを許可する
			this.canResize = true;
			// These baseline heights and the bottom panel position are recorded before any resize
			// can happen.
			this.beforeHeight = this.Height;
			this.defaultHeight = this.Height;
			this.defaultSidePanelHeight = this.leftPanel.Height;
			this.defaultBottomPanelLocation = this.bottomPanel.Location.Y;

			// insideArea is read only after WindowReSize, so the browser takes the area of the
			// bg_1002 size.
			this.torrelin36TabWindow.WindowReSize(Torrelin36TabWindow.SizeType.bg_1002);
			// The grid and the browser share the inside area; the selected tab decides which shows.
			this.webBrowser.Bounds = this.torrelin36TabWindow.insideArea;
			// The grid has the browser's width and starts 30 px lower, which leaves a strip at the
			// top for the combo box placed at Top + 4. For example, a browser 500 px tall gives a
			// grid 470 px tall.
			this.grdSyusi.Bounds = new Rectangle(this.webBrowser.Left, this.webBrowser.Top + 30, this.webBrowser.Width, this.webBrowser.Height - 30);
			this.cmbSyusiList.Location = new Point(this.webBrowser.Left, this.webBrowser.Top + 4);
			// ReSetWindowSize restores these two rectangles.
			tabWindowDefaultRect = this.torrelin36TabWindow.Bounds;
			browserDefaultRect = this.webBrowser.Bounds;

			this.pageHeader = new CustomTabHeader(headerText.Length, CustomTabHeader.ImageType.Tab80);
			// The width is the tab window width minus the header's X offset on both sides, so the
			// margins are equal.
			this.pageHeader.Size = new Size(this.torrelin36TabWindow.Width - this.pageHeader.Location.X * 2, this.pageHeader.Height);
			this.torrelin36TabWindow.Controls.Add(this.pageHeader);
			this.pageHeader.ClearPage();
			this.pageHeader.AddPageRange(headerText);
			this.pageHeader.BringToFront();
			this.pageHeader.SelectedIndexChanged += new EventHandler(pageHeader_SelectedIndexChanged);

			this.grdSyusi.Columns.Add("Date", "日付");
			// Grid column 0 is the date, so value i goes into column i + 1. That gives nine
			// right-aligned amount columns after the date column.
			for (int i = 0; i < syusiColumnText.Length; i++)
			{
				this.grdSyusi.Columns.Add("Syusi" + i, syusiColumnText[i]);
				this.grdSyusi.Columns[i + 1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			}
			this.cmbSyusiList.Items.AddRange(syusiListText);

			// 収支が見られないライセンス、チェック馬を使えないライセンスは案内ページ
			this.pageHeader.SetCourseLimitPage((int)MyPageType.Syusi, !totalControl.License.CanSyushiDisplay());
			this.pageHeader.SetCourseLimitPage((int)MyPageType.Favorite, !totalControl.License.IsUseCheckHorse());
			// 年の切替・通算は詳細を選べるライセンスのみ
			this.cmbSyusiList.Enabled = totalControl.License.CanSyushiDetailSelect();
			lblLastYear.Cursor = CMN.curHand;
			lblNextYear.Cursor = CMN.curHand;
		}

		/// <summary>
		/// 収支データを設定する
		/// </summary>
		public void SetData(IBaseDataClass data)
		{
			// The cast throws InvalidCastException if the caller passes any other data class.
			syusi = (MyPageSyusiDataClass)data;

			this.lblTitle.Text = string.IsNullOrEmpty(syusi.StHeader.ThisYear) ? "" : syusi.StHeader.ThisYear + "年の収支";
			this.lblUpdate.Text = string.IsNullOrEmpty(syusi.StHeader.UpdateDate) ? "" : "更新日：" + syusi.StHeader.UpdateDate;

			// 前年・翌年 (the next year only up to this year)
			int year;
			// If ThisYear does not parse, year stays 0 and both labels are disabled through
			// hasYear. For a year N, the tags become "N-1" and "N+1", and the next-year label is
			// enabled only while N is earlier than the current year.
			bool hasYear = int.TryParse(syusi.StHeader.ThisYear, out year);
			lblLastYear.Tag = (year - 1).ToString();
			lblNextYear.Tag = (year + 1).ToString();
			lblLastYear.Enabled = hasYear && totalControl.License.CanSyushiDetailSelect();
			lblNextYear.Enabled = hasYear && year < DateTime.Today.Year && totalControl.License.CanSyushiDetailSelect();

			// The tag is cleared first so HTML from earlier data does not stay. If several entries
			// are MyPageFavorite, the last one wins.
			this.pageHeader.SetPageTag((int)MyPageType.Favorite, "");
			for (int i = 0; syusi.HtmlList != null && i < syusi.HtmlList.Count; i++)
			{
				if (syusi.HtmlList[i].PageInfo == "MyPageFavorite")
				{
					this.pageHeader.SetPageTag((int)MyPageType.Favorite, syusi.HtmlList[i].HtmlText);
				}
			}

			// Filling the list also fills the grid through SelectedIndexChanged.
			this.cmbSyusiList.SelectedIndex = -1;
			this.cmbSyusiList.SelectedIndex = 0;

			// 呼出元の指定したページ（"Syusi" / "Favorite"）を開く
			this.pageHeader.SelectedIdx = CreateMyPageWindow.GetCurrentCondition().Condition == MyPageType.Favorite.ToString() ? (int)MyPageType.Favorite : (int)MyPageType.Syusi;
			// It is called directly so the visible control always matches the chosen page, whether
			// or not the assignment raised the event.
			pageHeader_SelectedIndexChanged(this.pageHeader, null);

			this.Visible = true;
			this.Refresh();
		}

		/// <summary>
		/// ウィンドウをクローズする
		/// </summary>
		public void OwnClose()
		{
			this.Close();
		}

		/// <summary>
		/// Only heights grow, by the same delta for each of the three controls, so the grid keeps
		/// its 30 px offset below the browser top.
		/// </summary>
		public override void ChangeWindowSize(Size size)
		{
			this.webBrowser.Height += size.Height;
			this.grdSyusi.Height += size.Height;
			this.torrelin36TabWindow.Height += size.Height;
		}

		public override void ReSetWindowSize()
		{
			// This must run before the browser bounds are reset, because the delta is read from
			// the browser's current height. If the browser had grown by 100, the difference is
			// -100 and the grid shrinks by the same amount.
			this.grdSyusi.Height += this.browserDefaultRect.Height - this.webBrowser.Height;
			this.webBrowser.Bounds = this.browserDefaultRect;
			this.torrelin36TabWindow.Bounds = this.tabWindowDefaultRect;
		}

		private void pageHeader_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The grid shows only for the Syusi page without a licence limit. Every other case
			// shows the browser.
			bool isSyusi = this.pageHeader.SelectedIdx == (int)MyPageType.Syusi && !this.pageHeader.GetSelectedPageTagLimitFlg();
			this.grdSyusi.Visible = isSyusi;
			this.cmbSyusiList.Visible = isSyusi;
			this.webBrowser.Visible = !isSyusi;
			if (isSyusi)
			{
				return;
			}
			// A limited page turns navigation back on, because DocumentCompleted may have turned
			// it off, then loads the licence URL for that page. If Navigate throws, control falls
			// through to showing the tab's tag.
			if (this.pageHeader.GetSelectedPageTagLimitFlg())
			{
				try
				{
					this.webBrowser.AllowNavigation = true;
					this.webBrowser.Navigate(this.pageHeader.SelectedIdx == (int)MyPageType.Syusi ? totalControl.License.MyPageSyushiURL : totalControl.License.MyPageCheckHorseURL);
					return;
				}
				catch
				{
				}
			}
			// This is reached for the favorites page, or for a limited page whose navigation
			// threw. The tag holds the HTML stored by SetData, or "" when there was none.
			this.webBrowser.CustomDocument = this.pageHeader.GetSelectedPageTag();
		}

		/// <summary>
		/// 収支一覧（日別・月別、単年・通算）の表示
		/// </summary>
		private void cmbSyusiList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Even indexes are daily lists and odd ones monthly; indexes 2 and 3 are the
			// cumulative versions of 0 and 1.
			this.grdSyusi.Rows.Clear();
			// Daily dates are "MM/dd", monthly ones "MM".
			this.grdSyusi.Columns[0].HeaderText = (this.cmbSyusiList.SelectedIndex % 2 == 0) ? "日付" : "月";
			switch (this.cmbSyusiList.SelectedIndex)
			{
				case 0:
					// A null list leaves the grid empty for that choice.
					if (syusi.SyusiDailyList.dailyList != null)
						foreach (MyPageSyusiDataClass.StSyusiGraphDaily row in syusi.SyusiDailyList.dailyList) AddSyusiRow(row.Date, row.Syusi);
					break;
				case 1:
					if (syusi.SyusiMonthlyList.monthlyList != null)
						foreach (MyPageSyusiDataClass.StSyusiGraphMonthly row in syusi.SyusiMonthlyList.monthlyList) AddSyusiRow(row.Date + "月", row.Syusi);
					break;
				case 2:
					if (syusi.SyusiDailyListTotal.dailyListTotal != null)
						foreach (MyPageSyusiDataClass.StSyusiGraphDailyTotal row in syusi.SyusiDailyListTotal.dailyListTotal) AddSyusiRow(row.Date, row.Syusi);
					break;
				case 3:
					if (syusi.SyusiMonthlyListTotal.monthlyListTotal != null)
						foreach (MyPageSyusiDataClass.StSyusiGraphMonthlyTotal row in syusi.SyusiMonthlyListTotal.monthlyListTotal) AddSyusiRow(row.Date + "月", row.Syusi);
					break;
			}
		}

		/// <summary>収支一覧に１行追加</summary>
		private void AddSyusiRow(string date, double[] values)
		{
			// Cell 0 is the date and the values follow in order. The "#,0" format rounds to whole
			// numbers with group separators, so 123456.0 shows as "123,456" and -1500.4 as
			// "-1,500".
			object[] cells = new object[values.Length + 1];
			cells[0] = date;
			for (int i = 0; i < values.Length; i++)
			{
				cells[i + 1] = values[i].ToString("#,0");
			}
			this.grdSyusi.Rows.Add(cells);
		}

		/// <summary>
		/// 前年・翌年の収支
		/// </summary>
		private void lblYear_Click(object sender, EventArgs e)
		{
			// The sender is one of the two year labels, and SetData put the target year string in
			// its Tag. A new MyPage window opens for that year on the Syusi page.
			Label lbl = (Label)sender;
			ICreateWindow window = CreateMyPageWindow.GetInstance(new MyPageSyusiCondition(lbl.Tag.ToString(), MyPageType.Syusi.ToString()));
			this.totalControl.CreateWindow(window);
		}

		/// <summary>
		/// お気に入りの馬の詳細
		/// </summary>
		/// <param name="horseId">馬ID</param>
		public void DispDetailHorseWindow(string horseId)
		{
			// Called from page script through ObjectForScripting. It opens the horse detail window
			// for the given id.
			ICreateWindow window = CreateHorseDetailWindow.GetInstance(new HorseDetailSearchCondition(horseId));
			this.totalControl.CreateWindow(window);
		}

		/// <summary>
		/// お気に入りの馬の出走レース
		/// </summary>
		/// <param name="raceId">レースID</param>
		public void DispHorsePillerWindow(string raceId)
		{
			ICreateWindow window = CreateHorsePillarWindow.GetInstance(new HorsePillarSearchCondition(raceId));
			this.totalControl.CreateWindow(window);
		}

		/// <summary>
		/// レースの収支追加
		/// </summary>
		/// <param name="raceId">レースID</param>
		public void DispMyPageAddWindow(string raceId)
		{
			ICreateWindow window = CreateMyPageAddWindow.GetInstance(new PurchaseSearchCondition(raceId));
			this.totalControl.CreateWindow(window);
		}

		private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			// Only for a page that is not limited, and only when CheckDisplayPage returns true, is
			// navigation turned off after loading. Limited pages keep navigation allowed.
			if (this.pageHeader.GetSelectedPageTagLimitFlg() == false && this.webBrowser.CheckDisplayPage())
			{
				this.webBrowser.AllowNavigation = false;
			}
		}

		#region Windows フォーム デザイナで生成されたコード

		private Torrelin36TabWindow torrelin36TabWindow;
		private CustomWebBrowser webBrowser;
		private CustomGrid grdSyusi;
		private CustomComboBox cmbSyusiList;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblUpdate;
		private System.Windows.Forms.Label lblLastYear;
		private System.Windows.Forms.Label lblNextYear;

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.torrelin36TabWindow = new Torrelin36TabWindow();
			this.webBrowser = new CustomWebBrowser();
			this.grdSyusi = new CustomGrid();
			this.cmbSyusiList = new CustomComboBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblUpdate = new System.Windows.Forms.Label();
			this.lblLastYear = new System.Windows.Forms.Label();
			this.lblNextYear = new System.Windows.Forms.Label();
			this.torrelin36TabWindow.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdSyusi)).BeginInit();
			this.SuspendLayout();
			// 
			// torrelin36TabWindow1
			// 
			this.torrelin36TabWindow.BackColor = System.Drawing.Color.White;
			this.torrelin36TabWindow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.torrelin36TabWindow.Controls.Add(this.webBrowser);
			this.torrelin36TabWindow.Controls.Add(this.grdSyusi);
			this.torrelin36TabWindow.Controls.Add(this.cmbSyusiList);
			this.torrelin36TabWindow.Location = new System.Drawing.Point(11, 108);
			this.torrelin36TabWindow.Name = "torrelin36TabWindow1";
			this.torrelin36TabWindow.Size = new System.Drawing.Size(1002, 617);
			this.torrelin36TabWindow.TabIndex = 9;
			// 
			// webBrowser1
			// 
			this.webBrowser.CustomDocument = null;
			this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser.Name = "webBrowser1";
			this.webBrowser.TabIndex = 4;
			this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
			// 
			// grdSyusi
			// 
			this.grdSyusi.AllowUserToAddRows = false;
			this.grdSyusi.AllowUserToDeleteRows = false;
			this.grdSyusi.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.grdSyusi.BackgroundColor = System.Drawing.Color.White;
			this.grdSyusi.Name = "grdSyusi";
			this.grdSyusi.ReadOnly = true;
			this.grdSyusi.RowHeadersVisible = false;
			this.grdSyusi.TabIndex = 5;
			// 
			// cmbSyusiList
			// 
			this.cmbSyusiList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSyusiList.Name = "cmbSyusiList";
			this.cmbSyusiList.Size = new System.Drawing.Size(140, 20);
			this.cmbSyusiList.TabIndex = 6;
			this.cmbSyusiList.SelectedIndexChanged += new System.EventHandler(this.cmbSyusiList_SelectedIndexChanged);
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.White;
			this.lblTitle.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.lblTitle.Location = new System.Drawing.Point(12, 33);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(300, 30);
			this.lblTitle.TabIndex = 11;
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblUpdate
			// 
			this.lblUpdate.BackColor = System.Drawing.Color.White;
			this.lblUpdate.Location = new System.Drawing.Point(812, 66);
			this.lblUpdate.Name = "lblUpdate";
			this.lblUpdate.Size = new System.Drawing.Size(200, 16);
			this.lblUpdate.TabIndex = 12;
			this.lblUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblLastYear
			// 
			this.lblLastYear.BackColor = System.Drawing.Color.White;
			this.lblLastYear.Location = new System.Drawing.Point(14, 66);
			this.lblLastYear.Name = "lblLastYear";
			this.lblLastYear.Size = new System.Drawing.Size(40, 16);
			this.lblLastYear.TabIndex = 13;
			this.lblLastYear.Text = "前年";
			this.lblLastYear.Click += new System.EventHandler(this.lblYear_Click);
			// 
			// lblNextYear
			// 
			this.lblNextYear.BackColor = System.Drawing.Color.White;
			this.lblNextYear.Location = new System.Drawing.Point(60, 66);
			this.lblNextYear.Name = "lblNextYear";
			this.lblNextYear.Size = new System.Drawing.Size(40, 16);
			this.lblNextYear.TabIndex = 14;
			this.lblNextYear.Text = "翌年";
			this.lblNextYear.Click += new System.EventHandler(this.lblYear_Click);
			// 
			// MyPageWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(1024, 738);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblUpdate);
			this.Controls.Add(this.lblLastYear);
			this.Controls.Add(this.lblNextYear);
			this.Controls.Add(this.torrelin36TabWindow);
			this.Name = "MyPageWindow";
			this.Text = "マイページ";
			((System.ComponentModel.ISupportInitialize)(this.grdSyusi)).EndInit();
			this.torrelin36TabWindow.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
