/*
 * Draws one course row: a title box and up to five visible pairs of a time entry (0 to 999 in
 * steps of 0.1) and a four-colour picker, laid out right to left. The constructor creates controls
 * for the first count slots, colours them and fills each picker. The owner then moves values in
 * with LoadData and reads them out with SaveData, one slot at a time. Any change to a time or
 * colour sets IsChangeValue; SaveData and setIsCangeValue clear it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.Collections.Generic;

using Com.Solvaza.Common;
using SetUpData = Com.Solvaza.Common.SokuhoSetUp;

namespace Com.Solvaza.SokuhoSetUp{
	public class setupTrainingTimePanel : Panel {
		private bool _IsChangeValue;
		public bool IsChangeValue { set { _IsChangeValue = value; } get { return _IsChangeValue; } }
		public void setIsCangeValue(bool value) { IsChangeValue = value; }

		/// <summary>
		/// Capacity of the control arrays; slots at or above count stay null.
		/// </summary>
		private const int MAXCOUNT = 6;
		Rectangle TitleLocation = new Rectangle(9, 10, 60, 20);
		/// <summary>
		/// Positions of column 0; column i is shifted 163 pixels left, so the time box is at x 601
		/// for i = 1 and at x 112 for i = 4.
		/// </summary>
		Point NodeLabelLocation=new Point(735, 9);
		Size panelPreferredSize = new Size(888, 38);
		Point NodeValueNorigin = new Point(764, 9);
		Point NodeColorComboNorigin = new Point(817, 9);
		Size NodeValueNsize = new Size(47, 22);
		Size NodeComboNsize = new Size(60, 22);
		private NumericUpDown[] time=new NumericUpDown[MAXCOUNT];
		private ComboBox[] cBox = new ComboBox[MAXCOUNT];
		private string _tilte;
		private int _count;
		public setupTrainingTimePanel(string title ,int count) {
			_tilte = title;
			_count = count;

			createComponents();
			setInitValue();
			setItemValue();
			IsChangeValue = false;
		}
		public void LoadData(List<SetUpData.StTimeColorList> tempList) {
			// The loop runs to the list's Count. Count must not exceed this panel's count, or
			// the loop reaches a control that was never created.
			for (int i = 0; i < tempList.Count; ++i) {
				// HalonTime must lie within 0 to 999 and ColorID within 0 to 3, or the setter
				// throws ArgumentOutOfRangeException.
				time[i].Value = tempList[i].HalonTime;
				cBox[i].SelectedIndex = tempList[i].ColorID;
			}
		}
		/// <summary>
		/// Reading any single slot clears the flag for the whole panel. ColorID is the combo index:
		/// 0 is white (no colour) and 1 to 3 are the CMN horse colours, in setItemValue order.
		/// </summary>
		public SetUpData.StTimeColorList SaveData(int idx) {
			SetUpData.StTimeColorList ret = new SetUpData.StTimeColorList();
			ret.HalonTime = time[idx].Value;
			ret.ColorID = cBox[idx].SelectedIndex;
			IsChangeValue = false;
			return ret;
		}
		protected override void OnPaint(PaintEventArgs graphics) {
			base.OnPaint(graphics);
			Graphics grfx = graphics.Graphics;
			grfx.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;

			Pen DarkPen = new Pen(Color.FromArgb(143, 143, 143));
			Pen LightPen = new Pen(Color.FromArgb(255, 255, 255));
			grfx.DrawLine(DarkPen, 0, 0, this.Width-1, 0);
			grfx.DrawLine(DarkPen, 0, 0, 0, this.Height);
			grfx.DrawLine(DarkPen, this.Width - 2, 0, this.Width - 2, this.Height - 2);
			grfx.DrawLine(DarkPen, 2, this.Height-2, this.Width - 1, this.Height-2);

			grfx.DrawLine(LightPen, 1, 1, this.Width-3, 1);
			grfx.DrawLine(LightPen, 1, 1, 1,  this.Height);
			grfx.DrawLine(LightPen, this.Width-1, 0, this.Width - 1, this.Height-1);
			grfx.DrawLine(LightPen, 1, this.Height-1, this.Width, this.Height-1);

			grfx.FillRectangle(new SolidBrush(DarkPen.Color), TitleLocation);

			SizeF totalsize = grfx.MeasureString(_tilte, ClassConst.FontMSP9);
			// Centres the title in TitleLocation: half the spare width of the 60-pixel box, plus
			// the box's left edge at 9.
			grfx.DrawString(_tilte, ClassConst.FontMSP9, new SolidBrush(Color.White), (TitleLocation.Width - totalsize.Width) / 2 +9.0F, 11.0F);

			for(int i=0;i<MAXCOUNT;++i){
				//左右反転に伴い左右反転
				if (_count <= i) break;
				string frlongname;
				// With fewer than five slots the columns read 1F to 4F. Otherwise the first column
				// is 1F and the rest skip 2, giving 1F, 3F, 4F, 5F and 6F. The sixth slot (i = 5)
				// gets no label.
				if (_count < 5) {
					frlongname = (i + 1).ToString();
				} else {
					if (i == 0) {
						frlongname = (i + 1).ToString();
					} else {
						frlongname = (i + 2).ToString();
					}
				}
				if (i<5)grfx.DrawString(frlongname + "F：", ClassConst.FontMSP9, ClassConst.BlackBrush, NodeLabelLocation.X-i*163, NodeLabelLocation.Y);
			}

			DarkPen.Dispose();
			LightPen.Dispose();
		}

		#region a131-2.jpg-あとは各パーツの作成
		/// <summary>
		/// あとは各パーツの作成
		/// </summary>
		private void createComponents() {
			Size = panelPreferredSize;

			for (int i = 0; i < MAXCOUNT; ++i) {
				if (_count <= i) break;
				time[i] = new NumericUpDown();
				time[i].TextAlign = HorizontalAlignment.Right;
				time[i].Location=new Point(NodeValueNorigin.X-i*163, NodeValueNorigin.Y);
				time[i].Size=NodeValueNsize;
				time[i].DecimalPlaces=1;
				// decimal(1,0,0,false,1) is 1 with scale 1, a step of 0.1, matching DecimalPlaces
				// of 1.
				time[i].Increment=new decimal(1, 0, 0, false, 1);
				// Tab order runs time then colour within each column, starting at the rightmost
				// column.
				time[i].TabIndex=i*2+1;

				time[i].Maximum = new decimal(999);
				time[i].ValueChanged+=new EventHandler(okButton_ValueChanged);

				cBox[i] = new ComboBox();
				cBox[i].DrawMode = DrawMode.OwnerDrawFixed;
				cBox[i].DropDownStyle = ComboBoxStyle.DropDownList;
				cBox[i].FormattingEnabled = true;
				cBox[i].ItemHeight = 14;
				cBox[i].Location = new Point(NodeColorComboNorigin.X-i*163, NodeColorComboNorigin.Y);
				cBox[i].Size=NodeComboNsize;
				cBox[i].TabIndex=i*2+2;
				cBox[i].DrawItem+=new DrawItemEventHandler(ptTraningTimePanel_DrawItem);
				cBox[i].SelectedIndexChanged+=new EventHandler(okButton_SelectedIndexChanged);
				// At i = 5 the offset formula gives x = 764 - 815 = -51, so the sixth pair is
				// moved to x = 1 and hidden. It still holds a value for LoadData and SaveData.
				if (i == 5) {
					time[i].Visible = false; //時間はいらないよ
					cBox[i].Visible = false; //コンボボックスもいらないよ
					time[i].Location = new Point(1, NodeValueNorigin.Y);
					cBox[i].Location = new Point(1, NodeColorComboNorigin.Y);
				}
			}
			Controls.AddRange(time);
			Controls.AddRange(cBox);
		}

		#endregion

		#region a131-1.jpg-初期値の設定
		/// <summary>
		/// 初期値の設定
		/// </summary>
		private void setInitValue() {
			for (int i = 0; i < _count; ++i) {
				time[i].ForeColor = ClassConst.BlackBrush.Color;
				time[i].BackColor = Color.White;
				cBox[i].ForeColor = ClassConst.BlackBrush.Color;
				cBox[i].BackColor = Color.White;
			}
		}
		#endregion

		#region a226.jpg-コンボにアイテムを入れていく場所
		/// <summary>
		/// コンボにアイテムを入れていく場所
		/// </summary>
		private void setItemValue() {
			// The item order fixes the meaning of the ColorID stored in the settings.
			for (int i = 0; i < _count; ++i) {
				cBox[i].Items.Add((Object)Color.White);
				cBox[i].Items.Add((Object)CMN.HorseNo1Color);
				cBox[i].Items.Add((Object)CMN.HorseNo2Color);
				cBox[i].Items.Add((Object)CMN.HorseNo3Color);
			}
			
		}
		#endregion

		#region a34.jpg-コンボの中身を作っていく場所
		/// <summary>
		/// コンボの中身を作っていく場所
		/// </summary>
		private void ptTraningTimePanel_DrawItem(object sender, DrawItemEventArgs e) {
			// Index -1, drawn when there is no item to show, is skipped.
			if (e.Index == -1) return;
			ComboBox combo = (ComboBox)sender;
			// Each item is drawn into an off-screen bitmap the size of its bounds and copied in
			// one DrawImage call. White gets the text 色なし over its swatch.
			Bitmap bmp = new Bitmap(e.Bounds.Width, e.Bounds.Height);
			Graphics g = Graphics.FromImage(bmp);
			g.FillRectangle(new SolidBrush((Color)combo.Items[e.Index]), new Rectangle(0, 0, 57, 22));
			if ((Color)combo.Items[e.Index] == System.Drawing.Color.White) {
				g.DrawString("色なし", ClassConst.FontMSP9, ClassConst.BlackBrush, 0, -1);
			}
			e.Graphics.DrawImage(bmp, e.Bounds);
			g.Dispose();
			bmp.Dispose();
		}

		#endregion
		//---------------------以下デフォルトセットメソッド
		private void okButton_ValueChanged(System.Object sender, EventArgs e){
			// Both handlers only set the flag, and they also fire for changes made from code, such
			// as LoadData.
			IsChangeValue = true;
		}
		private void okButton_SelectedIndexChanged(System.Object sender, EventArgs e) {
			IsChangeValue = true;
		}
	}
}
