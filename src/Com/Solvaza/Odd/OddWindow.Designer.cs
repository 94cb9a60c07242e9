using System.Windows.Forms;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using System.Drawing;
using System.ComponentModel;
using Com.Solvaza.Common;
using Com.Solvaza.DataClass;

namespace Com.Solvaza.Odd
{
	#region メインクラス
	[PermissionSetAttribute(SecurityAction.Demand, Name = "FullTrust"), ComVisibleAttribute(true)]
	public class OddWindow : UserControl, TorrelinInterface.BaseInterface
	{
		#region main

		private TateOddWindow tate;

		private YokoOddWindow yoko;

		private IContainer components = null;

		#endregion //main

		#region コンストラクタ

		public OddWindow(TorrelinInterface.ITotalControl control)
		{
			this.Visible = false;
			CreateOddWindow(ref control);
		}
		#endregion //コンストラクタ

		#region メソッド

		#region パネル作成

		private void CreateOddWindow(ref TorrelinInterface.ITotalControl a)
		{

			if (CMN.isVertical)
			{
				this.tate = new TateOddWindow(a);
				this.Size = new Size(1016, 357);
				this.Location = new Point(4, 373);
				this.Controls.Add(tate);
			}
			else
			{
				this.yoko = new YokoOddWindow(a);
				this.Size = new Size(656, 628);
				this.Location = new Point(364, 100);
				this.Controls.Add(yoko);
			}

		}
		#endregion //パネル作成

		#region インターフェイスメソッド

		/// <summary>
		/// インターフェイス
		/// </summary>
		public void SetData(TorrelinInterface.IBaseDataClass Data)
		{

			if (CMN.isVertical)
			{
				tate.SetData(Data);
			}
			else
			{
				yoko.SetData(Data);
			}

		}

		public void OwnClose()
		{

		}

		#endregion //インターフェイスメソッド

		#region 他クラスからのイベント

		/// <summary>disposed #470 ページ切替時、枠の大きさが変わる(和)</summary>
		public void ChangeWindowSize(Size size)
		{
			Size newsize = size;
			newsize.Width += this.Size.Width;
			newsize.Height += this.Size.Height;
			this.Size = newsize;
			if (CMN.isVertical)
			{
				tate.ChangeWindowSize(size);
			}
			else
			{
				yoko.ChangeWindowSize(size);
			}
			
			
		}

		/// <summary>disposed #470 画面を元のサイズに戻す(和)</summary>
		public void ReSetWindowSize()
		{

			if (CMN.isVertical)
			{
				if (357 < this.Size.Height)
				{
					tate.Size = new Size(1016, 357);
					this.Size = tate.Size;
					this.Location = new Point(4, 373);
				}
				else
				{
					this.Location = new Point(4, 373);
					this.Size = new Size(1016, 357);
					tate.Size = this.Size;
				}
				
				tate.ReSetWindowSize();
			}
			else
			{
				if (656 < this.Size.Width)
				{
					yoko.Size = new Size(656, 628);
					this.Size = yoko.Size;
					this.Location = new Point(364, 100);
				}
				else
				{
					this.Location = new Point(364, 100);
					this.Size = new Size(656, 628);
					yoko.Size = this.Size;
				}
				yoko.ReSetWindowSize();
			}
		}
		#endregion //他クラスからのイベント

		#region Dispose

		/// <summary>
		/// 使用されているリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		#endregion //Dispose

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
            this.BackColor = Color.White;
			this.Location = new Point(0, 420);
			this.Name = "OddWindow";
			this.Size = new Size(502, 267);
			this.ResumeLayout(false);
		}
		#endregion //コンポーネント デザイナで生成されたコード

		#endregion //メソッド
	}
	#endregion //メインクラス
}
