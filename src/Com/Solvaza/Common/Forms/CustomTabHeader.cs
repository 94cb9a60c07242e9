/*
 * Draws a row of image tabs above three colored line labels and tracks which tab is selected.
 * Pages live in parallel fixed-capacity arrays indexed by page position. Each page is a PictureBox
 * whose Tag holds that index, so the click and hover handlers can find its title. Adding pages,
 * changing titles, changing the selection or resizing all end in ChangeImage, which lays the boxes
 * out left to right and rebuilds each box's bitmap; DrawPageHeader then paints the title on it. A
 * click on an unselected tab updates the selection, redraws and raises SelectedIndexChanged, while
 * selecting through SelectedIdx or by tag redraws without raising it.
 */
namespace Com.Solvaza.Common.Forms
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// TabControlのヘッダ部を示すクラス
	/// </summary>
	public class CustomTabHeader : UserControl
	{
		/// <summary>
		/// Chooses the image set the constructor loads; any other value falls back to the Tab80
		/// images.
		/// </summary>
		public enum ImageType {Tab80, Tab100}
		/// <summary>
		/// Parallel arrays of length maxPageCount: slot i of each belongs to page i, and an empty
		/// slot has a null PictureBox.
		/// </summary>
		private PictureBox[] pictures;
		private string[] pageTitles;
		private string[] pageTags;
		private bool[] pageCourseLimit;
		private Image baseImage;
		private Image selectImage;
		private Image disableImage;
		/// <summary>
		/// Yellow brush used for a tab's title while the mouse is over an unselected tab.
		/// </summary>
		private Brush selectedBrush = new SolidBrush(Color.FromArgb(249, 228, 49));
		private Brush baseBrush = Brushes.White;
		private Brush disableBrush = ClassConst.BlackBrush;
		private StringFormat sfCenter = new StringFormat();
		/// <summary>
		/// Backing delegate for SelectedIndexChanged; it is invoked only from a click that changes
		/// the selection.
		/// </summary>
		private EventHandler IndexChange = null;
		private TabControlEventHandler mouseEnter;
		private TabControlEventHandler mouseLeave;
		private TabControlEventHandler mouseClick;
		private bool visibleButton = true;
		/// <summary>
		/// Any value is accepted; if no page has this index, ChangeImage draws every tab
		/// unselected.
		/// </summary>
		private int selectedIdx = 0;
		/// <summary>
		/// Number of pages added so far, which is also the slot the next AddPage fills; ClearPage
		/// resets it to 0.
		/// </summary>
		private int pageCount = 0;

		/// <summary>
		/// maxPageCount fixes the capacity of every page array, so adding more pages than that
		/// throws IndexOutOfRangeException from the array write.
		/// </summary>
		public CustomTabHeader(int maxPageCount, ImageType type)
		{
			pictures = new PictureBox[maxPageCount];
			pageTitles = new string[maxPageCount];
			pageTags = new string[maxPageCount];
			pageCourseLimit = new bool[maxPageCount];

			sfCenter.Alignment = StringAlignment.Center;
			sfCenter.LineAlignment = StringAlignment.Center;

			switch (type)
			{
				case ImageType.Tab80:
					baseImage = TorrelinResource.tub_80_1 ;
					selectImage = TorrelinResource.tub_80_2 ;
					disableImage = TorrelinResource.tub_80_3 ;
					break;
				
				case ImageType.Tab100:
					baseImage = TorrelinResource.tub_100_1 ;
					selectImage = TorrelinResource.tub_100_2 ;
					disableImage = TorrelinResource.tub_100_3 ;
					break;
				default:
					baseImage = TorrelinResource.tub_80_1 ;
					selectImage = TorrelinResource.tub_80_2 ;
					disableImage = TorrelinResource.tub_80_3 ;
					break;
			}

			// Called after the arrays and images exist: Mono auto-scales in ResumeLayout and so
			// raises Resize (MyTabControl_SizeChanged) inside InitializeComponent.
			InitializeComponent();

			// Stacks lblLine1 directly above the bottom-docked lblLine3 and lblLine2 above
			// lblLine1, both full width; with the designer height 29 and line heights 1, 5 and 1,
			// lblLine1 lands at y 23 and lblLine2 at y 22.
			lblLine1.Location = new Point(0, this.Height - lblLine3.Height - lblLine1.Height);
			lblLine1.Width = this.Width;
			lblLine2.Location = new Point(0, this.Height - lblLine3.Height - lblLine1.Height - lblLine2.Height);
			lblLine2.Width = this.Width;
		}

		/// <summary>現在選択しているページのインデックスを取得または設定します。</summary>
		public int SelectedIdx
		{
			get
			{
				return selectedIdx;
			}
			set
			{
				// Setting the index repaints all tabs but does not raise SelectedIndexChanged.
				selectedIdx = value;
				ChangeImage();
			}
		}

		/// <summary>ページ数を取得する。</summary>
		public int PageCount
		{
			get
			{
				return pageCount;
			}
		}

        /// <summary>true：タブボタンを表示する。</summary>
		public bool VisibleButton
		{
			get
			{
				return visibleButton;
			}
			set
			{
				visibleButton = value;
				for (int i = 0; i < pictures.Length; i++)
				{
					if (pictures[i] == null) continue;
					// A page with a null or empty title stays hidden even when buttons are shown.
					if (visibleButton && !string.IsNullOrEmpty(pageTitles[i]))
					{
						pictures[i].Visible = true;
					}
					else
					{
						pictures[i].Visible = false;
					}
				}
				ChangeImage();
			}
		}

        /// <summary>SelectedIndexChanged</summary>
        public event EventHandler SelectedIndexChanged
        {
            add{IndexChange += value;}
            remove{IndexChange -= value;}
        }
		
        /// <summary>TabButtonMouseEnter</summary>
        public event TabControlEventHandler TabButtonMouseEnter
		{
			add{mouseEnter += value;}
			remove{mouseEnter -= value;}
		}
		
        /// <summary>TabButtonMouseLeave</summary>
        public event TabControlEventHandler TabButtonMouseLeave
		{
			add{mouseLeave += value;}
			remove{mouseLeave -= value;}
		}
		
        /// <summary>MouseClick</summary>
        public event TabControlEventHandler TabButtonMouseClick
		{
			add{mouseClick += value;}
			remove{mouseClick -= value;}
		}

		/// <summary>ページを追加する。</summary>
		/// <param name="text">ページに表示するテキスト</param>
		public void AddPage(string text)
		{
			this.pageTitles[pageCount] = text;
			this.pictures[pageCount] = new PictureBox();
			this.pictures[pageCount].AutoSize = false;
			this.pictures[pageCount].Size = new Size(baseImage.Width, baseImage.Height);
			// The X coordinate here is the new box's default; ChangeImage, called at the end,
			// replaces the whole location.
			this.pictures[pageCount].Location = new Point(pictures[pageCount].Location.X, lblLine2.Location.Y - baseImage.Height - 1);
			// The Tag stores the page index, which the hover, click and draw handlers parse back
			// to reach the page arrays.
			this.pictures[pageCount].Tag = pageCount;
			this.pictures[pageCount].Click += new EventHandler(TabPageHeader_Click);
			this.pictures[pageCount].MouseEnter += new EventHandler(MyTabControl_MouseEnter);
			this.pictures[pageCount].MouseLeave += new EventHandler(MyTabControl_MouseLeave);
			this.Controls.Add(this.pictures[pageCount]);
			// Without an explicit tag, the page's tag is its index as a string, for example "0"
			// for the first page.
			this.pageTags[pageCount] = pageCount.ToString();
			this.pageCourseLimit[pageCount] = false;
			pageCount++;
			ChangeImage();
		}

        /// <summary>ページをまとめて追加する。</summary>
		/// <param name="sr">各ページに表示するテキスト</param>
		public void AddPageRange(string[] sr)
		{
			// A null or empty array adds nothing and skips the redraw.
			if (sr == null || sr.Length == 0)
			{
				return;
			}
			foreach ( string s in sr)
			{
                // Same setup as AddPage(string) for each text, with a single redraw after the
                // loop.
                this.pageTitles[pageCount] = s;
	            this.pictures[pageCount] = new PictureBox();
		        this.pictures[pageCount].AutoSize = false;
			    this.pictures[pageCount].Size = new Size(baseImage.Width, baseImage.Height);
    			this.pictures[pageCount].Location = new Point(pictures[pageCount].Location.X, lblLine2.Location.Y - baseImage.Height - 1);
	    		this.pictures[pageCount].Tag = pageCount;
		    	this.pictures[pageCount].Click += new EventHandler(TabPageHeader_Click);
			    this.pictures[pageCount].MouseEnter += new EventHandler(MyTabControl_MouseEnter);
    			this.pictures[pageCount].MouseLeave += new EventHandler(MyTabControl_MouseLeave);
	    		this.Controls.Add(this.pictures[pageCount]);
		    	this.pageTags[pageCount] = pageCount.ToString();
                this.pageCourseLimit[pageCount] = false;
            	pageCount++;
	        }
			ChangeImage();
		}

		/// <summary>ページを追加する。</summary>
		/// <param name="text">ページに表示するテキスト</param>
		/// <param name="tag">ページのタグ</param>
		public void AddPage(string text, string tag)
		{
			this.pageTitles[pageCount] = text;
			this.pictures[pageCount] = new PictureBox();
			this.pictures[pageCount].AutoSize = false;
			this.pictures[pageCount].Size = new Size(baseImage.Width, baseImage.Height);
			this.pictures[pageCount].Location = new Point(pictures[pageCount].Location.X, lblLine2.Location.Y - baseImage.Height - 1);
			this.pictures[pageCount].Tag = pageCount;
			this.pictures[pageCount].Click += new EventHandler(TabPageHeader_Click);
			this.pictures[pageCount].MouseEnter += new EventHandler(MyTabControl_MouseEnter);
			this.pictures[pageCount].MouseLeave += new EventHandler(MyTabControl_MouseLeave);
			this.Controls.Add(this.pictures[pageCount]);
			// The tag is stored as given, so SetSelectedPage can later find this page by it.
			this.pageTags[pageCount] = tag;
			this.pageCourseLimit[pageCount] = false;
			pageCount++;
			ChangeImage();
		}

		//'指定したインデックスのページのコース制限フラグを設定する。
		public void SetCourseLimitPage(int index, bool value)
		{
			// The flag is only stored; GetSelectedPageTagLimitFlg reads it for the selected page,
			// and it does not affect drawing.
			this.pageCourseLimit[index] = value;
		}

		/// <summary>
		/// すべてのページを削除する。
		/// </summary>
		public void ClearPage()
		{
			for (int i =0; i< pictures.Length; i++)
			{
				if (pictures[i] != null)
				{
					pictures[i].Dispose();
					pictures[i] = null;
					pageTitles[i] = null;
					pageTags[i] = null;
					pageCourseLimit[i] = false;
					// Selection and count are reset here only when at least one page existed; with
					// no pages, selectedIdx keeps its value.
					selectedIdx = 0;
					pageCount = 0;
				}
			}
			pageCount = 0;
		}
		
		//'現在のページのタグを取得する。
		public string GetSelectedPageTag()
		{
			// Returns an empty string when selectedIdx is outside the array, but null when it
			// points at a slot that holds no page.
			string tag = "";
			if (pageTags != null && selectedIdx >= 0 && selectedIdx < pageTags.Length)
			{
				tag = pageTags[selectedIdx];
			}
			return tag;
		}
		
		//'現在のページのフラグを取得する。
		public bool GetSelectedPageTagLimitFlg()
		{
			bool CourseLimit = false;
			if (pageTags != null && selectedIdx >= 0 && selectedIdx < pageTags.Length)
			{
				CourseLimit = pageCourseLimit[selectedIdx];
			}
			return CourseLimit;
		}

		/// <summary>ページのタイトルを再設定する。</summary>
		/// <param name="text">ページのタイトルが入っている配列</param>
		public void ReSetPageTitle(string[] text)
		{
			for(int i = 0; i < pictures.Length; i++)
			{
				if (pictures[i] == null) continue;
				// Pages beyond the end of text get an empty title and are hidden; this overload
				// leaves every tag unchanged.
				if (i < text.Length)
				{
					pageTitles[i] = text[i];
					pictures[i].Visible = true;
				}
				else
				{
					pageTitles[i] = "";
					pictures[i].Visible = false;
				}
			}
			ChangeImage();
		}

        /// <summary>ページのタイトルとタグを再設定する。</summary>
		/// <param name="text">ページのタイトルが入っている配列</param>
		/// <param name="tag">ページのタグが入っている配列</param>
		public void ReSetPageTitle(string[] text, string[] tag)
		{
			for(int i = 0; i < pictures.Length; i++)
			{
				if (pictures[i] == null) continue;
				if (i < text.Length)
				{
					pageTitles[i] = text[i];
                    // tag must be at least as long as text, since both are read with the same
                    // index.
                    pageTags[i] = tag[i];
					pictures[i].Visible = true;
				}
				else
				{
					pageTitles[i] = "";
                    pageTags[i] = "";
					pictures[i].Visible = false;
				}
			}
			ChangeImage();
		}

		//'指定したインデックスのページのタイトルを設定する。
		public void SetPageTitle(int index, string value)
		{
			// A title set for a slot without a PictureBox is kept but not drawn, because
			// ChangeImage skips such slots.
			if (pageTitles != null && index < pageTitles.Length)
			{
				pageTitles[index] = value;
				ChangeImage();
			}
		}

		//'指定したインデックスのページのタグを設定する。
		public void SetPageTag(int index, string value)
		{
			if (pageTags != null && index < pageTags.Length)
			{
				pageTags[index] = value;
			}
		}

		//'指定したインデックスのページのタグを取得する。
		public string GetPageTag(int index)
		{
			// Indices at or past the capacity return an empty string, while an empty slot returns
			// null.
			if (pageTags != null && index < pageTags.Length)
			{
				return pageTags[index];
			}
			return "";
		}

		public void SetSelectedPage(string tag)
		{
			for ( int i = 0 ; i < pageTags.Length ; i++ )
			{
				// Tags are compared by string value, and each matching page other than the current
				// one becomes selected in turn, so with duplicate tags the last match wins. If the
				// match is already selected, nothing is redrawn, and SelectedIndexChanged is not
				// raised here.
				if ( pageTags[i ]== tag && i != selectedIdx )
				{
					selectedIdx = i;
					ChangeImage();
				}
			}
		}

		private void ChangeImage()
		{
			int offsetX = 4;
			// Tabs are placed so that their bottom edge meets the top of lblLine1, replacing the Y
			// set when the page was added.
			int offsetY = lblLine1.Location.Y - selectImage.Height;
			//ラインを最前面に移す。
			lblLine2.BringToFront();
			for (int i = 0 ; i < pictures.Length; i++)
			{
				if (pictures[i] != null)
				{
					if (pictures[i].Image != null)
					{
						// Each redraw disposes the previous bitmap and makes a fresh one, which
						// also erases hover text drawn earlier.
						pictures[i].Image.Dispose();
					}
					if (i == selectedIdx)
					{
						// Tabs sit 1 pixel apart starting at x 4, so with 100-pixel-wide boxes the
						// first three start at 4, 105 and 206. Hidden tabs are laid out too, so
						// each still takes its slot.
						pictures[i].Location = new Point(offsetX, offsetY);
						offsetX += pictures[i].Width + 1;
						pictures[i].Image = new Bitmap(pictures[i].Width, pictures[i].Height);
						using (Graphics grp = Graphics.FromImage(pictures[i].Image))
						{
							grp.DrawImage(selectImage, 0, 0);
						}
						// Titles on all tabs use the white brush; the selected tab differs only by
						// its background image.
						DrawPageHeader(pictures[i], baseBrush, FontStyle.Regular);
						pictures[selectedIdx].BringToFront();
					}
					else
					{
						pictures[i].Location = new Point(offsetX, offsetY);
						offsetX += pictures[i].Width + 1;
						pictures[i].Image = new Bitmap(pictures[i].Width, pictures[i].Height);
						using (Graphics grp = Graphics.FromImage(pictures[i].Image))
						{
							grp.DrawImage(baseImage, 0, 0);
						}
						DrawPageHeader(pictures[i], baseBrush, FontStyle.Regular);
					}
					
				}
			}
		}

		private void MyTabControl_MouseLeave(object sender, EventArgs e)
		{
			PictureBox pic = (PictureBox) sender;
			// The selected tab keeps its text unchanged when the mouse leaves it.
			if (Convert.ToInt32(pic.Tag.ToString()) == selectedIdx)
			{
				return;
			}
			
			DrawPageHeader(pic, baseBrush, FontStyle.Regular);
		}

		private void MyTabControl_MouseEnter(object sender, EventArgs e)
		{
			PictureBox pic = (PictureBox) sender;
			if (Convert.ToInt32(pic.Tag.ToString()) == selectedIdx)
			{
				return;
			}
			// Draws the title again in yellow over the existing bitmap. MouseLeave draws it back
			// in white, and the next ChangeImage rebuilds the bitmap.
			DrawPageHeader(pic, selectedBrush, FontStyle.Regular);
		}

		//'ページヘッダの文字を描画する。
		private void DrawPageHeader(PictureBox pic, Brush brush, FontStyle fonts)
		{
			// For any box created by the AddPage methods, pictures[index] is the same box as pic.
			int index = Convert.ToInt32(pic.Tag.ToString());

			// A new font is made for each call and disposed after drawing.
			Font fnt = new Font(ClassConst.FontMSP9, fonts);

			using (Graphics grp = Graphics.FromImage(pictures[index].Image))
			{
				grp.DrawString(pageTitles[index], fnt, brush, 
					new Rectangle(0, 0, pic.Width, pic.Height), sfCenter);
			}
			// Refresh makes the box repaint at once with the updated bitmap.
			pic.Refresh();
			fnt.Dispose();
		}
		
		//'PictureBoxのClickイベントハンドラ。
		private void TabPageHeader_Click(object sender, EventArgs e)
		{
			int index = int.Parse(((PictureBox)sender).Tag.ToString());
			// Clicking the selected tab does nothing. Otherwise the new index is stored before the
			// redraw and the event, so listeners reading SelectedIdx see the new page.
			if (index != selectedIdx) 
			{ 
				selectedIdx = index; 
				ChangeImage(); 
				if (IndexChange != null) 
				{
					IndexChange(this, new EventArgs()); 
				}
			}
		}

		private void MyTabControl_SizeChanged(object sender, EventArgs e)
		{
			// Keeps the two lines stacked above lblLine3 at the new height and width, the same
			// placement the constructor sets, then lays the tabs out again.
			lblLine1.Location = new Point(0, this.Height - lblLine3.Height - lblLine1.Height);
			lblLine1.Width = this.Width;
			lblLine2.Location = new Point(0, this.Height - lblLine3.Height - lblLine1.Height - lblLine2.Height);
			lblLine2.Width = this.Width;
			
			for (int i = 0 ; i < pictures.Length; i++)
			{
				if ( pictures[i] != null )
				{
					pictures[i].Location = new Point(pictures[i].Location.X, lblLine2.Location.Y - baseImage.Height - 1);
				}
			}
			ChangeImage();
		}

		private void CustomTabHeader_Load(object sender, EventArgs e)
		{
			// Lays out pages that were added before the control finished loading.
			ChangeImage();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード 
		
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblLine2;
		private System.Windows.Forms.Label lblLine1;
		private System.Windows.Forms.Label lblLine3;

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblLine3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblLine2
            // 
            this.lblLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(162)))), ((int)(((byte)(172)))), ((int)(((byte)(230)))));
            this.lblLine2.CausesValidation = false;
            this.lblLine2.Location = new System.Drawing.Point(3, 5);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(410, 1);
            this.lblLine2.TabIndex = 15;
            // 
            // lblLine1
            // 
            this.lblLine1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(69)))), ((int)(((byte)(138)))));
            this.lblLine1.Location = new System.Drawing.Point(0, 23);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(500, 5);
            this.lblLine1.TabIndex = 14;
            // 
            // lblLine3
            // 
            this.lblLine3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.lblLine3.CausesValidation = false;
            this.lblLine3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblLine3.Location = new System.Drawing.Point(0, 28);
            this.lblLine3.Name = "lblLine3";
            this.lblLine3.Size = new System.Drawing.Size(500, 1);
            this.lblLine3.TabIndex = 16;
            // 
            // CustomTabHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(110)))), ((int)(((byte)(207)))));
            this.Controls.Add(this.lblLine3);
            this.Controls.Add(this.lblLine2);
            this.Controls.Add(this.lblLine1);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Location = new System.Drawing.Point(6, 5);
            this.Name = "CustomTabHeader";
            this.Size = new System.Drawing.Size(500, 29);
            this.Load += new System.EventHandler(this.CustomTabHeader_Load);
            this.Resize += new System.EventHandler(this.MyTabControl_SizeChanged);
            this.ResumeLayout(false);
        }

		#endregion
	}
}
