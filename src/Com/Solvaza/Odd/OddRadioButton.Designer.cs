using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms.VisualStyles;

namespace Com.Solvaza.Odd
{
	public class OddRadioButton : RadioButton
	{

		private IContainer components = null;

		#region Accessors

		private OddConst.OddButtonType buttonID;
		private Image normalBackImage;
		private Image activeBackImage;
		private Image clickBackImage;
		private Image disableBackImage;
		private bool limit = false;

		public Image NormalBackImage
		{
			set
			{
				this.normalBackImage = value;
			}
			get
			{
				return this.normalBackImage;
			}
		}

		public Image ActiveBackImage
		{
			set
			{
				this.activeBackImage = value;
			}
			get
			{
				return this.activeBackImage;
			}
		}

		public Image ClickBackImage
		{
			set
			{
				this.clickBackImage = value;
			}
			get
			{
				return this.clickBackImage;
			}
		}

		public Image DisableBackImage
		{
			set
			{
				this.disableBackImage = value;
			}
			get
			{
				return this.disableBackImage;
			}
		}

		public OddConst.OddButtonType ButtonID
		{
			set
			{
				this.buttonID = value;
			}
			get
			{
				return this.buttonID;
			}
		}

		public bool Limit
		{
			set
			{
				this.limit = value;
			}
			get
			{
				return this.limit;
			}
		}
		#endregion //Accessors

		public OddRadioButton()
		{
			InitializeComponent();
			
		}

		#region イベント

		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			if (this.Checked)
			{
				return;
			}
			if (mevent.Button != MouseButtons.Left)
			{
				return;
			}

			if (this.Limit == false)
			{
				this.Image = this.clickBackImage;
			}

			base.OnMouseDown(mevent);
		}

		protected override void OnMouseLeave(EventArgs e)
		{

			if (this.Limit == false)
			{
				if (this.Checked == true)
				{
					this.Image = this.activeBackImage;
				}
				else
				{
					this.Image = this.normalBackImage;
				}
			}

			base.OnMouseLeave(e);
		}

		protected override void OnMouseEnter(EventArgs e)
		{

			if (this.Checked)
			{
				return;
			}

			if (this.Limit == false)
			{
				this.Image = this.activeBackImage;
			}

			base.OnMouseEnter(e);
		}

		protected override void OnCheckedChanged(EventArgs e)
		{
			if (this.Checked == true && this.Limit == false)
			{
				this.Image = this.activeBackImage;
			}
			else if (this.Enabled == false || (this.Limit == true && this.disableBackImage != null))
			{
				this.Image = this.disableBackImage;
			}
			else
			{
				this.Image = this.normalBackImage;
			}

			base.OnCheckedChanged(e);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{

			if (this.Enabled == false || (this.Limit == true && this.disableBackImage != null))
			{
				this.Image = this.disableBackImage;
			}
			else
			{
				this.Image = this.normalBackImage;
			}

			base.OnEnabledChanged(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.DrawImage(this.Image, e.ClipRectangle, e.ClipRectangle, GraphicsUnit.Pixel);

		}

		#endregion //イベント メソッド

		#region Dispose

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
			this.components = new System.ComponentModel.Container();
		}


		#endregion //Dispose

	}
}
