/*
 * Draws a framed panel from four child strips (top, bottom, left, right) with background images,
 * and reports the interior rectangle left for content. WindowReSize sets a fixed width, the top
 * and bottom strip heights and their images for the chosen layout, moves the side and bottom
 * strips to fit, then recomputes InsideArea from the current height. The Resize handler keeps the
 * strips fitted after any size change but never updates InsideArea, so InsideArea reflects the
 * height in effect when WindowReSize last ran.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Com.Solvaza.Common
{
	/// <summary>
	/// Summary description for TabWindow.
	/// </summary>
	public class Torrelin36TabWindow : System.Windows.Forms.Panel
	{
		/// <summary>
		/// The number in each name is the width WindowReSize applies; the notab values get an
		/// 11-pixel top strip, the others a 27-pixel one.
		/// </summary>
		public enum SizeType
		{
			bg_626,
			bg_702_notab,
			bg_729,
			bg_780,
			bg_1002,
			bg_1002_notab,
			bg_1002_top
		}
		/// <summary>
		/// Holds an empty rectangle until WindowReSize runs, since the constructor does not set it.
		/// </summary>
		Rectangle InsideArea;
		public Rectangle insideArea
		{
			get
			{
				return InsideArea;
			}
		}

		public Torrelin36TabWindow()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		public void WindowReSize(SizeType sizeType)
		{
			switch (sizeType)
			{
				case SizeType.bg_626:
					this.Width  = 626;
					topPanel.Height = 27;
					topPanel.BackgroundImage 
						= TorrelinResource.bbg_b626_head;
					bottomPanel.Height = 33;
					bottomPanel.BackgroundImage 
						= TorrelinResource.bbg_b626_bottom;
					break;

				case SizeType.bg_702_notab:
					this.Width  = 702;
					topPanel.Height = 11;
					topPanel.BackgroundImage 
						= TorrelinResource.bbg_b702_head;
					bottomPanel.Height = 12;
					bottomPanel.BackgroundImage 
						= TorrelinResource.bbg_b702_bottom;
					break;

				case SizeType.bg_729:
					this.Width  = 729;
					topPanel.Height = 27;
					topPanel.BackgroundImage 
						= TorrelinResource.bbg_b729_head;
					bottomPanel.Height = 12;
					bottomPanel.BackgroundImage 
						= TorrelinResource.bbg_b729_bottom;
					break;

				case SizeType.bg_780:
					this.Width  = 780;
					topPanel.Height = 27;
					topPanel.BackgroundImage 
						= TorrelinResource.bbg_b780_head;
					bottomPanel.Height = 12;
					bottomPanel.BackgroundImage 
						= TorrelinResource.bbg_b780_bottom;
					break;

				case SizeType.bg_1002:
					this.Width  = 1002;
					topPanel.Height = 27;
					topPanel.BackgroundImage 
						= TorrelinResource.bbg_b1002_head;
					bottomPanel.Height = 12;
					bottomPanel.BackgroundImage 
						= TorrelinResource.bbg_b1002_bottom;
					break;

				case SizeType.bg_1002_notab:
					this.Width  = 1002;
					topPanel.Height = 11;
					topPanel.BackgroundImage 
						= TorrelinResource.bbg_b1002_notub_head;
					bottomPanel.Height = 12;
					bottomPanel.BackgroundImage 
						= TorrelinResource.bbg_b1002_bottom;
					break;

				case SizeType.bg_1002_top:
					this.Width  = 1002;
					topPanel.Height = 27;
					topPanel.BackgroundImage 
						= TorrelinResource.bg_graph1024_head;
					bottomPanel.Height = 12;
					bottomPanel.BackgroundImage 
						= TorrelinResource.bbg_b1002_bottom;
					break;

				// Values outside the enum, such as a cast integer, leave the control and
				// InsideArea unchanged.
				default:
					return;
			}

			topPanel.Width = this.Width;
			bottomPanel.Width = this.Width;
			// Side strips fill the gap between top and bottom, e.g. height 500 with bg_626 (top
			// 27, bottom 33) gives 440.
			rightPanel.Height = this.Height 
				- (topPanel.Height + bottomPanel.Height);
			leftPanel.Height = this.Height 
				- (topPanel.Height + bottomPanel.Height);

			Point point = rightPanel.Location;
			// Keeps the right strip flush with the right edge; with its 7-pixel width and bg_626
			// this is X = 619.
			point.X = this.Width - rightPanel.Width;
			// The side strips start below the top strip, whose height may have just changed
			// between 11 and 27.
			point.Y = topPanel.Height;
			rightPanel.Location = point;

			point = leftPanel.Location;
			point.Y = topPanel.Height;
			leftPanel.Location = point;

			point = bottomPanel.Location;
			point.Y = this.Height - bottomPanel.Height;
			bottomPanel.Location = point;

			// Tabbed layouts leave a further 7-pixel margin below the top strip; the notab layouts
			// start content right at it. Example bg_1002 at height 500 gives Rectangle(7, 34, 988,
			// 454).
			switch (sizeType)
			{
				case SizeType.bg_626:
				case SizeType.bg_729:
				case SizeType.bg_780:
				case SizeType.bg_1002:
				case SizeType.bg_1002_top:
			InsideArea = new Rectangle(
				7, 							// X
				topPanel.Height + 7,		// Y
				this.Width - 14,			// Width
				this.Height 				// Height
					- topPanel.Height - 7
					- bottomPanel.Height);
					break;
				default:
					InsideArea = new Rectangle(
					7, 							// X
					topPanel.Height,			// Y
					this.Width - 14,			// Width
					this.Height 				// Height
					- topPanel.Height
					- bottomPanel.Height);
					break;
			}
		}

		/// <summary>
		/// Only widths, side heights, the right strip's X and the bottom strip's Y are refitted;
		/// top height is not changed here, so the side strips' Y stays valid.
		/// </summary>
		private void Torrelin36TabWindow_Resize(object sender, System.EventArgs e)
		{
			topPanel.Width = this.Width;
			bottomPanel.Width = this.Width;
			leftPanel.Height = this.Size.Height - (topPanel.Height + bottomPanel.Height);
			rightPanel.Height = this.Size.Height - (topPanel.Height + bottomPanel.Height);

			Point point = rightPanel.Location;
			point.X = this.Width - rightPanel.Width;
			rightPanel.Location = point;

			point = bottomPanel.Location;
			point.Y = this.Size.Height - bottomPanel.Height;
			bottomPanel.Location = point;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit Dispose, not during finalization.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel leftPanel;
		private System.Windows.Forms.Panel rightPanel;
		private System.Windows.Forms.Panel bottomPanel;
		private System.Windows.Forms.Panel topPanel;

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.topPanel = new System.Windows.Forms.Panel();
			this.bottomPanel = new System.Windows.Forms.Panel();
			this.rightPanel = new System.Windows.Forms.Panel();
			this.leftPanel = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// topPanel
			// 
			this.topPanel.BackColor = System.Drawing.Color.White;
			this.topPanel.BackgroundImage = TorrelinResource.bbg_b1002_head;
			this.topPanel.Location = new System.Drawing.Point(0, 0);
			this.topPanel.Name = "topPanel";
			this.topPanel.Size = new System.Drawing.Size(1002, 27);
			this.topPanel.TabIndex = 3;
			// 
			// bottomPanel
			// 
			this.bottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.bottomPanel.BackColor = System.Drawing.Color.White;
			this.bottomPanel.BackgroundImage = TorrelinResource.bbg_b1002_bottom;
			this.bottomPanel.Location = new System.Drawing.Point(0, 488);
			this.bottomPanel.Name = "bottomPanel";
			this.bottomPanel.Size = new System.Drawing.Size(1002, 12);
			this.bottomPanel.TabIndex = 2;
			// 
			// rightPanel
			// 
			this.rightPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.rightPanel.BackColor = System.Drawing.Color.White;
			this.rightPanel.BackgroundImage = TorrelinResource.bbg_right;
			this.rightPanel.Location = new System.Drawing.Point(995, 27);
			this.rightPanel.Name = "rightPanel";
			this.rightPanel.Size = new System.Drawing.Size(7, 465);
			this.rightPanel.TabIndex = 1;
			// 
			// leftPanel
			// 
			this.leftPanel.BackColor = System.Drawing.Color.White;
			this.leftPanel.BackgroundImage = TorrelinResource.bbg_left;
			this.leftPanel.Location = new System.Drawing.Point(0, 27);
			this.leftPanel.Name = "leftPanel";
			this.leftPanel.Size = new System.Drawing.Size(7, 465);
			this.leftPanel.TabIndex = 0;
			// 
			// Torrelin36TabWindow
			// 
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.Controls.Add(this.topPanel);
			this.Controls.Add(this.bottomPanel);
			this.Controls.Add(this.rightPanel);
			this.Controls.Add(this.leftPanel);
			this.Name = "Torrelin36TabWindow";
			this.Size = new System.Drawing.Size(1002, 500);
			this.Resize += new System.EventHandler(this.Torrelin36TabWindow_Resize);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
