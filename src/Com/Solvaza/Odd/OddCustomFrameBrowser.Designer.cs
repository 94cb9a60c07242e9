using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;

namespace Com.Solvaza.Odd
{

	public class OddCustomFrameBrowser : UserControl
	{

		private System.ComponentModel.IContainer components = null;

		#region Accessor

		private WebBrowser m_webBrowser;
		
		public WebBrowser webBrowser
		{
			get { return m_webBrowser; }
		}
		#endregion

		public OddCustomFrameBrowser()
		{
			InitializeComponent();

		}

		//#433: フレーム付webBrowserを作成 1/3
		protected override void OnSizeChanged(System.EventArgs e)
		{

			base.OnSizeChanged(e);

			Size newsize = this.Size;
			newsize.Height -= 4;
			newsize.Width -= 4;
			this.webBrowser.Size = newsize;

			this.Invalidate();
		}


		//#433: フレーム付webBrowserを作成 2/3
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			Graphics g = e.Graphics;
			Pen p1 = new Pen(Color.FromArgb(131, 131, 136));
			Pen p2 = new Pen(Color.FromArgb(218, 219, 220));
			g.DrawRectangle(p1, 0, 0, this.Size.Width - 1, this.Size.Height - 1);
			g.DrawRectangle(p2, 1, 1, this.Size.Width - 3, this.Size.Height - 3);

		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{

			this.m_webBrowser = new WebBrowser();
			this.SuspendLayout();

			this.m_webBrowser.Location = new Point(2, 2);
			this.m_webBrowser.MinimumSize = new Size(20, 20);
			this.m_webBrowser.Name = "webBrowser1";
			this.m_webBrowser.Size = new Size(146, 146);
			this.m_webBrowser.TabIndex = 0;

			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Transparent;
			this.Controls.Add(this.m_webBrowser);
			this.Name = "OddCustomFrameBrowser";
			this.ResumeLayout(false);

		}

	}
}
