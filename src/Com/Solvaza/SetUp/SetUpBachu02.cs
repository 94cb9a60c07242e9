/*
 * A settings page control that lets the user turn reporter prediction marks on or off and choose,
 * for each of three region groups, an ordered list of up to eight reporters. On construction the
 * full reporter catalogue in CMN.KisyaList is split into east, west and local lists, and which of
 * them are non-empty decides how many tabs appear and which region starts active. Saved selections
 * are then copied from the shared data object. Clicking a tab changes currentMidashi, and
 * RefreshKisyaListBoxes refills one pair of list boxes for that region. The buttons edit the
 * active region's select list and set IsChangeValue, and SetSetUpBachu02 writes the check state
 * and all three select lists back to data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Com.Solvaza.Common;
using static Com.Solvaza.Common.SetUp;
using Com.Solvaza.SetUp.Properties;

namespace Com.Solvaza.SetUp
{
	public class  SetUpBachu02 : UserControl
	{
		/// <summary>
		/// Set true by any edit on this page and reset to false by the constructor and by
		/// SetSetUpBachu02, so a caller can tell whether there are unsaved changes.
		/// </summary>
		public bool IsChangeValue { get; set; }

		/// <summary>
		/// Copies page state into the shared data object. For each region the data list is cleared
		/// and refilled from the matching select list in order, keeping only entries whose KisyaID
		/// still appears in that region's full list. The loop is bounded by the data list's
		/// Capacity, which List.Clear leaves unchanged, so with a capacity of 8 and ten selected
		/// entries only the first eight are considered.
		/// </summary>
		public void SetSetUpBachu02()
		{
			StKisya stKisya;
			stKisya = new StKisya();


			data.isDisplayKisya = yosoCheck.Checked;


			data.KisyaListEast.Clear();
			for(int i = 0; i < data.KisyaListEast.Capacity; i++)
			{
				// Stops once every selected entry has been visited.
				if(eastkisyaSelectList.Count <= i)	break;
				if(eastkisyaSelectList.Count == 0)	break;

				stKisya = eastkisyaSelectList[i];
				for(int j = 0; j < eastkisyaList.Count; j++)
				{
					if(stKisya.KisyaID.Equals(eastkisyaList[j].KisyaID))
					{
						data.KisyaListEast.Add(eastkisyaSelectList[i]);
						break;
					}
				}
			}

			data.KisyaListWest.Clear();
			for(int i = 0; i < data.KisyaListWest.Capacity; i++)
			{
				if(westkisyaSelectList.Count <= i)	break;
				if(westkisyaSelectList.Count == 0)	break;

				stKisya = westkisyaSelectList[i];
				for(int j = 0; j < westkisyaList.Count; j++)
				{
					if(stKisya.KisyaID.Equals(westkisyaList[j].KisyaID))
					{
						data.KisyaListWest.Add(westkisyaSelectList[i]);
						break;
					}
				}
			}

			data.KisyaListLocal.Clear();
			for(int i = 0; i < data.KisyaListLocal.Capacity; i++)
			{
				if(localkisyaSelectList.Count <= i)	break;
				if(localkisyaSelectList.Count == 0)	break;

				stKisya = localkisyaSelectList[i];
				for(int j = 0; j < localkisyaList.Count; j++)
				{
					if(stKisya.KisyaID.Equals(localkisyaList[j].KisyaID))
					{
						data.KisyaListLocal.Add(localkisyaSelectList[i]);
						break;
					}
				}
			}

			// After saving, the page matches data again, so the pending-change flag is cleared.
			this.IsChangeValue = false;
		}

		/// <summary>
		/// Region whose reporters the shared pair of list boxes shows and whose tab is highlighted;
		/// the code compares it only through switch statements.
		/// </summary>
		private enum midashiState
		{
			East = 1,
			West = 2,
			Local = 3,
			None = -1
		}

		private IContainer components = null;

		private CheckBox yosoCheck;

		private ListBox eastkisyaListBox;

		private ListBox eastkisyaSelectListBox;

		private Button addButton;

		private Button dellButton;

		private Button upButton;

		private Button downButton;

		/// <summary>
		/// Hit area of the link text drawn at linkTextPoint; mouse move and click test it with
		/// inclusive edges.
		/// </summary>
		private Rectangle linkRect = new Rectangle(228, 120, 168, 13);

		/// <summary>
		/// Panel frame below the tabs. Its top edge at Y 134 is the bottom row of each tab's outer
		/// rectangle, and DrawTabs redraws that line after the tabs.
		/// </summary>
		private Rectangle frameOuterRect = new Rectangle(0, 134, 398, 157);

		private Rectangle frameInnerRect = new Rectangle(1, 135, 396, 155);

		/// <summary>
		/// Each tab is three nested rectangles: a dark outer border, a light inner border and a
		/// filled face used for hit testing. Tabs start 75 pixels apart, at X 5, 80 and 155.
		/// </summary>
		private Rectangle tab1OuterRect = new Rectangle(5, 117, 70, 17);

		private Rectangle tab1InnerRect = new Rectangle(6, 118, 68, 17);

		private Rectangle tab1Rect = new Rectangle(7, 119, 67, 16);

		private Rectangle tab2OuterRect = new Rectangle(80, 117, 70, 17);

		private Rectangle tab2InnerRect = new Rectangle(81, 118, 68, 17);

		private Rectangle tab2Rect = new Rectangle(82, 119, 67, 16);

		private Rectangle tab3OuterRect = new Rectangle(155, 117, 70, 17);

		private Rectangle tab3InnerRect = new Rectangle(156, 118, 68, 17);

		private Rectangle tab3Rect = new Rectangle(157, 119, 67, 16);

		private Point descLine1Point = new Point(3, 3);

		private Point descLine2Point = new Point(3, 20);

		private Point step1Point = new Point(0, 40);

		private Point step2Point = new Point(0, 90);

		private Point tab1TextPoint = new Point(25, 118);

		private Point tab2TextPoint = new Point(100, 118);

		private Point tab3TextPoint = new Point(175, 118);

		private Point kisyaListLabelPoint = new Point(5, 145);

		private Point selectListLabelPoint = new Point(220, 145);

		private Point arrowPoint = new Point(229, 123);

		private Point linkTextPoint = new Point(236, 118);

		/// <summary>
		/// Applied to both list boxes by SetFonts.
		/// </summary>
		private Size listBoxSize = new Size(135, 118);

		/// <summary>
		/// Replaces the designer item height of 15 when SetFonts runs.
		/// </summary>
		private static int listItemHeight = 14;

		/// <summary>
		/// Most reporters one region may show; addButton_Click refuses an add when the right box
		/// already holds this many.
		/// </summary>
		private static int maxSelectCount = 8;

		/// <summary>
		/// Active region. LoadKisyaList sets it first, and after that only tab clicks change it.
		/// </summary>
		private SetUpBachu02.midashiState currentMidashi;

		/// <summary>
		/// Records which regions have reporters, as set by LoadKisyaList: 1 all three, 2 east only,
		/// 3 west only, 4 local only, 5 east and west, 6 east and local, 7 west and local. It stays
		/// 0 when no region has any. DrawTabs and Control_MouseClick use it to know how many tabs
		/// exist and which region each tab slot stands for.
		/// </summary>
		private int tabPattern;

		/// <summary>
		/// Captions for up to three tab slots, filled left to right with only the regions present,
		/// so a slot's caption depends on tabPattern rather than on a fixed region.
		/// </summary>
		private string[] tabNames = new string[3];

		/// <summary>
		/// Full reporter list for a region, filled once by LoadKisyaList. The matching select list
		/// holds the chosen reporters in display order and is created with capacity 8, the same as
		/// maxSelectCount.
		/// </summary>
		public List<StKisya> eastkisyaList;

		public List<StKisya> eastkisyaSelectList;

		public List<StKisya> westkisyaList;

		public List<StKisya> westkisyaSelectList;

		public List<StKisya> localkisyaList;

		public List<StKisya> localkisyaSelectList;

		/// <summary>
		/// Order matters here. The lists must exist before SetFonts runs LoadKisyaList, which sets
		/// tabPattern and currentMidashi. LoadSettings needs those values, because the
		/// RefreshKisyaListBoxes call at its end picks the lists to show from currentMidashi.
		/// </summary>
		public 	SetUpBachu02()
		{
			this.eastkisyaList = new List<StKisya>();
			this.eastkisyaSelectList = new List<StKisya>(8);
			this.westkisyaList = new List<StKisya>();
			this.westkisyaSelectList = new List<StKisya>(8);
			this.localkisyaList = new List<StKisya>();
			this.localkisyaSelectList = new List<StKisya>(8);

			InitializeComponent();

			SetColors();
			SetFonts();
			LoadSettings();
			// Setting yosoCheck.Checked in LoadSettings can raise CheckedChanged and mark the page
			// changed, so the flag is reset after loading.
			this.IsChangeValue = false;
		}

		/// <summary>
		/// Paints the static parts of the page: the frame, instruction text, list captions, tabs,
		/// and the link line with its arrow. The link is only drawn here; Control_MouseClick opens
		/// it by testing linkRect.
		/// </summary>
		protected override void OnPaint(PaintEventArgs graphics)
		{
			Graphics graphic = graphics.Graphics;
			graphic.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

			Pen blackPen = new Pen(Color.FromArgb(131, 131, 136));
			Pen whitePen = new Pen(Color.FromArgb(218, 219, 220));
			graphic.DrawRectangle(blackPen, this.frameOuterRect);
			graphic.DrawRectangle(whitePen, this.frameInnerRect);
			graphic.DrawString("馬柱には、予想記者の印を各競馬場ごとにそれぞれ8名まで自由に選", ClassConst.FontMSP9, ClassConst.BlackBrush, descLine1Point);
			graphic.DrawString("んで表示させることができます。", ClassConst.FontMSP9, ClassConst.BlackBrush, descLine2Point);
			graphic.DrawString("1.まず馬柱に予想記者の印を表示する/表示しないを選択してください。", ClassConst.FontMSP9, ClassConst.LinkTextBrush, step1Point);
			graphic.DrawString("2.次に競馬場ごとに表示する記者を選択してください。", ClassConst.FontMSP9, ClassConst.LinkTextBrush, step2Point);
			graphic.DrawString("予想記者一覧", ClassConst.FontMSP9, ClassConst.BlackBrush, kisyaListLabelPoint);
			graphic.DrawString("馬柱に表示される予想記者", ClassConst.FontMSP9, ClassConst.BlackBrush, selectListLabelPoint);
			
			this.DrawTabs(graphic);
			graphic.DrawImage(Resources.arrow_blue, arrowPoint);
			graphic.DrawString("予想記者の的中情報はこちら", ClassConst.FontMSP9, ClassConst.LinkTextBrush, linkTextPoint);

			blackPen.Dispose();
			whitePen.Dispose();
		}



		/// <summary>
		/// Draws one, two or three tabs depending on tabPattern, then highlights the active one.
		/// Slot 1 is always drawn, slot 2 for every pattern except the single-region ones 2, 3 and
		/// 4, and slot 3 only for pattern 1. Captions are drawn for all three slots.
		/// </summary>
		private void DrawTabs(Graphics graphics)
		{
			Pen blackPen = new Pen(Color.FromArgb(131, 131, 136));
			Pen whitePen = new Pen(Color.FromArgb(218, 219, 220));
			graphics.DrawRectangle(blackPen, this.tab1OuterRect);
			graphics.DrawRectangle(whitePen, this.tab1InnerRect);
			graphics.FillRectangle(ClassConst.SetUpYosoBrush, this.tab1Rect);
			if (this.tabPattern != 2 && this.tabPattern != 3 && this.tabPattern != 4)
			{
				graphics.DrawRectangle(blackPen, this.tab2OuterRect);
				graphics.DrawRectangle(whitePen, this.tab2InnerRect);
				graphics.FillRectangle(ClassConst.SetUpYosoBrush, this.tab2Rect);
			}
			if (this.tabPattern == 1)
			{
				graphics.DrawRectangle(blackPen, this.tab3OuterRect);
				graphics.DrawRectangle(whitePen, this.tab3InnerRect);
				graphics.FillRectangle(ClassConst.SetUpYosoBrush, this.tab3Rect);
			}

			graphics.DrawString(this.tabNames[0], ClassConst.FontMSP9, ClassConst.BlackBrush, tab1TextPoint);
			graphics.DrawString(this.tabNames[1], ClassConst.FontMSP9, ClassConst.BlackBrush, tab2TextPoint);
			graphics.DrawString(this.tabNames[2], ClassConst.FontMSP9, ClassConst.BlackBrush, tab3TextPoint);

			// Tab faces fill down to row 134 and cover the frame's top edge, so that edge is drawn
			// again here.
			graphics.DrawLine(blackPen, this.frameOuterRect.X, this.frameOuterRect.Y, this.frameOuterRect.Width + this.frameOuterRect.X, this.frameOuterRect.Y);
			// The highlight goes to the slot holding the active region. For example, with pattern
			// 6 (east and local) Local sits in slot 2, and with pattern 7 West sits in slot 1. Any
			// other pairing draws no highlight.
			switch (this.currentMidashi)
			{
				case SetUpBachu02.midashiState.East:
					switch (this.tabPattern)
					{
						case 1:
						case 2:
						case 5:
						case 6:
							graphics.FillRectangle(ClassConst.SetUpMidashiBrush, this.tab1Rect);
							graphics.DrawString(this.tabNames[0], ClassConst.FontMSP9, ClassConst.WhiteBrush, tab1TextPoint);
							break;
					}
					break;
				case SetUpBachu02.midashiState.West:
					switch (this.tabPattern)
					{
						case 1:
						case 5:
							graphics.FillRectangle(ClassConst.SetUpMidashiBrush, this.tab2Rect);
							graphics.DrawString(this.tabNames[1], ClassConst.FontMSP9, ClassConst.WhiteBrush, tab2TextPoint);
							break;
						case 3:
						case 7:
							graphics.FillRectangle(ClassConst.SetUpMidashiBrush, this.tab1Rect);
							graphics.DrawString(this.tabNames[0], ClassConst.FontMSP9, ClassConst.WhiteBrush, tab1TextPoint);
							break;
					}
					break;
				case SetUpBachu02.midashiState.Local:
					switch (this.tabPattern)
					{
						case 1:
							graphics.FillRectangle(ClassConst.SetUpMidashiBrush, this.tab3Rect);
							graphics.DrawString(this.tabNames[2], ClassConst.FontMSP9, ClassConst.WhiteBrush, tab3TextPoint);
							break;
						case 4:
							graphics.FillRectangle(ClassConst.SetUpMidashiBrush, this.tab1Rect);
							graphics.DrawString(this.tabNames[0], ClassConst.FontMSP9, ClassConst.WhiteBrush, tab1TextPoint);
							break;
						case 6:
						case 7:
							graphics.FillRectangle(ClassConst.SetUpMidashiBrush, this.tab2Rect);
							graphics.DrawString(this.tabNames[1], ClassConst.FontMSP9, ClassConst.WhiteBrush, tab2TextPoint);
							break;
					}
					break;
			}
			blackPen.Dispose();
			whitePen.Dispose();
		}

		private void SetColors()
		{
			this.BackColor = ClassConst.BaseBrush.Color;
			this.eastkisyaListBox.ForeColor = ClassConst.BlackBrush.Color;
			this.eastkisyaSelectListBox.ForeColor = ClassConst.BlackBrush.Color;
			this.eastkisyaListBox.BackColor = Color.White;
			this.eastkisyaSelectListBox.BackColor = Color.White;
			this.addButton.ForeColor = ClassConst.BlackBrush.Color;
			this.dellButton.ForeColor = ClassConst.BlackBrush.Color;
			this.upButton.ForeColor = ClassConst.BlackBrush.Color;
			this.downButton.ForeColor = ClassConst.BlackBrush.Color;
		}

		/// <summary>
		/// Besides styling the list boxes, this is where the reporter catalogue is loaded, through
		/// LoadKisyaList.
		/// </summary>
		private void SetFonts()
		{
			this.eastkisyaListBox.Font = ClassConst.FontMSP9;
			this.eastkisyaSelectListBox.Font = ClassConst.FontMSP9;
			this.eastkisyaListBox.ItemHeight = listItemHeight;
			this.eastkisyaSelectListBox.ItemHeight = listItemHeight;
			this.eastkisyaListBox.Size = listBoxSize;
			this.eastkisyaSelectListBox.Size = listBoxSize;
			this.LoadKisyaList();
		}

		/// <summary>
		/// Reads saved settings from data: the check state and each region's selection, skipping
		/// entries whose Name is null. That filter matters because RefreshKisyaListBoxes calls
		/// Name.Equals on every selected entry. Entries are appended to the select lists, which the
		/// constructor creates empty.
		/// </summary>
		private void LoadSettings()
		{
			this.yosoCheck.Checked = false;
			if (data.isDisplayKisya)
			{
				this.yosoCheck.Checked = true;
			}
			this.eastkisyaSelectListBox.Items.Clear();
			for (int i = 0; i < data.KisyaListEast.Count; i++)
			{
				if (data.KisyaListEast[i].Name != null)
				{
					this.eastkisyaSelectList.Add(data.KisyaListEast[i]);
				}
			}
			for (int i = 0; i < data.KisyaListWest.Count; i++)
			{
				if (data.KisyaListWest[i].Name != null)
				{
					this.westkisyaSelectList.Add(data.KisyaListWest[i]);
				}
			}
			for (int i = 0; i < data.KisyaListLocal.Count; i++)
			{
				if (data.KisyaListLocal[i].Name != null)
				{
					this.localkisyaSelectList.Add(data.KisyaListLocal[i]);
				}
			}
			this.RefreshKisyaListBoxes();
		}

		/// <summary>
		/// Splits CMN.KisyaList by KisyaGroup into the three full lists, ignoring any other group
		/// value. It then sets tabPattern, the starting region and the tab captions from which
		/// lists are non-empty. Captions come from CMN.GmemKaisaiJyoName indices 0, 1 and 2 for
		/// east, west and local, packed into the first free slots. For example, with only west and
		/// local present, pattern 7 puts index 1 in slot 1 and index 2 in slot 2, and the page
		/// starts on West.
		/// </summary>
		private void LoadKisyaList()
		{
			StKisya kisya;
			kisya = new StKisya();
			for (int i = 0; i < CMN.KisyaList.Count; i++)
			{
				kisya.KisyaID = CMN.KisyaList[i].KisyaID;
				kisya.Name = CMN.KisyaList[i].Name;
				switch (CMN.KisyaList[i].KisyaGroup)
				{
					case ClassConst.KisyaGroupType.East:
						this.eastkisyaList.Add(kisya);
						break;
					case ClassConst.KisyaGroupType.West:
						this.westkisyaList.Add(kisya);
						break;
					case ClassConst.KisyaGroupType.Local:
						this.localkisyaList.Add(kisya);
						break;
				}
			}
			if (this.eastkisyaList.Count != 0 && this.westkisyaList.Count != 0 && this.localkisyaList.Count != 0)
			{
				this.tabPattern = 1;
				this.currentMidashi = SetUpBachu02.midashiState.East;
				this.tabNames[0] = CMN.GmemKaisaiJyoName[0];
				this.tabNames[1] = CMN.GmemKaisaiJyoName[1];
				this.tabNames[2] = CMN.GmemKaisaiJyoName[2];
				return;
			}
			if (this.eastkisyaList.Count != 0 && this.westkisyaList.Count == 0 && this.localkisyaList.Count == 0)
			{
				this.tabPattern = 2;
				this.currentMidashi = SetUpBachu02.midashiState.East;
				this.tabNames[0] = CMN.GmemKaisaiJyoName[0];
				return;
			}
			if (this.eastkisyaList.Count == 0 && this.westkisyaList.Count != 0 && this.localkisyaList.Count == 0)
			{
				this.tabPattern = 3;
				this.currentMidashi = SetUpBachu02.midashiState.West;
				this.tabNames[0] = CMN.GmemKaisaiJyoName[1];
				return;
			}
			if (this.eastkisyaList.Count == 0 && this.westkisyaList.Count == 0 && this.localkisyaList.Count != 0)
			{
				this.tabPattern = 4;
				this.currentMidashi = SetUpBachu02.midashiState.Local;
				this.tabNames[0] = CMN.GmemKaisaiJyoName[2];
				return;
			}
			if (this.eastkisyaList.Count != 0 && this.westkisyaList.Count != 0 && this.localkisyaList.Count == 0)
			{
				this.tabPattern = 5;
				this.currentMidashi = SetUpBachu02.midashiState.East;
				this.tabNames[0] = CMN.GmemKaisaiJyoName[0];
				this.tabNames[1] = CMN.GmemKaisaiJyoName[1];
				return;
			}
			if (this.eastkisyaList.Count != 0 && this.westkisyaList.Count == 0 && this.localkisyaList.Count != 0)
			{
				this.tabPattern = 6;
				this.currentMidashi = SetUpBachu02.midashiState.East;
				this.tabNames[0] = CMN.GmemKaisaiJyoName[0];
				this.tabNames[1] = CMN.GmemKaisaiJyoName[2];
				return;
			}
			// When every list is empty no case matches, so tabPattern stays 0 and no caption is
			// assigned.
			if (this.eastkisyaList.Count == 0 && this.westkisyaList.Count != 0 && this.localkisyaList.Count != 0)
			{
				this.tabPattern = 7;
				this.currentMidashi = SetUpBachu02.midashiState.West;
				this.tabNames[0] = CMN.GmemKaisaiJyoName[1];
				this.tabNames[1] = CMN.GmemKaisaiJyoName[2];
			}
		}

		/// <summary>
		/// Any change of the check box, including the one made while loading, flags the page as
		/// changed.
		/// </summary>
		private void yosoCheck_CheckedChanged(object sender, EventArgs eventArgs)
		{
			this.IsChangeValue = true;
		}

		private void SetChanged()
		{
			this.IsChangeValue = true;
		}

		/// <summary>
		/// Shows the hand cursor while the pointer is inside linkRect, edges included, and the
		/// default cursor anywhere else on the page surface.
		/// </summary>
		private void Control_MouseMove(object info, MouseEventArgs e)
		{
			if (e.Location.X >= this.linkRect.X)
			{
				if (e.Location.Y >= this.linkRect.Y)
				{
					if (e.Location.X <= this.linkRect.X + this.linkRect.Width)
					{
						if (e.Location.Y <= this.linkRect.Y + this.linkRect.Height)
						{
							Cursor.Current = CMN.curHand;
	 						return;
						}
					}
				}
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Handles clicks on the page surface. A click in linkRect opens
		/// ClassConst.TEKICHU_LINK_URL with Process.Start. A click in a tab face selects that
		/// slot's region under the current tabPattern and reloads the list boxes; tab tests exclude
		/// the right and bottom edges. Any exception in the handler is caught and dropped, so a
		/// failing Process.Start leaves the page as it was.
		/// </summary>
		private void Control_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Location.X >= this.linkRect.X)
				{
					if (e.Location.Y >= this.linkRect.Y)
					{
						if (e.Location.X <= this.linkRect.X + this.linkRect.Width)
						{
							if (e.Location.Y <= this.linkRect.Y + this.linkRect.Height)
							{
								Process.Start(ClassConst.TEKICHU_LINK_URL);
							}
						}
					}
				}
				// Kept so the tabs are repainted only when the active region actually changes.
				SetUpBachu02.midashiState midashiState = this.currentMidashi;
				if (e.Location.X >= this.tab1Rect.X)
				{
					if (e.Location.Y >= this.tab1Rect.Y)
					{
						if (e.Location.X < this.tab1Rect.X + this.tab1Rect.Width)
						{
							if (e.Location.Y < this.tab1Rect.Y + this.tab1Rect.Height)
							{
								// Slot 1 always holds the first region present in the pattern, for
								// example West for pattern 3 or 7.
								switch (this.tabPattern)
								{
									case 1:
									this.currentMidashi = SetUpBachu02.midashiState.East;
									break;
									case 2:
									this.currentMidashi = SetUpBachu02.midashiState.East;
									break;
									case 3:
									this.currentMidashi = SetUpBachu02.midashiState.West;
									break;
									case 4:
									this.currentMidashi = SetUpBachu02.midashiState.Local;
									break;
									case 5:
									this.currentMidashi = SetUpBachu02.midashiState.East;
									break;
									case 6:
									this.currentMidashi = SetUpBachu02.midashiState.East;
									break;
									case 7:
									this.currentMidashi = SetUpBachu02.midashiState.West;
									break;
								}
								this.RefreshKisyaListBoxes();
							}
						}
					}
				}
				if (e.Location.X >= this.tab2Rect.X)
				{
					if (e.Location.Y >= this.tab2Rect.Y)
					{
						if (e.Location.X < this.tab2Rect.X + this.tab2Rect.Width)
						{
							if (e.Location.Y < this.tab2Rect.Y + this.tab2Rect.Height)
							{
								// Slot 2 exists only in patterns 1, 5, 6 and 7; in other patterns
								// a click there changes nothing.
								switch (this.tabPattern)
								{
									case 1:
									this.currentMidashi = SetUpBachu02.midashiState.West;
									this.RefreshKisyaListBoxes();
									break;
									case 5:
									this.currentMidashi = SetUpBachu02.midashiState.West;
									this.RefreshKisyaListBoxes();
									break;
									case 6:
									this.currentMidashi = SetUpBachu02.midashiState.Local;
									this.RefreshKisyaListBoxes();
									break;
									case 7:
									this.currentMidashi = SetUpBachu02.midashiState.Local;
									this.RefreshKisyaListBoxes();
									break;
								}
							}
						}
					}
				}
				if (e.Location.X >= this.tab3Rect.X)
				{
					if (e.Location.Y >= this.tab3Rect.Y)
					{
						if (e.Location.X < this.tab3Rect.X + this.tab3Rect.Width)
						{
							if (e.Location.Y < this.tab3Rect.Y + this.tab3Rect.Height)
							{
								// Slot 3 exists only when all three regions have reporters.
								int num = this.tabPattern;
								if (num == 1)
								{
									this.currentMidashi = SetUpBachu02.midashiState.Local;
									this.RefreshKisyaListBoxes();
								}
							}
						}
					}
				}
				// Invalidating the three tab faces is enough to move the highlight, because the
				// list boxes were already refilled.
				if (this.currentMidashi != midashiState)
				{
					base.Invalidate(this.tab3Rect);
					base.Invalidate(this.tab1Rect);
					base.Invalidate(this.tab2Rect);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Refills the shared pair of list boxes for currentMidashi. The left box gets the region's
		/// full list and the right box its select list in order. Each selected reporter is then
		/// removed from the left box by matching both KisyaID and Name, first match only, so a
		/// reporter appears on one side only. If currentMidashi matches no region, both boxes end
		/// up empty.
		/// </summary>
		private void RefreshKisyaListBoxes()
		{
			StKisya stKisya;
			stKisya = new StKisya();
			StKisya kisya;
			kisya = new StKisya();
			List<StKisya> list = new List<StKisya>();
			List<StKisya> list2 = new List<StKisya>();
			SetUpBachu02.midashiState midashiState = this.currentMidashi;
			switch (midashiState)
			{
				case SetUpBachu02.midashiState.East:
					list = this.eastkisyaList;
					list2 = this.eastkisyaSelectList;
					break;
				case SetUpBachu02.midashiState.West:
					list = this.westkisyaList;
					list2 = this.westkisyaSelectList;
					break;
				case SetUpBachu02.midashiState.Local:
					list = this.localkisyaList;
					list2 = this.localkisyaSelectList;
					break;
			}
			this.eastkisyaListBox.Items.Clear();
			this.eastkisyaSelectListBox.Items.Clear();
			for (int i = 0; i < list.Count; i++)
			{
				this.eastkisyaListBox.Items.Add(list[i]);
			}
			for (int i = 0; i < list2.Count; i++)
			{
				stKisya = list2[i];
				this.eastkisyaSelectListBox.Items.Add(stKisya);
				for (int j = 0; j < this.eastkisyaListBox.Items.Count; j++)
				{
					kisya = (StKisya)this.eastkisyaListBox.Items[j];
					// Name is dereferenced here, so every selected entry needs a non-null Name;
					// LoadSettings filters loaded entries for this.
					if (stKisya.KisyaID.Equals(kisya.KisyaID) && stKisya.Name.Equals(kisya.Name))
					{
						this.eastkisyaListBox.Items.RemoveAt(j);
						j--;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Owner-draw handler shared by both list boxes. It fills the row white, or with
		/// CMN.selectedColor for the selected row, then draws the item's ToString text in black. An
		/// index of -1, which occurs for an empty box, is ignored.
		/// </summary>
		private void KisyaListBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			Graphics graphics = e.Graphics;
			if (e.Index == -1)
			{
				return;
			}
			((ListBox)sender).SuspendLayout();
			if ((e.State & DrawItemState.Selected) != DrawItemState.Selected)
			{
				graphics.FillRectangle(ClassConst.WhiteBrush, e.Bounds);
			}
			else
			{
				graphics.FillRectangle(new SolidBrush(CMN.selectedColor), e.Bounds);
			}
			string text = ((ListBox)sender).Items[e.Index].ToString();
			graphics.DrawString(text, e.Font, ClassConst.BlackBrush, e.Bounds);
			((ListBox)sender).ResumeLayout();
		}
		
		/// <summary>
		/// Moves the reporter selected in the left box to the end of the right box and of the
		/// active region's select list. With no selection nothing happens, and when the right box
		/// already holds maxSelectCount entries a message is shown instead. The same index is
		/// reselected afterwards, so with A B C D and B selected, one click adds B and leaves C
		/// selected for the next click.
		/// </summary>
		private void addButton_Click(object sender, EventArgs eventArgs)
		{
			List<StKisya> list = new List<StKisya>();
			if (this.eastkisyaListBox.SelectedItems.Count == 0)
			{
				return;
			}
			if (this.eastkisyaSelectListBox.Items.Count == SetUpBachu02.maxSelectCount)
			{
				Com.Solvaza.Common.CommonDialog.MSG_Default("表示できる予想記者は８人までです。");
				return;
			}
			switch (this.currentMidashi)
			{
				case SetUpBachu02.midashiState.East:
					list = this.eastkisyaSelectList;
					break;
				case SetUpBachu02.midashiState.West:
					list = this.westkisyaSelectList;
					break;
				case SetUpBachu02.midashiState.Local:
					list = this.localkisyaSelectList;
					break;
			}
			int selectedIndex = this.eastkisyaListBox.SelectedIndex;
			StKisya kisya = (StKisya)this.eastkisyaListBox.SelectedItem;
			this.eastkisyaListBox.Items.RemoveAt(this.eastkisyaListBox.SelectedIndex);
			this.eastkisyaSelectListBox.Items.Add(kisya);
			list.Add(kisya);
			if (this.eastkisyaListBox.Items.Count > selectedIndex)
			{
				this.eastkisyaListBox.SelectedIndex = selectedIndex;
			}
			this.SetChanged();
		}

		/// <summary>
		/// Removes the selected reporter from the active select list, then rebuilds both boxes with
		/// RefreshKisyaListBoxes. That returns the reporter to the left box at its place in the
		/// full list, not at the end. The old index is reselected only if it is still in range, so
		/// removing the last row leaves nothing selected.
		/// </summary>
		private void dellButton_Click(object sender, EventArgs eventArgs)
		{
			List<StKisya> list = new List<StKisya>();
			if (this.eastkisyaSelectListBox.SelectedItems.Count == 0)
			{
				return;
			}
			switch (this.currentMidashi)
			{
				case SetUpBachu02.midashiState.East:
					list = this.eastkisyaSelectList;
					break;
				case SetUpBachu02.midashiState.West:
					list = this.westkisyaSelectList;
					break;
				case SetUpBachu02.midashiState.Local:
					list = this.localkisyaSelectList;
					break;
			}
			int selectedIndex = this.eastkisyaSelectListBox.SelectedIndex;
			StKisya kisya = (StKisya)this.eastkisyaSelectListBox.SelectedItem;
			// List.Remove drops the first entry equal to the selected item.
			list.Remove(kisya);
			this.RefreshKisyaListBoxes();
			if (this.eastkisyaSelectListBox.Items.Count > selectedIndex)
			{
				this.eastkisyaSelectListBox.SelectedIndex = selectedIndex;
			}
			this.SetChanged();
		}

		/// <summary>
		/// Swaps the selected row with the row above it in the right box and moves the selection
		/// along, then rebuilds the active select list from the box so both share one order. Row 0
		/// or no selection does nothing. For example, selecting row 3 of A B C D gives A B D C with
		/// row 2 selected.
		/// </summary>
		private void upButton_Click(object sender, EventArgs eventArgs)
		{
			List<StKisya> list = new List<StKisya>();
			if (this.eastkisyaSelectListBox.SelectedItems.Count == 0)
			{
				return;
			}
			if (this.eastkisyaSelectListBox.SelectedIndex == 0)
			{
				return;
			}
			SetUpBachu02.midashiState midashiState = this.currentMidashi;
			switch (midashiState)
			{
				case SetUpBachu02.midashiState.East:
					list = this.eastkisyaSelectList;
					break;
				case SetUpBachu02.midashiState.West:
					list = this.westkisyaSelectList;
					break;
				case SetUpBachu02.midashiState.Local:
					list = this.localkisyaSelectList;
					break;
			}
			int selectedIndex = this.eastkisyaSelectListBox.SelectedIndex;
			StKisya kisya = (StKisya)this.eastkisyaSelectListBox.SelectedItem;
			this.eastkisyaSelectListBox.Items[selectedIndex] = this.eastkisyaSelectListBox.Items[selectedIndex - 1];
			this.eastkisyaSelectListBox.Items[selectedIndex - 1] = kisya;
			this.eastkisyaSelectListBox.SelectedIndex = selectedIndex - 1;
			// The select list is cleared and refilled from the box rather than swapped separately,
			// so its order always follows the box.
			list.Clear();
			for (int i = 0; i < this.eastkisyaSelectListBox.Items.Count; i++)
			{
				list.Add((StKisya)this.eastkisyaSelectListBox.Items[i]);
			}
			this.SetChanged();
		}

		/// <summary>
		/// Mirror of upButton_Click: swaps with the row below and does nothing for the last row.
		/// Selecting row 0 of A B C gives B A C with row 1 selected.
		/// </summary>
		private void downButton_Click(object sender, EventArgs eventArgs)
		{
			List<StKisya> list = new List<StKisya>();
			if (this.eastkisyaSelectListBox.SelectedItems.Count == 0)
			{
				return;
			}
			if (this.eastkisyaSelectListBox.SelectedIndex == this.eastkisyaSelectListBox.Items.Count - 1)
			{
				return;
			}
			SetUpBachu02.midashiState midashiState = this.currentMidashi;
			switch (midashiState)
			{
				case SetUpBachu02.midashiState.East:
					list = this.eastkisyaSelectList;
					break;
				case SetUpBachu02.midashiState.West:
					list = this.westkisyaSelectList;
					break;
				case SetUpBachu02.midashiState.Local:
					list = this.localkisyaSelectList;
					break;
			}
			int selectedIndex = this.eastkisyaSelectListBox.SelectedIndex;
			StKisya kisya = (StKisya)this.eastkisyaSelectListBox.SelectedItem;
			this.eastkisyaSelectListBox.Items[selectedIndex] = this.eastkisyaSelectListBox.Items[selectedIndex + 1];
			this.eastkisyaSelectListBox.Items[selectedIndex + 1] = kisya;
			this.eastkisyaSelectListBox.SelectedIndex = selectedIndex + 1;
			list.Clear();
			for (int i = 0; i < this.eastkisyaSelectListBox.Items.Count; i++)
			{
				list.Add((StKisya)this.eastkisyaSelectListBox.Items[i]);
			}
			this.SetChanged();
		}

		/// <summary>
		/// Disposes the component container when managed resources are being released, then lets
		/// the base control release the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and places the check box, the two list boxes and the four buttons, and wires
		/// their events plus the page's MouseMove and MouseClick handlers. SetFonts later replaces
		/// the list boxes' font and item height, so those values set here do not last.
		/// </summary>
		private void InitializeComponent()
		{
			this.yosoCheck = new System.Windows.Forms.CheckBox();
			this.eastkisyaListBox = new System.Windows.Forms.ListBox();
			this.eastkisyaSelectListBox = new System.Windows.Forms.ListBox();
			this.addButton = new System.Windows.Forms.Button();
			this.dellButton = new System.Windows.Forms.Button();
			this.upButton = new System.Windows.Forms.Button();
			this.downButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// yosoCheck
			// 
			this.yosoCheck.AutoSize = true;
			this.yosoCheck.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.yosoCheck.Location = new System.Drawing.Point(13, 67);
			this.yosoCheck.Name = "yosoCheck";
			this.yosoCheck.Size = new System.Drawing.Size(124, 17);
			this.yosoCheck.TabIndex = 1;
			this.yosoCheck.Text = "予想印を表示する";
			this.yosoCheck.UseVisualStyleBackColor = true;
			this.yosoCheck.CheckedChanged += new System.EventHandler(this.yosoCheck_CheckedChanged);
			// 
			// eastkisyaListBox
			// 
			this.eastkisyaListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.eastkisyaListBox.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.eastkisyaListBox.FormattingEnabled = true;
			this.eastkisyaListBox.IntegralHeight = false;
			this.eastkisyaListBox.ItemHeight = 15;
			this.eastkisyaListBox.Location = new System.Drawing.Point(9, 165);
			this.eastkisyaListBox.Name = "yosoListBox01";
			this.eastkisyaListBox.ScrollAlwaysVisible = true;
			this.eastkisyaListBox.Size = new System.Drawing.Size(135, 118);
			this.eastkisyaListBox.TabIndex = 2;
			this.eastkisyaListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.KisyaListBox_DrawItem);
			// 
			// eastkisyaSelectListBox
			// 
			this.eastkisyaSelectListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.eastkisyaSelectListBox.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.eastkisyaSelectListBox.FormattingEnabled = true;
			this.eastkisyaSelectListBox.IntegralHeight = false;
			this.eastkisyaSelectListBox.ItemHeight = 15;
			this.eastkisyaSelectListBox.Location = new System.Drawing.Point(222, 165);
			this.eastkisyaSelectListBox.Name = "yosoListBox02";
			this.eastkisyaSelectListBox.ScrollAlwaysVisible = true;
			this.eastkisyaSelectListBox.Size = new System.Drawing.Size(135, 118);
			this.eastkisyaSelectListBox.TabIndex = 5;
			this.eastkisyaSelectListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.KisyaListBox_DrawItem);
			// 
			// addButton
			// 
			this.addButton.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.addButton.Location = new System.Drawing.Point(152, 195);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(62, 19);
			this.addButton.TabIndex = 3;
			this.addButton.Tag = "EAST";
			this.addButton.Text = "追加 →";
			this.addButton.UseVisualStyleBackColor = true;
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// dellButton
			// 
			this.dellButton.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.dellButton.Location = new System.Drawing.Point(152, 234);
			this.dellButton.Name = "dellButton";
			this.dellButton.Size = new System.Drawing.Size(62, 19);
			this.dellButton.TabIndex = 4;
			this.dellButton.Tag = "EAST";
			this.dellButton.Text = "← 削除";
			this.dellButton.UseVisualStyleBackColor = true;
			this.dellButton.Click += new System.EventHandler(this.dellButton_Click);
			// 
			// upButton
			// 
			this.upButton.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.upButton.Location = new System.Drawing.Point(363, 195);
			this.upButton.Name = "upButton";
			this.upButton.Size = new System.Drawing.Size(19, 19);
			this.upButton.TabIndex = 6;
			this.upButton.Tag = "EAST";
			this.upButton.Text = "↑";
			this.upButton.UseVisualStyleBackColor = true;
			this.upButton.Click += new System.EventHandler(this.upButton_Click);
			// 
			// downButton
			// 
			this.downButton.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.downButton.Location = new System.Drawing.Point(363, 234);
			this.downButton.Name = "downButton";
			this.downButton.Size = new System.Drawing.Size(19, 19);
			this.downButton.TabIndex = 7;
			this.downButton.Tag = "EAST";
			this.downButton.Text = "↓";
			this.downButton.UseVisualStyleBackColor = true;
			this.downButton.Click += new System.EventHandler(this.downButton_Click);
			// 
			// SetUpBachu02
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.downButton);
			this.Controls.Add(this.upButton);
			this.Controls.Add(this.dellButton);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.eastkisyaSelectListBox);
			this.Controls.Add(this.eastkisyaListBox);
			this.Controls.Add(this.yosoCheck);
			this.Name = "SetUpBachu02";
			this.Size = new System.Drawing.Size(399, 297);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Control_MouseMove);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Control_MouseClick);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

	}
}
