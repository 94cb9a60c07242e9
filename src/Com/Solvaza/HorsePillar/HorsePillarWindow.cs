/*
 * A user control that shows either a vertical or a horizontal pillar view. The choice is made
 * once, from CMN.isVertical when the field is set, and only that one child is ever created. The
 * constructor builds the embedded browser, hides itself, creates the child through AddPillar and
 * lets page script reach this object. SetData, ChangeWindowSize and ReSetWindowSize compute an
 * offset "sa" from CMN or the license and resize this control and its child together. When CMN
 * reports LightUser, GmemSpecialFlg 0 and GmemState "20", SetData shows a fixed web page in place
 * of the pillar.
 */
namespace Com.Solvaza.HorsePillar
{
	using System;
	using System.Diagnostics;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using Com.Solvaza.Common;
	using Com.Solvaza.TorrelinInterface;
	using static Com.Solvaza.SearchCondition.SearchCondition;

	/// <summary>
    /// 馬柱のメインクラスです
    /// </summary>
	[ComVisible(true)]
	public class HorsePillarWindow:UserControl,BaseInterface
	{
		/// <summary>
		/// 馬柱は縦であるかどうか
		/// </summary>
		bool isTate = CMN.isVertical;
		/// <summary>
		/// 縦馬柱クラス
		/// </summary>
		private TateHorsePillarWindow tateHorsePillarWindow;
		/// <summary>
		/// 横馬柱クラス
		/// </summary>
		private YokoHorsePillarWindow yokoHorsePillarWindow;
		/// <summary>
		/// ITotalControl
		/// </summary>
		private ITotalControl control;
		/// <summary>
		/// コンポーネント
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Docked to fill the control and hidden by default. Navigation is allowed only while the
		/// "20" state page loads.
		/// </summary>
		private System.Windows.Forms.WebBrowser webBrowser;

		/// <summary>
		/// コンストラクタです
		/// </summary>
		/// <param name="control">ITotalControlです</param>
		public HorsePillarWindow(ITotalControl control)
		{
			this.control = control;
			InitializeComponent();
			// SetData makes the child visible but never changes this control's own Visible, so the
			// caller must show it.
			Visible = false;
			AddPillar(ref control);
			// Page script can call this object's public members, such as DispInfomationWindow,
			// through window.external; the ComVisible attribute on the class is what permits this.
			webBrowser.ObjectForScripting = this;
		}

		/// <summary>
		/// 馬柱クラスを表示します
		/// </summary>
		/// <param name="totalControl">ITotalControl</param>
		private void AddPillar(ref ITotalControl totalControl)
		{

			// The offset shrinks the child and moves it by the same amount, so the far edge stays
			// put. For example, vertical with sa 20 gives height 337 at y 393, and the bottom is
			// still at 730 as with sa 0.
			int sa;
			if(CMN.LightUser && CMN.GmemSpecialFlg == 0){
				sa = CMN.GetChangeWindowSizeSpecial(isTate);
			}else{
				sa = CMN.GetChangeWindowSize(isTate);
			}
			// サイズ、ロケーションを設定
			if ( isTate )
			{
				this.Size = new Size(1016,(357-sa));
				this.Location = new System.Drawing.Point(4, 373+sa);
				// インスタンス化
				tateHorsePillarWindow = new TateHorsePillarWindow(totalControl,this.Size);
				// 挿入
				this.Controls.Add(tateHorsePillarWindow);
			}
			else
			{
				// With sa 30 the width is 626 at x 394, so the right edge stays at 1020.
				this.Size = new Size(656-sa,628);
				this.Location = new System.Drawing.Point(364+sa, 100);
				// インスタンス化
				yokoHorsePillarWindow = new YokoHorsePillarWindow(totalControl,this.Size);
				// 挿入
				this.Controls.Add(yokoHorsePillarWindow);
			}
		}

		/// <summary>
		/// 馬柱各クラスにのデータをセットします
		/// </summary>
		/// <param name="Data">データです</param>
		public void SetData(IBaseDataClass Data)
		{
			// In this state the browser covers 1016x631 from (4,100). The method returns before
			// the data reaches any child.
			if(CMN.LightUser && CMN.GmemSpecialFlg == 0 && CMN.GmemState == "20"){
				this.Location = new System.Drawing.Point(4, 100);
				this.Size = new Size(1016,631);

				// Opened only for this Navigate call. webBrowser_DocumentCompleted closes it again
				// once the page has loaded.
				this.webBrowser.AllowNavigation = true;

				this.webBrowser.Navigate(CMN.HOST_NAME + ClassConst.DISP_NOLICENSE_URL3);

				this.webBrowser.Visible = true;
				if( isTate ){
					tateHorsePillarWindow.Visible = false;
				}
				else{
					yokoHorsePillarWindow.Visible = false;
				}
			
				return;
			}else{
				webBrowser.Visible = false;
			}

			int sa;
			// This uses the license check rather than the LightUser test in AddPillar, so sa can
			// differ from the one used at construction.
			if(!control.License.CanKisyaYoso(CMN.GmemSpecialFlg)){
				sa = CMN.GetChangeWindowSizeSpecial(isTate);
			}else{
				sa = CMN.GetChangeWindowSize(isTate);
			}
			if ( isTate )
			{
				this.Size = new Size(1016,(357-sa));
				this.Location = new System.Drawing.Point(4, 373+sa);

				tateHorsePillarWindow.SetData(Data);
				tateHorsePillarWindow.Visible = true;
			}
			else
			{
				this.Size = new Size(656-sa,628);
				this.Location = new System.Drawing.Point(364+sa, 100);

				yokoHorsePillarWindow.SetData(Data);
				yokoHorsePillarWindow.Visible = true;
			}
		}

		/// <summary>
		/// 何もありません
		/// </summary>
		public void OwnClose()
		{
		}

		/// <summary>
		/// Sizeを変更します
		/// </summary>
		/// <param name="size">Sizeです</param>
		public void ChangeWindowSize(Size size)
		{
			// Only the height follows the change here. The docked browser resizes with it, and the
			// hidden child is left untouched.
			if(CMN.LightUser && CMN.GmemSpecialFlg == 0 && CMN.GmemState == "20"){
				this.Height += size.Height;
				return;
			}

			// A value of -10000 in either dimension skips the change. Otherwise size is a delta:
			// 1016x357 plus (0,20) gives 1016x377, and the same delta goes to the child.
			if( size.Width != -10000 && size.Height != -10000 )
			{
				Size newSize = size;
				newSize.Width = newSize.Width + this.Size.Width;
				newSize.Height = newSize.Height + this.Size.Height;
				this.Size = newSize;
				if ( isTate )
				{
					tateHorsePillarWindow.ChangeWindowSize(size);
				}
				else
				{
					yokoHorsePillarWindow.ChangeWindowSize(size);
				}
			}
		}

		/// <summary>
		/// Sizeを再設定します
		/// </summary>
		public void ReSetWindowSize(){
			if(CMN.LightUser && CMN.GmemSpecialFlg == 0 && CMN.GmemState == "20"){
				return;
			}

			int sa;
			if(!control.License.CanKisyaYoso(CMN.GmemSpecialFlg)){
				sa = CMN.GetChangeWindowSizeSpecial(isTate);
			}else{
				sa = CMN.GetChangeWindowSize(isTate);
			}
			if ( isTate )
			{
				// When shrinking, the child is resized before this control; when growing, this
				// control is resized first. Either way the child stays within this control's
				// bounds at every step.
				if( (357-sa) < this.Size.Height )
				{
					tateHorsePillarWindow.Size = new Size(1016,(357-sa));
					this.Size = tateHorsePillarWindow.Size;
					this.Location = new System.Drawing.Point(4, 373+sa);;
				}
				else
				{
					this.Location = new System.Drawing.Point(4, 373+sa);
					this.Size = new Size(1016,(357-sa));
					tateHorsePillarWindow.Size = this.Size;
				}
			}
			else
			{
				if( (656-sa) < this.Size.Width )
				{
					yokoHorsePillarWindow.Size = new Size(656-sa,628);
					this.Size = yokoHorsePillarWindow.Size;
					this.Location = new System.Drawing.Point(364+sa, 100);
				}
				else
				{
					this.Location = new System.Drawing.Point(364+sa, 100);
					this.Size = new Size(656-sa,628);
					yokoHorsePillarWindow.Size = this.Size;
				}
			}
		}

		/// <summary>
		/// 初期化のあと行います。遷移しないように設定します。
		/// </summary>
		/// <param name="sender">WebBrowserです</param>
		/// <param name="e">イベントデータです</param>
		private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			((WebBrowser)sender).AllowNavigation = false;

		}

		/// <summary>
		/// インフォメーションを表示します。
		/// </summary>
		/// <param name="url">アドレス</param>
		public void DispInfomationWindow(string url)
		{
			// Only absolute http or https addresses are opened. Null, relative or other-scheme
			// input returns without doing anything.
			Uri uri;
			if (!Uri.TryCreate(url, UriKind.Absolute, out uri)
				|| (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
			{
				return;
			}
			// Process.Start hands the URL to the shell, which opens it in the system's default
			// browser rather than the embedded one.
			System.Diagnostics.Process.Start(uri.AbsoluteUri);
		}

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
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

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.webBrowser = new System.Windows.Forms.WebBrowser();
			this.SuspendLayout();
			// 
			// webBrowser
			// 
			this.webBrowser.Name = "webBrowser";
			this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser.AllowNavigation = false;
			this.webBrowser.Visible = false;
			this.webBrowser.IsWebBrowserContextMenuEnabled = false;
			this.webBrowser.AllowWebBrowserDrop = false;
			this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
			// 
			// HorsePillarWindow
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Location = new System.Drawing.Point(0, 420);
			this.Name = "HorsePillarWindow";
			this.Size = new System.Drawing.Size(502, 267);
			this.Controls.Add(this.webBrowser);
			this.ResumeLayout(false);
		}
	}
}
