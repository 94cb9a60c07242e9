/*
 * Shows a fixed-size dialog where the user sets, for each training course at Miho and Ritto, the
 * furlong times and colours used for highlighting. The constructor builds six
 * setupTrainingTimePanel rows per centre and fills them from the shared static SetUpData.data.
 * Each panel raises its own change flag when a time or colour moves. OK copies every slot back
 * into SetUpData.data, serializes it to sokuhotime.xml under RaceDataGateway.MSavePath and
 * refreshes other open windows. Cancel, or closing with unsaved changes, asks first; discarding
 * reloads SetUpData.data from that file, so the shared object matches disk again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;

using System.Xml.Serialization;
using System.IO;

using Com.Solvaza.Common;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.CreateWindow;
using DataFetch;
using SetUpData = Com.Solvaza.Common.SokuhoSetUp;

namespace Com.Solvaza.SokuhoSetUp{
	public class SokuhoSetUpWindow : BaseSolvaza, BaseInterface {
		/// <summary>
		/// Selects the button set in commentMsg and, by its int value, the prompt in CommentText:
		/// YESNO (0) picks the first text and YESNOCANCEL (1) the second.
		/// </summary>
		enum DS:int {
			YESNO = 0,
			YESNOCANCEL,
		}
		private ITotalControl MyControl;
		private System.ComponentModel.IContainer components = null;
		private Button initButton;
		private Button cancelButton;
		private Button okButton;
		private Panel rittoPanel;
		private Panel mihoPanel;
		/// <summary>
		/// Row spacing for the course panels: panel i sits at Y = 44 * i. Six rows land at 0 to 220
		/// and, with a row height of 38, end at 258, inside both the 265-high Miho panel and the
		/// 259-high Ritto panel.
		/// </summary>
		Point FirstLocation = new Point(0, 44);
		Point FirstStartLocation = new Point(8, 31);//文字列開始位置
		
		/// <summary>
		/// Header bars sit just above the Miho panel (y 80) and the Ritto panel (y 385). OnPaint
		/// fills them and writes the centre name at the matching Title location.
		/// </summary>
		Rectangle HeadTitleMihoLine = new Rectangle(12, 52, 1002, 23);//タイトル格納変数
		Rectangle HeadTitleRittoLine = new Rectangle(12, 357, 1002, 23);//タイトル格納変数
		
		PointF TitleMihoLocation = new PointF(14,55);
		PointF TitleRittoLocation = new PointF(14, 360);

		/// <summary>
		/// Two one-pixel lines, dark at y 650 and white at y 651, that OnPaint draws as a separator
		/// above the button row at y 657.
		/// </summary>
		Point LinePoint1 = new Point(11, 650);
		Point LinePoint2 = new Point(1012, 650);
		Point LinePoint3 = new Point(11, 651);
		Point LinePoint4 = new Point(1012, 651);

		private const int PANEL_MIHO_COUNT = 6;
		private const int PANEL_RITTO_COUNT = 6;
		/// <summary>
		/// Element i of each panel array pairs with element i of its title and slot-count arrays.
		/// The count, 4 for the first course and 6 for the rest, decides how many time/colour pairs
		/// the panel creates and how many list entries setData writes.
		/// </summary>
		private setupTrainingTimePanel[] updp_miho = new setupTrainingTimePanel[PANEL_MIHO_COUNT];
		private setupTrainingTimePanel[] updp_ritto = new setupTrainingTimePanel[PANEL_RITTO_COUNT];
		private string[] updp_miho_title = new string[PANEL_MIHO_COUNT]{
			"坂路", "美Ｗ",　"美Ｄ（ダ）", "美芝", "美Ｅ", "ポリトラック"
		};
		private int[] updp_miho_c = new int[PANEL_MIHO_COUNT] {
			4, 6, 6, 6, 6, 6
		};
		private string[] updp_ritto_title = new string[PANEL_RITTO_COUNT] {
			"坂路", "Ｂ（ダ）", "ＣＷ", "ＤＰ", "Ｅ（ダ）", "ＤＷ"
		};
		private int[] updp_ritto_c = new int[PANEL_RITTO_COUNT]{
			4, 6, 6, 6, 6, 6
		};
		
		PointF Red_WarningPoiont = new PointF(20, (657));
		
		private string[] CommentText = new string[] {
			"変更内容を反映せずに終了してもよろしいですか",
			"設定内容を反映しますか",
		};

		/// <summary>
		/// コンストラクタ　ウィンドウ初期化をここでする
		/// </summary>
		/// <param name="control">基本インターフェイス</param>
		public SokuhoSetUpWindow(ITotalControl control) {
			// InitializeComponentCustom must run before setUpMyColor, which colours the buttons it
			// creates. createWindow then builds the course panels on top of the base frame.
			MyControl = control;
			InitializeComponentCustom();
			this.Visible = false;
			
			setUpMyColor();

			createWindow();
		}
		/// <summary>
		/// 色ない手抜きバージョン(苦笑
		/// </summary>
		private void setUpMyColor() {
			this.BackColor = ClassConst.BaseBrush.Color;
			cancelButton.ForeColor = ClassConst.BlackBrush.Color;
			okButton.ForeColor = ClassConst.BlackBrush.Color;
			initButton.ForeColor = ClassConst.BlackBrush.Color;
		}
		private void createWindow(){
			this.SuspendLayout();
			this.CenterToParent();

			String[] buttonNameList = new String[] {"調教タイムの設定", "ヘルプ"};
			Initialize(buttonNameList, false, "調教タイムの設定", 1, false, false);

			base.canResize = false;

			for (int i = 0; i < PANEL_MIHO_COUNT; ++i){
				updp_miho[i]=new setupTrainingTimePanel(updp_miho_title[i], updp_miho_c[i]);
				updp_miho[i].Location=new Point(FirstLocation.X, FirstLocation.Y * i);
			}
			this.mihoPanel.Controls.AddRange(updp_miho);
			for (int i = 0; i < PANEL_RITTO_COUNT; ++i) {
				updp_ritto[i] = new setupTrainingTimePanel(updp_ritto_title[i], updp_ritto_c[i]);
				updp_ritto[i].Location = new Point(FirstLocation.X, FirstLocation.Y * i);			
			}
			this.rittoPanel.Controls.AddRange(updp_ritto);

			// initValue sets the controls' values, which fires their ValueChanged and
			// SelectedIndexChanged handlers and raises the panels' change flags.
			initValue();

			// Clearing every flag after loading makes a freshly opened window count as unchanged.
			for (int i = 0; i < PANEL_MIHO_COUNT; ++i) {
				updp_miho[i].setIsCangeValue(false);
			}
			for (int i = 0; i < PANEL_RITTO_COUNT; ++i) {
				updp_ritto[i].setIsCangeValue(false);
			}

			this.ResumeLayout();
		}
		protected override void OnPaint(PaintEventArgs graphics) {
			base.OnPaint(graphics);
			Graphics grfx = graphics.Graphics;
			grfx.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;

			grfx.DrawString("コース別に色付けするハロンタイムと色を設定してください。", ClassConst.FontMSP9, ClassConst.BlackBrush, FirstStartLocation);
			grfx.FillRectangle(ClassConst.SetUpMidashiBrush, HeadTitleMihoLine);
			grfx.DrawString("美浦", ClassConst.FontMSP9, new SolidBrush(Color.White), TitleMihoLocation);
			grfx.FillRectangle(ClassConst.SetUpMidashiBrush, HeadTitleRittoLine);
			grfx.DrawString("栗東", ClassConst.FontMSP9, new SolidBrush(Color.White), TitleRittoLocation);

			Pen DarkPen = new Pen(Color.FromArgb(143, 143, 143));
			Pen LightPen = new Pen(Color.FromArgb(255, 255, 255));
			grfx.DrawLine( DarkPen, LinePoint1, LinePoint2);
			grfx.DrawLine( LightPen, LinePoint3, LinePoint4);

			grfx.DrawString("※2009年7月1日に栗東DWコースはポリトラック馬場へ改修するため閉鎖しました。", ClassConst.FontMSP9, new SolidBrush(Color.Red), Red_WarningPoiont);
			DarkPen.Dispose();
			LightPen.Dispose();
		}
		
		/// <summary>
		/// When any panel is flagged, the user is asked whether to quit without applying, and No
		/// cancels the close. Yes resets defData and reloads SetUpData.data from sokuhotime.xml,
		/// replacing anything the init button's resetData changed. It then brings the main form,
		/// and the TrainingSokuho window if it is open, to the front. With no changes the close
		/// goes ahead without a prompt.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e){
			if (windowDataChangeCheck()){
				if (commentMsg(DS.YESNO) == DialogResult.No){
					e.Cancel = true;
					return;
				}
				else {
					try{
						// A missing file raises FileNotFoundException, which is caught so the
						// close still proceeds; other exceptions propagate.
						SetUpData.defData.setDefault();
						SetUpData.data.loadData(RaceDataGateway.MSavePath + "\\sokuhotime.xml");
					}catch (FileNotFoundException error){
						//通常はありえないの握りつぶし
					}
					MyControl.FormBringToFront(null);
					if (MyControl.isAnotherWindowAlive("TrainingSokuho")) {
						MyControl.FormBringToFront("TrainingSokuho");
					}
				
				}
			}
		}
		/// <summary>
		/// Returns true as soon as any of the twelve panels has its flag set. The break only leaves
		/// the current loop, so the Ritto loop still runs after a Miho hit, without changing the
		/// result.
		/// </summary>
		private bool windowDataChangeCheck(){
			bool ret = false;
			for (int i = 0; i < PANEL_MIHO_COUNT; ++i) {
				if (updp_miho[i].IsChangeValue) { 
					ret = true;
					break;
				}
			}
			for (int i = 0; i < PANEL_RITTO_COUNT; ++i){
				if (updp_ritto[i].IsChangeValue) {
					ret = true;
					break;
				}
			}
			return ret;
		}

		/// <summary>
		/// Maps each panel to its list in SetUpData.data. For Ritto, panel 3 reads RittoList06 and
		/// panel 5 reads RittoList04. setData writes back with the same pairing, so each list stays
		/// with the same panel across a load and save.
		/// </summary>
		private void initValue(){
			updp_miho[0].LoadData(SetUpData.data.MihoList01);
			updp_miho[1].LoadData(SetUpData.data.MihoList02);
			updp_miho[2].LoadData(SetUpData.data.MihoList03);
			updp_miho[3].LoadData(SetUpData.data.MihoList04);
			updp_miho[4].LoadData(SetUpData.data.MihoList05);
			updp_miho[5].LoadData(SetUpData.data.MihoList06);
			
			updp_ritto[0].LoadData(SetUpData.data.RittoList01);
			updp_ritto[1].LoadData(SetUpData.data.RittoList02);
			updp_ritto[2].LoadData(SetUpData.data.RittoList03);
			updp_ritto[3].LoadData(SetUpData.data.RittoList06);
			updp_ritto[4].LoadData(SetUpData.data.RittoList05);
			updp_ritto[5].LoadData(SetUpData.data.RittoList04);
		}
		/// <summary>
		/// Copies every slot of every panel into the matching list by index, walking idx through
		/// the same panel order as initValue. List indexer assignment needs each list to already
		/// hold at least the slot count (4 or 6) of entries, or it throws
		/// ArgumentOutOfRangeException. Each SaveData call also clears its panel's flag, so
		/// afterwards windowDataChangeCheck returns false.
		/// </summary>
		private void setData(){
			int idx = 0;
			SetUpData.StTimeColorList _tmp = new SetUpData.StTimeColorList();

			for (int i = 0; i < updp_miho_c[idx]; ++i) {
				_tmp = updp_miho[idx].SaveData(i);
				SetUpData.data.MihoList01[i] = _tmp;
			}
			++idx;
			for (int i = 0; i < updp_miho_c[idx]; ++i) {
				_tmp = updp_miho[idx].SaveData(i);
				SetUpData.data.MihoList02[i] = _tmp;
			}
			++idx;
			for (int i = 0; i < updp_miho_c[idx]; ++i) {
				_tmp = updp_miho[idx].SaveData(i);
				SetUpData.data.MihoList03[i] = _tmp;
			}
			++idx;
			for (int i = 0; i < updp_miho_c[idx]; ++i) {
				_tmp = updp_miho[idx].SaveData(i);
				SetUpData.data.MihoList04[i] = _tmp;
			}
			++idx;
			for (int i = 0; i < updp_miho_c[idx]; ++i) {
				_tmp = updp_miho[idx].SaveData(i);
				SetUpData.data.MihoList05[i] = _tmp;
			}
			++idx;
			for (int i = 0; i < updp_miho_c[idx]; ++i) {
				_tmp = updp_miho[idx].SaveData(i);
				SetUpData.data.MihoList06[i] = _tmp;
			}
			idx = 0;
			for (int i = 0; i < updp_ritto_c[idx]; ++i) {
				_tmp = updp_ritto[idx].SaveData(i);
				SetUpData.data.RittoList01[i] = _tmp;
			}
			++idx;
			for (int i = 0; i < updp_ritto_c[idx]; ++i) {
				_tmp = updp_ritto[idx].SaveData(i);
				SetUpData.data.RittoList02[i] = _tmp;
			}
			++idx;
			for (int i = 0; i < updp_ritto_c[idx]; ++i) {
				_tmp = updp_ritto[idx].SaveData(i);
				SetUpData.data.RittoList03[i] = _tmp;
			}
			++idx;
			for (int i = 0; i < updp_ritto_c[idx]; ++i) {
				_tmp = updp_ritto[idx].SaveData(i);
				SetUpData.data.RittoList06[i] = _tmp;
			}
			++idx;
			for (int i = 0; i < updp_ritto_c[idx]; ++i) {
				_tmp = updp_ritto[idx].SaveData(i);
				SetUpData.data.RittoList05[i] = _tmp;
			}
			++idx;
			for (int i = 0; i < updp_ritto_c[idx]; ++i) {
				_tmp = updp_ritto[idx].SaveData(i);
				SetUpData.data.RittoList04[i] = _tmp;
			}
		}
		/// <summary>
		/// resetData changes the shared SetUpData.data directly, and initValue then pushes it into
		/// the controls. Any control whose value changes raises its panel's flag, so OK offers to
		/// save the reset, and closing without saving reloads the file.
		/// </summary>
		private void initButton_Click(object sender, EventArgs e) {
			SetUpData.data.resetData();
			initValue();
		}
		private void cancelButton_Click(object sender, EventArgs e) {
			this.Close();
		}
		/// <summary>
		/// With no flagged panel the prompt is skipped and the form just closes. Cancel keeps the
		/// window open, No reloads the saved file into SetUpData.data and closes, and Yes saves.
		/// </summary>
		private void okButton_Click(object sender, EventArgs e) {
			if (windowDataChangeCheck()){
				DialogResult _res = commentMsg(DS.YESNOCANCEL);
				if (_res == DialogResult.Cancel) {
					return;
				}else if (_res== DialogResult.No) {
					try{
						SetUpData.defData.setDefault();
						SetUpData.data.loadData(RaceDataGateway.MSavePath + @"\sokuhotime.xml");
					}catch (FileNotFoundException error){
						//通常はありえないの握りつぶし
					}
					this.Close();
					return;
				} else if (_res == DialogResult.Yes) {
					// Update repaints any invalidated areas of the form before setData reads the
					// controls.
					Update();
					setData();
					XmlSerializer serializer = new XmlSerializer(typeof(SetUpData));
					FileStream fs;
					// FileMode.Create replaces any existing file, so the whole SetUpData.data
					// object is rewritten each time.
					fs = new FileStream(RaceDataGateway.MSavePath + @"\sokuhotime.xml", FileMode.Create);
					serializer.Serialize(fs, SetUpData.data);
					fs.Close();

					// The current window is refreshed, and an open TrainingSokuho window is
					// rebuilt from its current condition through MyControl.CreateWindow, so both
					// pick up the new settings.
					CreateCurrentWindow timesettingWindow = new CreateCurrentWindow(MyControl);
					timesettingWindow.RefreshWindow(CreateCurrentWindow.ParamType.None, "");

					if (MyControl.isAnotherWindowAlive("TrainingSokuho")) {
						ICreateWindow win =
							Com.Solvaza.CreateWindow.
							CreateTrainingSokuhoWindow.
							GetInstance(Com.Solvaza.CreateWindow.CreateTrainingSokuhoWindow.GetCurrentCondition());
						MyControl.CreateWindow(win);
					}
				}
			}
			// On the Yes path setData has already cleared every change flag, so the OnClosing
			// check passes without a second prompt.
			base.Close();
		}

		/// <summary>
		/// The data argument is not read. The call only shows the form that the constructor left
		/// hidden.
		/// </summary>
		public void SetData(IBaseDataClass data){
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
		/// Both defined DS values select a question icon, with Yes/No or Yes/No/Cancel buttons. The
		/// OK and exclamation defaults apply only to a value outside the enum.
		/// </summary>
		private DialogResult commentMsg(DS type) {
			MessageBoxButtons buttonType = MessageBoxButtons.OK;
			MessageBoxIcon iconType = MessageBoxIcon.Exclamation;

			switch (type){
				case DS.YESNO:
					buttonType = MessageBoxButtons.YesNo;
					iconType = MessageBoxIcon.Question;
					break;
				case DS.YESNOCANCEL:
					buttonType = MessageBoxButtons.YesNoCancel;
					iconType = MessageBoxIcon.Question;
					break;
				default:
					break;
			}
			// The form's Text, 調教タイムの設定, serves as the dialog caption.
			return Com.Solvaza.Common.CommonDialog.MSG_Custom(CommentText[(int)type], Text, buttonType, iconType);
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the three buttons and the two course containers and places them on the 1024x692
		/// client area. The base frame's bottom, left and right panels are repositioned to fit that
		/// size.
		/// </summary>
		private void InitializeComponentCustom() {
			this.initButton = new Button();
			this.cancelButton = new Button();
			this.okButton = new Button();
			this.rittoPanel = new Panel();
			this.mihoPanel = new Panel();
			this.SuspendLayout();
			// 
			// bottomPanel
			// 
			this.bottomPanel.Location = new Point(0, 684);
			// 
			// leftPanel
			// 
			this.leftPanel.Location = new Point(0, 25);
			this.leftPanel.Size = new Size(4, 660);
			// 
			// rightPanel
			// 
			this.rightPanel.Location = new Point(1020, 25);
			this.rightPanel.Size = new Size(4, 660);
			// 
			// initButton
			// 
			this.initButton.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.initButton.Location = new Point(923, 657);
			this.initButton.Name = "initButton";
			this.initButton.Size = new Size(89, 19);
			this.initButton.TabIndex = 11;
			this.initButton.Text = "設定を初期化";
			this.initButton.UseVisualStyleBackColor = true;
			this.initButton.Click += new EventHandler(this.initButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.cancelButton.Location = new Point(827, 657);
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
			this.okButton.Location = new Point(730, 657);
			this.okButton.Name = "okButton";
			this.okButton.Size = new Size(89, 19);
			this.okButton.TabIndex = 13;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new EventHandler(this.okButton_Click);
			// 
			// rittoPanel
			// 
			this.rittoPanel.Location = new Point(11, 385);
			this.rittoPanel.Name = "panel2";
			this.rittoPanel.Size = new Size(1003, 259);
			this.rittoPanel.TabIndex = 9;
			// 
			// mihoPanel
			// 
			this.mihoPanel.Location = new Point(11, 80);
			this.mihoPanel.Name = "panel1";
			this.mihoPanel.Size = new Size(1003, 265);
			this.mihoPanel.TabIndex = 10;
			// 
			// SokuhoSetUpWindow
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = global::Com.Solvaza.SokuhoSetUp.Properties.Resources.bg_b1024_head;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(1024, 692);
			this.Controls.Add(this.initButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.rittoPanel);
			this.Controls.Add(this.mihoPanel);
			this.Name = "SokuhoSetUpWindow";
			this.Text = "調教タイムの設定";
			// Each SetChildIndex(…, 0) moves that control to the front of the z-order, so
			// initButton, which is set last, ends on top.
			this.Controls.SetChildIndex(this.minLabel, 0);
			this.Controls.SetChildIndex(this.maxLabel, 0);
			this.Controls.SetChildIndex(this.closeLabel, 0);
			this.Controls.SetChildIndex(this.bottomPanel, 0);
			this.Controls.SetChildIndex(this.leftPanel, 0);
			this.Controls.SetChildIndex(this.rightPanel, 0);
			this.Controls.SetChildIndex(this.mihoPanel, 0);
			this.Controls.SetChildIndex(this.rittoPanel, 0);
			this.Controls.SetChildIndex(this.okButton, 0);
			this.Controls.SetChildIndex(this.cancelButton, 0);
			this.Controls.SetChildIndex(this.initButton, 0);
			this.ResumeLayout(false);
		}
	}
}
