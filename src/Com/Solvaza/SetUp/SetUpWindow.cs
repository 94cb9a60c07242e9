/*
 * Runs the settings dialog, a fixed-size window with a list of ten titles on the left and one
 * settings panel on the right. The panels are built when the window is created and read the shared
 * settings then, so nothing in Common.SetUp.data changes until OK is pressed. OK runs in order: it
 * checks the IPAT panel, registers a changed license key with the server, copies the changed
 * panels into the shared settings, and saves them as Base64 text either to the server or to a
 * local file, depending on the license. After saving, the main screen is rebuilt. Closing by any
 * route asks for confirmation while changes are still pending.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;

using System.Xml.Serialization;
using System.IO;
using System.Text;

using Com.Solvaza.Common;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.CreateWindow;
using DataFetch;

namespace Com.Solvaza.SetUp{
	/// <summary>
	/// 設定画面
	/// 左の一覧で選んだ設定パネルを右に表示し、ＯＫで設定情報(Common.SetUp.data)に反映して保存する
	/// </summary>
	public class SetUpWindow : BaseSolvaza, BaseInterface {
		/// <summary>
		/// Host interface, used here for the license check, bringing the next form to the front,
		/// freeing windows and rebuilding the main screen.
		/// </summary>
		private ITotalControl MyControl;
		private ListBox menuListBox;
		private Button cancelButton;
		private Button okButton;

		/// <summary>
		/// Each panel is kept in its own typed field as well as in panels, because
		/// windowDataChangeCheck and setData call members that belong to each panel type.
		/// </summary>
		private SetUpBachu01 setUpBachu01;
		private SetUpBachu02 setUpBachu02;
		private SetUpBachu03 setUpBachu03;
		private SetUpCheckHorse01 setUpCheckHorse01;
		private SetUpCheckHorse02 setUpCheckHorse02;
		private SetUpSenseki setUpSenseki;
		private SetUpTraining setUpTraining;
		private SetUpSearch setUpSearch;
		private SetUpIPAT setUpIPAT;
		private SetUpLicense setUpLicense;
		/// <summary>
		/// panelTitlesと同じ順。menuListBoxの行番号で引く
		/// </summary>
		private UserControl[] panels;
		/// <summary>
		/// Must match the order of panels. The two index constants below point into both arrays, so
		/// inserting a title means inserting its panel at the same place and shifting those
		/// constants.
		/// </summary>
		private string[] panelTitles = new string[] {
			"馬柱の縦横表示", "予想記者の印", "休養明け・地方実績", "チェック馬の印", "チェック馬のコメント",
			"戦績の色付け", "調教タイム", "検索結果の表示件数", "IPAT連携", "ライセンスキー"
		};
		/// <summary>
		/// Used to select the panel that failed when OK is refused. 8 is "IPAT連携"/setUpIPAT and 9
		/// is "ライセンスキー"/setUpLicense.
		/// </summary>
		private const int PANEL_IPAT_INDEX = 8;
		private const int PANEL_LICENSE_INDEX = 9;

		Point FirstStartLocation = new Point(8, 31);//文字列開始位置
		/// <summary>
		/// OnPaint fills this bar with the selected title, and menuListBox_SelectedIndexChanged
		/// invalidates only this rectangle.
		/// </summary>
		Rectangle HeadTitleLine = new Rectangle(222, 52, 407, 23);//タイトル格納変数
		PointF TitleLocation = new PointF(224, 55);
		/// <summary>
		/// Every panel is placed at this same point; only one is ever visible, so they do not
		/// overlap on screen.
		/// </summary>
		Point PanelLocation = new Point(226, 78);

		/// <summary>
		/// Two one-pixel lines are drawn, dark at y=384 and light at y=385, which gives an etched
		/// divider just above the buttons at y=391.
		/// </summary>
		Point LinePoint1 = new Point(11, 384);
		Point LinePoint2 = new Point(628, 384);
		Point LinePoint3 = new Point(11, 385);
		Point LinePoint4 = new Point(628, 385);

		/// <summary>
		/// コンストラクタ　ウィンドウ初期化をここでする
		/// </summary>
		/// <param name="control">基本インターフェイス</param>
		public SetUpWindow(ITotalControl control) {
			MyControl = control;
			InitializeComponentCustom();
			// Stays hidden until the host calls SetData.
			this.Visible = false;

			this.BackColor = ClassConst.BaseBrush.Color;
			cancelButton.ForeColor = ClassConst.BlackBrush.Color;
			okButton.ForeColor = ClassConst.BlackBrush.Color;

			createWindow();
		}
		private void createWindow() {
			this.SuspendLayout();
			this.CenterToParent();

			String[] buttonNameList = new String[] { "設定", "ヘルプ" };
			Initialize(buttonNameList, false, "設定", 1, false, false);

			// Resizing is off, which is why ChangeWindowSize and ReSetWindowSize have empty
			// bodies.
			base.canResize = false;

			// Each panel reads Common.SetUp.data in its constructor, so the window shows the
			// settings as they are when it opens.
			setUpBachu01 = new SetUpBachu01();
			setUpBachu02 = new SetUpBachu02();
			setUpBachu03 = new SetUpBachu03();
			setUpCheckHorse01 = new SetUpCheckHorse01();
			setUpCheckHorse02 = new SetUpCheckHorse02();
			setUpSenseki = new SetUpSenseki();
			setUpTraining = new SetUpTraining();
			setUpSearch = new SetUpSearch();
			setUpIPAT = new SetUpIPAT();
			setUpLicense = new SetUpLicense();
			panels = new UserControl[] {
				setUpBachu01, setUpBachu02, setUpBachu03, setUpCheckHorse01, setUpCheckHorse02,
				setUpSenseki, setUpTraining, setUpSearch, setUpIPAT, setUpLicense
			};
			// Adds panels and titles in the same order, so list row i always shows panels[i].
			for (int i = 0; i < panels.Length; ++i) {
				panels[i].Location = PanelLocation;
				panels[i].Visible = false;
				this.Controls.Add(panels[i]);
				menuListBox.Items.Add(panelTitles[i]);
			}
			// Changing the index from -1 to 0 fires menuListBox_SelectedIndexChanged, which makes
			// the first panel visible. Without this line every panel would stay hidden.
			menuListBox.SelectedIndex = 0;

			this.ResumeLayout();
		}
		protected override void OnPaint(PaintEventArgs graphics) {
			base.OnPaint(graphics);
			Graphics grfx = graphics.Graphics;
			grfx.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;

			grfx.DrawString("設定する項目を選択してください。", ClassConst.FontMSP9, ClassConst.BlackBrush, FirstStartLocation);
			grfx.FillRectangle(ClassConst.SetUpMidashiBrush, HeadTitleLine);
			// SelectedIndex is -1 when no row is selected, and indexing panelTitles with it would
			// throw.
			if (menuListBox.SelectedIndex >= 0) {
				grfx.DrawString(panelTitles[menuListBox.SelectedIndex], ClassConst.FontMSP9, ClassConst.WhiteBrush, TitleLocation);
			}

			// The pens are created on each paint and disposed at the end of it.
			Pen DarkPen = new Pen(Color.FromArgb(143, 143, 143));
			Pen LightPen = new Pen(Color.FromArgb(255, 255, 255));
			grfx.DrawLine(DarkPen, LinePoint1, LinePoint2);
			grfx.DrawLine(LightPen, LinePoint3, LinePoint4);
			DarkPen.Dispose();
			LightPen.Dispose();
		}

		protected override void OnClosing(CancelEventArgs e) {
			// Closing with unsaved changes asks first; the panels wrote nothing yet, so
			// discarding needs no undo.
			if (windowDataChangeCheck()) {
				if (Com.Solvaza.Common.CommonDialog.MSG_Custom("変更内容を反映せずに終了してもよろしいですか", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
					e.Cancel = true;
					return;
				}
			}
			// Runs on every close that is not cancelled, whether it comes from OK, Cancel or the
			// title-bar button.
			MyControl.FormBringToFront(null);
		}
		/// <summary>
		/// Includes the license panel, so a changed key alone still counts as a change.
		/// </summary>
		private bool windowDataChangeCheck() {
			return setUpBachu01.IsChangeValue || setUpBachu02.IsChangeValue || setUpBachu03.IsChangeValue
				|| setUpCheckHorse01.IsChangeValue || setUpCheckHorse02.IsChangeValue || setUpSenseki.IsChangeValue
				|| setUpTraining.IsChangeValue || setUpSearch.IsChangeValue || setUpIPAT.IsChangeValue
				|| setUpLicense.IsChangeValue;
		}

		/// <summary>
		/// 変更されたパネルだけ設定情報へ書き戻す
		/// </summary>
		private void setData() {
			// Only panels that report a change write back. The license panel is left out here
			// because okButton_Click writes it only after the server has accepted the key.
			if (setUpBachu01.IsChangeValue) {
				setUpBachu01.SetSetUpBachu01();
				// 起動時の設定読込(CMN.SettingLoad)と同じく、縦横は CMN にも持たせる
				CMN.isVertical = Com.Solvaza.Common.SetUp.data.isVertical;
			}
			if (setUpBachu02.IsChangeValue) setUpBachu02.SetSetUpBachu02();
			if (setUpBachu03.IsChangeValue) setUpBachu03.SetSetUpBachu03();
			if (setUpCheckHorse01.IsChangeValue) setUpCheckHorse01.SetSetUpCheckHorse01();
			if (setUpCheckHorse02.IsChangeValue) setUpCheckHorse02.SetSetUpCheckHorse02();
			if (setUpSenseki.IsChangeValue) setUpSenseki.SetSetUpSenseki();
			if (setUpTraining.IsChangeValue) setUpTraining.SetSetUpTraining();
			if (setUpSearch.IsChangeValue) setUpSearch.SetSetUpSearch();
			if (setUpIPAT.IsChangeValue) setUpIPAT.SetSetUpIPAT();
		}

		/// <summary>
		/// 設定情報を保存する。ログイン時のUDSTと同じ形(XMLをBase64にしたもの、CMN.SettingLoadが読む)で、
		/// 外部送信できるライセンスならサーバへ、できなければ起動時に読むローカルファイルへ書く
		/// </summary>
		/// <returns>0 正常終了、負値 サーバ登録エラー</returns>
		private int saveData() {
			// Serializes the static Common.SetUp.data instance as its own type, Common.SetUp.
			XmlSerializer XSL = new XmlSerializer(typeof(Com.Solvaza.Common.SetUp));
			StringWriter SW = new StringWriter();
			XSL.Serialize(SW, Com.Solvaza.Common.SetUp.data);
			// The XML text is turned into bytes with the system default encoding, and those bytes
			// are Base64-encoded.
			string Databuff = Convert.ToBase64String(Encoding.Default.GetBytes(SW.ToString()));

			// The server's result code is returned unchanged. The local-file path always returns
			// 0, and any exception from File.WriteAllText goes up to the caller.
			if (MyControl.License.CanSettingSendServer()) {
				EditDataFetcher editor = new EditDataFetcher();
				return editor.NKEditData(EditDataFetcher.EditKind.SetUpData, EditDataFetcher.EditType.Regist, "Data=" + editor.getUrlEncodStr(Databuff));
			}
			File.WriteAllText(Path.Combine(RaceDataGateway.MSavePath, ClassConst.SETTING_LOCALFILE), Databuff);
			return 0;
		}

		/// <summary>
		/// Shows only the panel at the selected row. An index of -1 hides them all.
		/// </summary>
		private void menuListBox_SelectedIndexChanged(object sender, EventArgs e) {
			for (int i = 0; i < panels.Length; ++i) {
				panels[i].Visible = (i == menuListBox.SelectedIndex);
			}
			Invalidate(HeadTitleLine);
		}
		private void cancelButton_Click(object sender, EventArgs e) {
			this.Close();
		}
		/// <summary>
		/// If the IPAT or license step fails, the method returns before anything is written, and
		/// the window stays open.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e) {
			// An IPAT number of the wrong length keeps the window open on that panel.
			if (!setUpIPAT.CheckIPATData()) {
				menuListBox.SelectedIndex = PANEL_IPAT_INDEX;
				Com.Solvaza.Common.CommonDialog.MSG_Custom("加入者番号は8桁、P-ARS番号は4桁で入力してください。", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// A changed key is registered with the server first. A refused key is not kept:
			// the message is shown and the window stays open on the key panel.
			if (setUpLicense.IsChangeValue) {
				int ret = new LicenseSender().SendData(setUpLicense.GetSetUpLicense());
				if (ret != 0) {
					menuListBox.SelectedIndex = PANEL_LICENSE_INDEX;
					Com.Solvaza.Common.CommonDialog.MSG_RegServErr(ret);
					return;
				}
				setUpLicense.SetSetUpLicense();
				// The key is copied from RaceDataGateway.MServiceKey into CMN, and the host
				// rebuilds its license object before the license-dependent save below runs.
				CMN.GmemLicenseKey = RaceDataGateway.MServiceKey;
				MyControl.InstanceLicenseClass();
			}
			// Also true when only the license changed, so the settings are saved in that case too.
			if (windowDataChangeCheck()) {
				// Repaints the form before the save work starts.
				Update();
				// The orientation is captured before setData, because setData may overwrite
				// CMN.isVertical.
				bool isVertical = CMN.isVertical;
				setData();
				int ret = saveData();
				if (ret != 0) {
					// A server error is shown, but the window still refreshes the main screen and
					// closes.
					Com.Solvaza.Common.CommonDialog.MSG_RegServErr(ret);
				}
				// 走法・馬柱・オッズ・予想・データ fix portrait/landscape when built: after a change
				// they are freed (the rest kept as they are) so that the refresh builds them anew.
				if (CMN.isVertical != isVertical) MyControl.DisposeWindows(new bool[] { true, true, true, true, true, false, false, true, false, false, false, true, true });
				// The open main screen is rebuilt so it shows the new settings.
				CreateCurrentWindow currentWindow = new CreateCurrentWindow(MyControl);
				currentWindow.RefreshWindow();
			}
			base.Close();
		}

		/// <summary>
		/// Shows the window, which the constructor left hidden.
		/// </summary>
		public void SetData(IBaseDataClass data) {
			this.Visible = true;
		}

		public void OwnClose() {
			this.Close();
		}
		//--フォームの切り替え呼び出し時にこいつが呼ばれる
		public override void ChangeWindowSize(Size size) {
		}
		public override void ReSetWindowSize() {
		}

		/// <summary>
		/// Lays out the fixed 640x420 client area: border panels, the list at (11,52) and the two
		/// buttons along the bottom.
		/// </summary>
		private void InitializeComponentCustom() {
			this.menuListBox = new ListBox();
			this.cancelButton = new Button();
			this.okButton = new Button();
			this.SuspendLayout();
			// 
			// minLabel
			// 
			this.minLabel.Location = new Point(579, 4);
			// 
			// maxLabel
			// 
			this.maxLabel.Location = new Point(598, 4);
			// 
			// closeLabel
			// 
			this.closeLabel.Location = new Point(617, 4);
			// 
			// bottomPanel
			// 
			this.bottomPanel.Location = new Point(0, 412);
			this.bottomPanel.Size = new Size(640, 8);
			// 
			// leftPanel
			// 
			this.leftPanel.Location = new Point(0, 25);
			this.leftPanel.Size = new Size(4, 387);
			// 
			// rightPanel
			// 
			this.rightPanel.Location = new Point(636, 25);
			this.rightPanel.Size = new Size(4, 387);
			// 
			// menuListBox
			// 
			this.menuListBox.Font = ClassConst.FontMSP9;
			this.menuListBox.Location = new Point(11, 52);
			this.menuListBox.Name = "menuListBox";
			this.menuListBox.Size = new Size(200, 325);
			this.menuListBox.TabIndex = 10;
			this.menuListBox.SelectedIndexChanged += new EventHandler(this.menuListBox_SelectedIndexChanged);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.cancelButton.Location = new Point(539, 391);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(89, 19);
			this.cancelButton.TabIndex = 12;
			this.cancelButton.Text = "キャンセル";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
			// 
			// okButton
			// 
			this.okButton.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.okButton.Location = new Point(443, 391);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(89, 19);
			this.okButton.TabIndex = 13;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new EventHandler(this.okButton_Click);
			// 
			// SetUpWindow
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(640, 420);
			this.Controls.Add(this.menuListBox);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Name = "SetUpWindow";
			this.Text = "設定";
			// SetChildIndex(…, 0) brings each control to the front, so later calls end on top.
			this.Controls.SetChildIndex(this.minLabel, 0);
			this.Controls.SetChildIndex(this.maxLabel, 0);
			this.Controls.SetChildIndex(this.closeLabel, 0);
			this.Controls.SetChildIndex(this.bottomPanel, 0);
			this.Controls.SetChildIndex(this.leftPanel, 0);
			this.Controls.SetChildIndex(this.rightPanel, 0);
			this.Controls.SetChildIndex(this.menuListBox, 0);
			this.Controls.SetChildIndex(this.okButton, 0);
			this.Controls.SetChildIndex(this.cancelButton, 0);
			this.ResumeLayout(false);
		}
	}
}
