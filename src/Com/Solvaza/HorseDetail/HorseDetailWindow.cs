/*
 * Shows one horse's data in a form whose tab header switches a hosted web browser among three HTML
 * pages: basic record, detail and training. SetData takes a HorseDetailDataClass and fills the
 * title labels. It files each HTML page into a tab tag and into a dictionary keyed by PageInfo,
 * then opens the tab named by the current search condition through the same handler a tab click
 * uses. Because the browser's ObjectForScripting is this ComVisible form, script in the shown
 * pages can call its public Disp methods; these switch pages locally or ask ITotalControl to
 * create result, jockey, trainer or training windows. Tabs the license does not allow navigate to
 * the license's URL instead of showing stored HTML.
 */
using System;
using System.Collections.Generic;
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

namespace Com.Solvaza.HorseDetail
{
	/// <summary>
	/// 競走馬データウィンドウ
	/// </summary>
	[ComVisible(true),
	PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
	public class HorseDetailWindow : BaseSolvaza, BaseInterface
	{
		/// <summary>
		/// ITotalControl
		/// </summary>
		private ITotalControl totalControl;

		#region データ系

		/// <summary>競走馬データクラス</summary>
		private HorseDetailDataClass horse = new HorseDetailDataClass();

		/// <summary>
		/// ページヘッダ。The index of each page is the value of HorseDetailSearchCondition.Type
		/// (Nomal, Detail, Training) that opens it.
		/// </summary>
		string[] headerText = new string[] { "基本データ", "詳細データ", "調教" };

		/// <summary>他の条件ページ辞書</summary>
		private Dictionary<string, string> jokenDictionary = new Dictionary<string, string>(15);

		#endregion

		#region シート系
		/// <summary>元ウィンドウの位置</summary>
		private Rectangle tabWindowDefaultRect;
		/// <summary>元ブラウザの位置</summary>
		private Rectangle browserDefaultRect;
		/// <summary>ページヘッダ</summary>
		private CustomTabHeader pageHeader;
		#endregion

		private Com.Solvaza.Common.Torrelin36TabWindow torrelin36TabWindow;
		private Com.Solvaza.Common.Forms.CustomWebBrowser webBrowser;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblTrainer;
		private System.Windows.Forms.Label lblUpdate;

		public HorseDetailWindow(ITotalControl control)
		{
			totalControl = control;

			// 非表示
			this.Visible = false;

			string[] helpUrl = {"競走馬データ","ヘルプ"};
			InitializeComponent();
			this.Initialize(helpUrl, true, "競走馬データ", 1, true, false);

			// スクリプティング
			this.webBrowser.ObjectForScripting = this;

			// ウィンドウリサイズを許可する
			this.canResize = true;
			// The starting heights and bottom panel position are read after InitializeComponent
			// and Initialize, so the base class's resize handling gets the laid-out values.
			this.beforeHeight = this.Height;
			this.defaultHeight = this.Height;
			this.defaultSidePanelHeight = this.leftPanel.Height;
			this.defaultBottomPanelLocation = this.bottomPanel.Location.Y;

			// 競走馬データウィンドウ位置設定
			this.torrelin36TabWindow.Location = new Point((Width - this.torrelin36TabWindow.Size.Width) / 2,
													 (Height - 100 - this.torrelin36TabWindow.Size.Height) / 2 + 100 - 2);
			// The tab window is centred horizontally and centred in the area below the top 100
			// pixels, moved up 2; e.g. a 1002-wide tab window in a 1024-wide form gets x = 11. It
			// is then resized, and the browser takes its inside area only after that resize.
			this.torrelin36TabWindow.WindowReSize(Torrelin36TabWindow.SizeType.bg_1002);
			webBrowser.Bounds = this.torrelin36TabWindow.insideArea;

			// 初期位置を保存
			tabWindowDefaultRect = this.torrelin36TabWindow.Bounds;
			// These bounds are what ReSetWindowSize restores after ChangeWindowSize has grown both
			// controls.
			browserDefaultRect = this.webBrowser.Bounds;

			//ヘッダ追加
			this.pageHeader = new CustomTabHeader(headerText.Length, CustomTabHeader.ImageType.Tab100);
			// The header spans the tab window minus its left offset on each side, keeping equal
			// margins.
			this.pageHeader.Size = new System.Drawing.Size(this.torrelin36TabWindow.Width - this.pageHeader.Location.X * 2, this.pageHeader.Height);
			this.torrelin36TabWindow.Controls.Add(this.pageHeader);
			this.pageHeader.ClearPage();
			this.pageHeader.AddPageRange(headerText);
			this.pageHeader.BringToFront();
			this.pageHeader.SelectedIndexChanged += new EventHandler(pageHeader_selectedPageIndexChanged);

			// 詳細・調教は馬詳細を表示できるライセンスのみ
			if (!totalControl.License.CanHorseDetailDisplay())
			{
				// Tabs 1 (detail) and 2 (training) are marked limited; selecting one makes the
				// handler navigate to the license's HorseDetailURL.
				this.pageHeader.SetCourseLimitPage(1, true);
				this.pageHeader.SetCourseLimitPage(2, true);
			}
			lblTrainer.Cursor = CMN.curHand;
		}

		private void pageHeader_selectedPageIndexChanged(Object sender, EventArgs e)
		{
			if (this.pageHeader.GetSelectedPageTagLimitFlg())
			{
				// Navigation is enabled again before loading the external URL, since
				// DocumentCompleted switches it off once a stored page is displayed.
				this.webBrowser.AllowNavigation = true;
				this.webBrowser.Navigate(totalControl.License.HorseDetailURL);
			}
			else if (this.pageHeader.SelectedIdx == (int)HorseDetailSearchCondition.Type.Training && string.IsNullOrEmpty(this.pageHeader.GetSelectedPageTag())
				&& CreateHorseDetailWindow.GetCurrentCondition().typeID != HorseDetailSearchCondition.Type.Training)
			{
				// 調教ページは未取得なら A1TR で取り直す（同じ馬のページに追加される）。
				// After a Training load the page stays empty instead of asking again.
				DispHorseTrainingJyoken(null);
			}
			else
			{
				// The tab's stored HTML is shown; an empty tag shows an empty page, which is how
				// the training tab stays blank after a Training load.
				this.webBrowser.CustomDocument = this.pageHeader.GetSelectedPageTag();
			}
		}

		/// <summary>
		/// 競走馬データを設定する
		/// </summary>
		/// <param name="data"></param>
		public void SetData(IBaseDataClass data)
		{
			// The cast throws if any other IBaseDataClass is passed.
			horse = (HorseDetailDataClass)data;

			this.lblTitle.Text = string.Format("{0}  {1}{2}  {3}  {4}",
				horse.StHeader.HorseName,
				horse.StHeader.HorseSex,
				horse.StHeader.HorseColor,
				horse.StHeader.Birthday,
				horse.StHeader.Syozoku);
			this.lblTrainer.Text = string.IsNullOrEmpty(horse.StHeader.TrainerName) ? "" : "調教師：" + horse.StHeader.TrainerName;
			this.lblUpdate.Text = string.IsNullOrEmpty(horse.StHeader.UpdateDate) ? "" : "更新日：" + horse.StHeader.UpdateDate;

			// All tags and the dictionary are reset first, so a previous horse's pages cannot
			// remain in a tab this horse has no page for.
			for (int i = 0; i < headerText.Length; i++)
			{
				this.pageHeader.SetPageTag(i, "");
			}
			this.jokenDictionary.Clear();

			//HTML文格納 (the first page of each group fills its tab)
			for (int i = 0; horse.HtmlList != null && i < horse.HtmlList.Count; i++)
			{
				string pageInfo = horse.HtmlList[i].PageInfo;
				// The PageInfo prefix chooses the tab: HorseSeiseki to 0, HorseDetail to 1,
				// HorseTraining to 2; any other prefix is skipped.
				int page = pageInfo.StartsWith("HorseSeiseki") ? 0 : pageInfo.StartsWith("HorseDetail") ? 1 : pageInfo.StartsWith("HorseTraining") ? 2 : -1;
				if (page < 0)
				{
					continue;
				}
				if (string.IsNullOrEmpty(this.pageHeader.GetPageTag(page)))
				{
					this.pageHeader.SetPageTag(page, horse.HtmlList[i].HtmlText);
				}
				// Every page, not just the first of its group, is kept by its full PageInfo for
				// DispOtherJyokenPage; a repeated PageInfo keeps the last text.
				jokenDictionary[pageInfo] = horse.HtmlList[i].HtmlText;
			}

			// 表示区分のページを開く
			this.pageHeader.SelectedIdx = (int)CreateHorseDetailWindow.GetCurrentCondition().typeID;
			// The browser document is cleared, then the handler is called directly to load the
			// chosen tab's content.
			this.webBrowser.CustomDocument = null;
			pageHeader_selectedPageIndexChanged(this.pageHeader, null);

			// 表示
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

		public override void ChangeWindowSize(Size size)
		{
			// Both controls grow by the same height delta; a negative delta shrinks them.
			this.webBrowser.Height += size.Height;
			this.torrelin36TabWindow.Height += size.Height;
		}

		public override void ReSetWindowSize()
		{
			this.webBrowser.Bounds = this.browserDefaultRect;
			this.torrelin36TabWindow.Bounds = this.tabWindowDefaultRect;
		}

		/// <summary>
		/// 調教ページを条件を変えて表示する
		/// </summary>
		/// <param name="jyoken">"k=v&amp;k=v" 形式の調教条件（null なら既定の条件）</param>
		public void DispHorseTrainingJyoken(string jyoken)
		{
			// The training request reuses the current condition's horse ID; a null jyoken leaves
			// the default conditions.
			HorseDetailSearchCondition condition = new HorseDetailSearchCondition(HorseDetailSearchCondition.Type.Training, CreateHorseDetailWindow.GetCurrentCondition().HorseID);
			condition.Jyoken = jyoken;
			this.totalControl.CreateWindow(CreateHorseDetailWindow.GetInstance(condition));
		}

		/// <summary>他の戦績条件を表示する</summary>
		/// <param name="pageInfo"></param>
		public void DispOtherJyokenPage(string pageInfo)
		{
			// The first key starting with pageInfo in dictionary enumeration order is shown; with
			// no match the current page stays, and an empty pageInfo matches any key.
			foreach (KeyValuePair<string, string> page in this.jokenDictionary)
			{
				// 開始が同じ文字列なら対象
				if (page.Key.StartsWith(pageInfo))
				{
					this.webBrowser.CustomDocument = page.Value;
					break;
				}
			}
		}

		/// <summary>
		/// レース結果ウィンドウへ遷移する
		/// </summary>
		/// <param name="raceId">レースNO</param>
		public void DispRaceResultWindow(string raceId)
		{
			ICreateWindow createWindow = CreateResultWindow.GetInstance(new ResultSearchCondition(raceId));
			this.totalControl.CreateWindow(createWindow);
		}

		/// <summary>
		/// 騎手詳細へ遷移する
		/// </summary>
		/// <param name="jockeyid">騎手コード</param>
		public void DispDetailJockeyWindow(string jockeyid)
		{
			ICreateWindow createWindow = CreateJockeyDetailWindow.GetInstance(new JockeyDetailSearchCondition(jockeyid));
			this.totalControl.CreateWindow(createWindow);
		}

		/// <summary>
		/// 調教師詳細へ遷移する（調教師名のクリック、ページのリンク）
		/// </summary>
		/// <param name="trainerid">調教師コード</param>
		public void DispDetailTyokyoshiWindow(string trainerid)
		{
			ICreateWindow createWindow = CreateTrainerDetailWindow.GetInstance(new TrainerDetailSearchCondition(trainerid));
			this.totalControl.CreateWindow(createWindow);
		}

		private void lblTrainer_Click(object sender, EventArgs e)
		{
			// The label is blank when there is no trainer name, and the click does nothing when
			// there is no TrainerId.
			if (!string.IsNullOrEmpty(horse.StHeader.TrainerId))
			{
				DispDetailTyokyoshiWindow(horse.StHeader.TrainerId);
			}
		}

		private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			// Navigation is switched off only on unlimited tabs and only when CheckDisplayPage
			// reports true, so further navigation is blocked while a stored page is shown.
			if(this.pageHeader.GetSelectedPageTagLimitFlg() == false && this.webBrowser.CheckDisplayPage())
			{
				this.webBrowser.AllowNavigation = false;
			}
		}

		#region Windows フォーム デザイナで生成されたコード 

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.torrelin36TabWindow = new Solvaza.Common.Torrelin36TabWindow();
			this.webBrowser = new Com.Solvaza.Common.Forms.CustomWebBrowser();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblTrainer = new System.Windows.Forms.Label();
			this.lblUpdate = new System.Windows.Forms.Label();
			this.torrelin36TabWindow.SuspendLayout();
			this.SuspendLayout();
			// 
			// torrelin36TabWindow1
			// 
			this.torrelin36TabWindow.BackColor = System.Drawing.Color.White;
			this.torrelin36TabWindow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.torrelin36TabWindow.Controls.Add(this.webBrowser);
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
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.White;
			this.lblTitle.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.lblTitle.Location = new System.Drawing.Point(12, 33);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(553, 30);
			this.lblTitle.TabIndex = 11;
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTrainer
			// 
			this.lblTrainer.BackColor = System.Drawing.Color.White;
			this.lblTrainer.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTrainer.ForeColor = System.Drawing.Color.FromArgb(96, 110, 207);
			this.lblTrainer.Location = new System.Drawing.Point(14, 66);
			this.lblTrainer.Name = "lblTrainer";
			this.lblTrainer.Size = new System.Drawing.Size(300, 16);
			this.lblTrainer.TabIndex = 12;
			this.lblTrainer.Click += new System.EventHandler(this.lblTrainer_Click);
			// 
			// lblUpdate
			// 
			this.lblUpdate.BackColor = System.Drawing.Color.White;
			this.lblUpdate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblUpdate.Location = new System.Drawing.Point(812, 66);
			this.lblUpdate.Name = "lblUpdate";
			this.lblUpdate.Size = new System.Drawing.Size(200, 16);
			this.lblUpdate.TabIndex = 13;
			this.lblUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// HorseDetailWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(1024, 738);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblTrainer);
			this.Controls.Add(this.lblUpdate);
			this.Controls.Add(this.torrelin36TabWindow);
			this.Name = "HorseDetailWindow";
			this.Text = "競走馬データ";
			this.torrelin36TabWindow.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
