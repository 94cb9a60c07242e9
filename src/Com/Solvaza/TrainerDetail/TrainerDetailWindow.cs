/*
 * Shows one trainer's data in a window with two tabs, "基本データ" and "詳細データ", each filled with HTML
 * from the data class. SetData reads the HTML list and stores the first matching page of each
 * group as that tab's page tag. It also keeps every recognised page in nomalJokenDictionary.
 * Switching tabs shows the stored HTML, or loads the license's TrainerDetailURL when the tab is
 * flagged as limited. Because the form is the browser's ObjectForScripting and is COM-visible,
 * page script can call the public Disp methods to open related windows through ITotalControl.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Drawing;
using Com.Solvaza.Common;
using Com.Solvaza.Common.Forms;
using Com.Solvaza.DataClass;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.CreateWindow;
using Com.Solvaza.SearchCondition;

using BC1= Com.Solvaza.Common.BaseSolvaza;

namespace Com.Solvaza.TrainerDetail
{
	/// <summary>
	/// TrainerDetailWindow の概要の説明です
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(true),
	PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
	public class TrainerDetailWindow :BC1,BaseInterface
	{
		/// <summary>
		/// ITotalControl
		/// </summary>
		private ITotalControl totalControl;

		#region データ系

		/// <summary>調教師データクラス</summary>
		private TrainerDetailDataClass trainer = new TrainerDetailDataClass();

		/// <summary>ページヘッダ</summary>
		string[] headerText = new string[] { "基本データ", "詳細データ" };

		/// <summary>基本データ辞書</summary>
		private Dictionary<string, string> nomalJokenDictionary = new Dictionary<string, string>(15);

		#endregion

		#region ローカル定数

		#endregion

		#region シート系
		/// <summary>元ウィンドウの位置</summary>
		private Rectangle tabWindowDefaultRect;
		/// <summary>元ブラウザの位置</summary>
		private Rectangle browserDefaultRect;
		/// <summary>ページヘッダ</summary>
		private CustomTabHeader pageHeader;
		private AlertWindow alert;

		private Solvaza.Common.AlertCourseWindow alertCourse;

		#endregion


		private System.ComponentModel.IContainer components;
		private Com.Solvaza.Common.Torrelin36TabWindow torrelin36TabWindow;

		private Com.Solvaza.Common.Forms.CustomWebBrowser webBrowser;
		private System.Windows.Forms.Label lblTitle;

		public TrainerDetailWindow(ITotalControl control)
		{
			totalControl = control;

			// 非表示
			this.Visible = false;

			string[] helpUrl = {"調教師データ","ヘルプ"};
			InitializeComponent();
			this.Initialize(helpUrl, true, "調教師データ", 1, true, false);

			// スクリプティング
			this.webBrowser.ObjectForScripting = this;

			// ウィンドウリサイズを許可する
			this.canResize = true;

			// 現在のウィンドウサイズを保存
			this.beforeHeight = this.Height;

			// 変更後のウィンドウサイズを保存
			this.defaultHeight = this.Height;

			// 左パネルのデフォルトサイズを保存
			this.defaultSidePanelHeight = this.leftPanel.Height;

			// 下部パネルのデフォルト値を保存
			this.defaultBottomPanelLocation = this.bottomPanel.Location.Y;

			// 調教師データウィンドウ位置設定
			this.torrelin36TabWindow.Location = new Point((Width - this.torrelin36TabWindow.Size.Width) / 2,
													 (Height - 100 - this.torrelin36TabWindow.Size.Height) / 2 + 100 - 2);

			// The browser is fitted to the frame's insideArea only after this resize, so the
			// browser takes the bg_1002 size and not the designer's 250×250.
			this.torrelin36TabWindow.WindowReSize(Torrelin36TabWindow.SizeType.bg_1002);

			//基本ブラウザの位置、サイズ設定
			webBrowser.Bounds = this.torrelin36TabWindow.insideArea;

			// 初期位置を保存
			tabWindowDefaultRect = this.torrelin36TabWindow.Bounds;
			// These bounds are the baseline that ReSetWindowSize restores after ChangeWindowSize
			// has grown the controls.
			browserDefaultRect = this.webBrowser.Bounds;

			#region タブメニューの表示等設
			//ヘッダ追加
			this.pageHeader = new CustomTabHeader(headerText.Length,CustomTabHeader.ImageType.Tab80);
			// Width is the frame width minus the header's left offset on both sides, giving equal
			// margins: with X = 10 and a frame width of 1002, the header is 982 wide.
			this.pageHeader.Size = new System.Drawing.Size(this.torrelin36TabWindow.Width - this.pageHeader.Location.X * 2, this.pageHeader.Height);

			this.torrelin36TabWindow.Controls.Add(this.pageHeader);

			//ページ追加
			this.pageHeader.ClearPage();

			for (int i = 0; i < headerText.Length; i++)
			{
				this.pageHeader.AddPage(headerText[i]);
			}

			// 最前面に表示
			this.pageHeader.BringToFront();

			// イベント追加
			this.pageHeader.SelectedIndexChanged += new EventHandler(pageHeader_selectedPageIndexChanged);

			this.alert = new AlertWindow(3);
			this.alertCourse = new Solvaza.Common.AlertCourseWindow();
			#endregion

			// Without the license, only page 1 is marked as limited, so selecting it loads the
			// remote URL instead of stored HTML.
			if(!totalControl.License.CanTrainerDetailDisplay())
			{
				this.pageHeader.SetCourseLimitPage(0,false);
				this.pageHeader.SetCourseLimitPage(1,true);
			}
		}

		private void pageHeader_selectedPageIndexChanged(Object sender, EventArgs e)
		{
			// A limited tab turns navigation on before loading the license URL;
			// webBrowser_DocumentCompleted turns it off only on tabs that are not limited.
			if(this.pageHeader.GetSelectedPageTagLimitFlg())
			{
				this.webBrowser.AllowNavigation = true;
				this.webBrowser.Navigate(totalControl.License.TrainerDetailURL);
			}
			else
			{
				this.webBrowser.CustomDocument = this.pageHeader.GetSelectedPageTag();
			}
		}

	  
		/// <summary>
		/// 調教師データを設定する
		/// </summary>
		/// <param name="data"></param>
		public void SetData(IBaseDataClass data)
		{
			// The cast throws InvalidCastException for any other IBaseDataClass.
			trainer = (TrainerDetailDataClass)data;

			this.lblTitle.Text = 
				string.Format( "{0}  {1}  {2}  {3}", 
				trainer.StHeader.TrainerName, 
				trainer.StHeader.TrainerKana, 
				trainer.StHeader.Birthday, 
				trainer.StHeader.Syozoku);

			// Tags and dictionary are cleared first so pages of a previously shown trainer do not
			// remain; on an empty or null list the method returns here, leaving both tabs blank
			// and not calling Visible = true.
			this.pageHeader.SetPageTag(0,"");
			this.pageHeader.SetPageTag(1,"");

			this.nomalJokenDictionary.Clear();

			if(trainer.HtmlList == null || trainer.HtmlList.Count == 0)
			{
				return;
			}

			//HTML文格納
			for (int i = 0 ; i < trainer.HtmlList.Count ; i++)
			{
				switch(trainer.HtmlList[i].PageInfo)
				{
					case "TrainerSeiseki1":
					case "TrainerSeiseki2":
						// Only the first page of each group becomes the tab's page; later ones
						// stay reachable through DispOtherJyokenPage.
						if(string.IsNullOrEmpty(this.pageHeader.GetPageTag(0)))
						{
							this.pageHeader.SetPageTag(0,trainer.HtmlList[i].HtmlText);
						}
						// Dictionary.Add throws ArgumentException if the list holds the same
						// PageInfo twice.
						nomalJokenDictionary.Add(trainer.HtmlList[i].PageInfo,trainer.HtmlList[i].HtmlText);
						break;

					case "TrainerDetailYear":
					case "TrainerDetailNinki":
					case "TrainerDetailJockey":
					case "TrainerDetailOwner":
					case "TrainerDetailKyori":
					case "TrainerDetailClass":
					case "TrainerDetailCourse":
						if(string.IsNullOrEmpty(this.pageHeader.GetPageTag(1)))
						{
							this.pageHeader.SetPageTag(1,trainer.HtmlList[i].HtmlText);
						}
						nomalJokenDictionary.Add(trainer.HtmlList[i].PageInfo,trainer.HtmlList[i].HtmlText);
						break;

					default:
						break;
				}
			}

			// The handler is called directly after selecting tab 0 so the first tab's content is
			// in the browser before the window is shown.
			this.pageHeader.SelectedIdx = 0;
			pageHeader_selectedPageIndexChanged(this.pageHeader,null);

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
			// Only heights change; a negative size.Height shrinks both controls by the same
			// amount.
			this.webBrowser.Height += size.Height;
			this.torrelin36TabWindow.Height += size.Height;
		}

		public override void ReSetWindowSize()
		{
			this.webBrowser.Bounds = this.browserDefaultRect;
			this.torrelin36TabWindow.Bounds = this.tabWindowDefaultRect;
		}


		/// <summary>
		/// HTMLの「開く」
		/// </summary>
		public void DispBrowser(string fileName)
		{
			// Like the other Disp methods, this is reached from page script; the file name is
			// passed unchanged to CMN.ProcessStartPath.
			Solvaza.Common.CMN.ProcessStartPath(fileName);
		}


		/// <summary>
		/// 競走馬詳細へ遷移する
		/// </summary>
		/// <param name="horseID">馬ID</param>
		public void DispDetailHorseWindow(string horseID)
		{
			// Each Disp method wraps the id in its search condition and hands the factory to
			// totalControl, which creates the window.
			ICreateWindow createWindow = CreateHorseDetailWindow.GetInstance(new HorseDetailSearchCondition(horseID));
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
		/// 調教師詳細へ遷移する
		/// </summary>
		/// <param name="trainerid">調教師コード</param>
		public void DispDetailTyokyoshiWindow(string trainerid)
		{
			ICreateWindow createWindow = CreateTrainerDetailWindow.GetInstance(new TrainerDetailSearchCondition(trainerid));
			this.totalControl.CreateWindow(createWindow);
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

		/// <summary>他の戦績条件を表示する</summary>
		/// <param name="pageInfo"></param>
		public void DispOtherJyokenPage(string pageInfo)
		{
			// 参照できるデータが渡った場合には表示する
			string[] key = new string[this.nomalJokenDictionary.Count];
			// Keys are scanned in the dictionary's enumeration order and the first one starting
			// with pageInfo is shown: "TrainerDetail" matches any of the seven detail pages, so
			// whichever is enumerated first wins. With no match the browser keeps its current
			// page.
			this.nomalJokenDictionary.Keys.CopyTo(key, 0);

			for (int i = 0; i < key.Length; i++)
			{
				// 開始が同じ文字列なら対象
				if (key[i].StartsWith(pageInfo))
				{
					this.webBrowser.CustomDocument = this.nomalJokenDictionary[key[i]];
					break;
				}
			}
		}

		private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			// After a document finishes loading on a tab that is not limited, navigation is
			// disabled when CheckDisplayPage returns true, so links cannot replace the stored
			// HTML.
			if(this.pageHeader.GetSelectedPageTagLimitFlg() == false && this.webBrowser.CheckDisplayPage())
			{
				this.webBrowser.AllowNavigation = false;
			}
		}

		#region Windows フォーム デザイナで生成されたコード 

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer components are released only on an explicit Dispose, not from the
			// finalizer path.
			if( disposing )
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.torrelin36TabWindow = new Solvaza.Common.Torrelin36TabWindow();
			this.webBrowser = new Com.Solvaza.Common.Forms.CustomWebBrowser();
			this.lblTitle = new System.Windows.Forms.Label();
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
			this.webBrowser.Location = new System.Drawing.Point(343, 77);
			this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser.Name = "webBrowser1";
			this.webBrowser.Size = new System.Drawing.Size(250, 250);
			this.webBrowser.TabIndex = 4;
			this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.White;
			this.lblTitle.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this.lblTitle.Location = new System.Drawing.Point(12, 33);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(446, 30);
			this.lblTitle.TabIndex = 11;
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TrainerDetailWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(1024, 738);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.torrelin36TabWindow);
			this.Name = "TrainerDetailWindow";
			this.Text = "調教師データ";
			this.Controls.SetChildIndex(this.torrelin36TabWindow, 0);
			this.Controls.SetChildIndex(this.bottomPanel, 0);
			this.Controls.SetChildIndex(this.leftPanel, 0);
			this.Controls.SetChildIndex(this.rightPanel, 0);
			this.Controls.SetChildIndex(this.minLabel, 0);
			this.Controls.SetChildIndex(this.maxLabel, 0);
			this.Controls.SetChildIndex(this.closeLabel, 0);
			this.Controls.SetChildIndex(this.lblTitle, 0);
			this.torrelin36TabWindow.ResumeLayout(false);
			this.ResumeLayout(false);
		}


		#endregion
	}
}
