/*
 * A WebBrowser that shows HTML given as a string, with drop, context menu and shortcuts turned
 * off. It can reload that HTML when the displayed text differs from it. Setting CustomDocument
 * stores the HTML, loads it and arms up to three reload attempts, which CheckDisplayPage performs
 * each time it is called.
 */
namespace Com.Solvaza.Common.Forms
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// WebBrowserのサブクラス
    /// </summary>
    public class CustomWebBrowser : WebBrowser
	{
		private string customDocument;
		
		public CustomWebBrowser()
		{
			InitializeComponent();
			base.AllowWebBrowserDrop = false;
			base.IsWebBrowserContextMenuEnabled = false;
			base.WebBrowserShortcutsEnabled = false;
		}

		/// <summary>表示するHTMLを取得または設定します。</summary>
		public string CustomDocument
		{
			get
			{
				return customDocument;
			}
			set
			{
				// Resetting the counter before loading allows three fresh reload attempts for this
				// HTML.
				checkCount = 0;
				this.AllowNavigation = true;
				customDocument = value;
				this.DocumentText = customDocument;
			}
		}		
		/// <summary>
		/// Counts reload attempts; starting at 3 makes CheckDisplayPage return true until
		/// CustomDocument is first set.
		/// </summary>
		int checkCount = 3;
		public bool CheckDisplayPage()
		{
			// Returns false after each reload, up to three in a row; once three have been made, or
			// the text matches, it returns true.
			if (checkCount < 3)
			{	
				if (!this.DocumentText.Equals(customDocument))
				{
					this.DocumentText = customDocument;
					checkCount++;
					return false;
				}
			}
			return true;
		}

        /// <summary>ショートカットキーが有効かどうかを取得します。</summary>
        public new bool WebBrowserShortcutsEnabled
		{
			// Only a getter is exposed here, so the values set in the constructor cannot be
			// changed through this class.
			get
			{
				return base.WebBrowserShortcutsEnabled;
			}
		}

        /// <summary>コンテキストメニューが表示される場合は true、表示されない場合は false を取得します。</summary>
        public new bool IsWebBrowserContextMenuEnabled
		{
			get
			{
				return base.IsWebBrowserContextMenuEnabled;
			}
		}

        /// <summary>コントロールにドロップされるドキュメントのドラッグ操作を許可するかどうかを取得します。</summary>
        public new bool AllowWebBrowserDrop
		{
			get
			{
				return base.AllowWebBrowserDrop;
			}
		}
		
		/// <summary>使用されているリソースに後処理を実行します。</summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows フォーム デザイナで生成されたコード 
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>デザイナ サポートに必要なメソッドです。このメソッドの内容を コード エディタで変更しないでください。</summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // CustomWebBrowser
            // 
            this.ResumeLayout(false);
        }

		#endregion
	}
}
