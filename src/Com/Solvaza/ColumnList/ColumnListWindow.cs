/*
 * Shows column HTML pages in an embedded browser, one page per navigation button. The constructor
 * lays out the tab frame and browser and adds three buttons whose CheckedChanged events drive the
 * displayed page. SetData stores each page's HTML in the matching button's Tag and shows the first
 * page. The control is also the browser's scripting object, so page script can call its public
 * methods such as DispExpectColumnWindow. The resize methods work from the rectangles captured at
 * construction.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Com.Solvaza.DataClass;
using Com.Solvaza.Common;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.SearchCondition;
using Com.Solvaza.CreateWindow;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using Com.Solvaza.Common.Forms;

namespace Com.Solvaza.ColumnList
{
	//******************************************************************
	// クラス説明
	//******************************************************************
	// ファイル名				ColumnListWindow.cs
	// 概要					コラム一覧処理クラス
	//******************************************************************
	[ComVisible(true), PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
	public partial class ColumnListWindow : UserControl, BaseInterface
	{
		#region 内部データ
		/// <summary>コラム一覧データクラス</summary>
		private ColumnListDataClass columnListDataClass = null;
		/// <summary> 表示コンテナコントロール </summary>
		private ITotalControl totalControl = null;
		private Rectangle tabDefaultRect;
		private Rectangle webDefaultRect;
		#endregion

		#region WindowControl作成
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="control">コンテナコントロール</param>
		public ColumnListWindow(ITotalControl control)
		{
			//初期化
			this.totalControl = control;

            InitializeComponent();
			// コントロールの初期値設定
			this.Visible = false;
            this.Location = new Point(4, 26);
            this.Size = new Size(1016, 703);
            // Centres the frame horizontally and places it 38 px below vertical centre, using the
            // designer size of 1002x618: x = (1016-1002)/2 = 7, y = (703-618)/2 + 38 = 80.
            this.torrelin36TabWindow1.Location = new Point((this.Width - this.torrelin36TabWindow1.Size.Width) / 2, (this.Height - this.torrelin36TabWindow1.Size.Height) / 2 + 38);
            this.torrelin36TabWindow1.WindowReSize(Torrelin36TabWindow.SizeType.bg_1002_notab);
            this.webBrowser1.Bounds = this.torrelin36TabWindow1.insideArea;
			// Captured after the resize and browser placement so that ReSetWindowSize can restore
			// exactly these bounds.
			this.tabDefaultRect = this.torrelin36TabWindow1.Bounds;
			this.webDefaultRect = this.webBrowser1.Bounds;
            for (int i = 0; i < naviBtn.Length; i++)
            {
                naviBtn[i] = new CustomNaviBotton();
                naviBtn[i].Visible = false;
                // naviBtn[0] is created in the first pass, so its width is available for every
                // later button; with width w the x positions are 2, w+5 and 2w+8, leaving a 3 px
                // gap.
                naviBtn[i].Location = new Point(naviBtn[0].Width * i + (i * 3)+2, 40);
                naviBtn[i].Text = strNaviInfo[i];
                naviBtn[i].Visible = true;
                this.pnlColumnList.Controls.Add(naviBtn[i]);
                naviBtn[i].CheckedChanged += new EventHandler(CustomNaviBotton_CheckedDataChange);
            }
			// Exposes this control's public methods to script in the loaded HTML; this relies on
			// the class being ComVisible.
			webBrowser1.ObjectForScripting = this;
		}
        #endregion

        #region NaviBtnClick
        /// <summary>
        /// イベント時の処理
        /// </summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">メッセージ</param>
        private void CustomNaviBotton_CheckedDataChange(object sender, EventArgs e)
        {
            CustomNaviBotton t = (CustomNaviBotton)sender;
            // Only the newly checked button is acted on; the change event of the button being
            // unchecked is ignored.
            if (t.Checked)
            {
                webBrowser1.CustomDocument = t.Tag.ToString();
            }
        }
        #endregion

        #region IBaseInterface メンバ

        /// <summary>
		/// 新規データ格納処理
		/// </summary>
		/// <param name="Data">コラム一覧データクラスが入ってるIBaseDataClass</param>
        public void SetData(IBaseDataClass Data)
		{
			// コラム一覧データクラス取得
			this.columnListDataClass = (ColumnListDataClass)Data;
			//htmlをクリア
            for (int i = 0; i < naviBtn.Length; i++)
            {
                // Clears every Tag first so a page absent from the new data shows empty rather
                // than the previous data's HTML.
                naviBtn[i].Tag = "";
            }
            for (int i = 0; i < columnListDataClass.HtmlList.Count; i++)
            {
                // Unrecognised PageInfo values are skipped, and if a page appears twice the later
                // entry wins.
                switch (columnListDataClass.HtmlList[i].PageInfo)
                {
                    case "ColumnListYoso":
                        naviBtn[0].Tag = columnListDataClass.HtmlList[i].HtmlText;
                        break;
                    case "ColumnListData":
                        naviBtn[1].Tag = columnListDataClass.HtmlList[i].HtmlText;
                        break;
                    case "ColumnListGenba":
                        naviBtn[2].Tag = columnListDataClass.HtmlList[i].HtmlText;
                        break;
                }
            }
            //最初のデータに設定
            naviBtn[0].Checked = true;
            // Sets the document directly as well, so the first page is shown whether or not the
            // Checked assignment raised CheckedChanged.
            webBrowser1.CustomDocument = naviBtn[0].Tag.ToString();
		}

		#endregion

        #region WEB
		/// <summary>Htmlのドキュメント情報が終わったときに発生</summary>
		/// <param name="sender">イベント基</param>
		/// <param name="e">メッセージ</param>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (webBrowser1.CheckDisplayPage())
            {
                // Navigation is switched off again once CheckDisplayPage returns true for the
                // loaded document.
                webBrowser1.AllowNavigation = false;
            }
        }

        #endregion

        #region BaseInterface メンバ

        #region 外部ウィンドウサイズ処理
        /// <summary>
        /// The size is a delta and only its height is used; a height of 50 makes the control,
        /// browser and frame each 50 px taller, and a negative height shrinks them.
        /// </summary>
        public void ChangeWindowSize(Size size)
        {
            this.Height += size.Height;
            this.webBrowser1.Height += size.Height;
            this.torrelin36TabWindow1.Height += size.Height;
        }
        #endregion

        #region 現在の位置座標をデフォルトに戻す
        /// <summary>
        /// 現在の位置座標をデフォルトに戻す
        /// </summary>
        public void ReSetWindowSize()
        {
            // The same location and size the constructor sets, with child bounds taken from the
            // stored defaults.
            this.Location = new Point(4, 26);
            this.Size = new Size(1016, 703);
            this.webBrowser1.Bounds = this.webDefaultRect;
            this.torrelin36TabWindow1.Bounds = this.tabDefaultRect;
        }
        #endregion
        #region クラスを閉じる
		/// <summary>クラスを閉じる</summary>
        public void OwnClose()
        {
		}
		#endregion
		#endregion

        /// <summary>
        /// 期待の高いコラム
        /// </summary>
        public void DispExpectColumnWindow(string raceID, string kisyaID)
        {
            // Builds the search condition from the race and kisya IDs and hands the resulting
            // window creator to the container to open.
            ICreateWindow columnWindowManagerNo = CreateExpectColumnWindow.GetInstance(new ExpectColumnSearchCondition(raceID, kisyaID));
            // 処理呼出
            this.totalControl.CreateWindow(columnWindowManagerNo);
        }
	}
}
