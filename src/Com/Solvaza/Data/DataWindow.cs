/*
 * Hosts a web browser control that shows the first HTML entry of the data passed to SetData, sized
 * and placed for either a vertical or a horizontal layout. The constructor stores the
 * ITotalControl whose License supplies the page numbers for the two limit dialogs. Because the
 * browser's ObjectForScripting is this control, script in the page can call its public methods,
 * such as DispLimitWindow, DispLimit2Window and DispOtherWindow, through window.external. After
 * each document finishes loading, navigation is switched off if the browser's page check passes.
 * ChangeWindowSize grows the height, and ReSetWindowSize restores the constructor's layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.DataClass;
using Com.Solvaza.Common;
using Com.Solvaza.Common.Forms;
using System.Security.Permissions;
using System.Runtime.InteropServices;

namespace Com.Solvaza.Data
{
    /// <summary>
    /// Being COM-visible is what lets the browser accept this control as its ObjectForScripting,
    /// and the demand requires full trust from callers.
    /// </summary>
    [PermissionSetAttribute(SecurityAction.Demand, Name = "FullTrust")]
    [ComVisibleAttribute(true)]
    public class DataWindow : System.Windows.Forms.UserControl, BaseInterface
    {

        /// <summary>データー処理を行うボックス</summary>
        private CustomWebBrowser webBrowser1;

        /// <summary>親クラス</summary>
        private ITotalControl mObj;

        /// <summary>プレビューデータクラス</summary>
        private DataDataClass mData;

        /// <summary>新しい使用条件</summary>
        AlertCourseWindow2 mContractWindow;

        /// <summary>縦表示かどうか</summary>
        private bool isVertical = CMN.isVertical;

        /// <summary>必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components;

        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataWindow(ITotalControl control)
        {
            mObj = control;
            // The control starts hidden, and nothing in this class sets Visible back to true.
            this.Visible = false;
            InitializeComponent();

            // ReSetWindowSize repeats these values, so change both places together: vertical is
            // 1016x357 at (4, 373), horizontal is 656x628 at (364, 100).
            if (isVertical)
            {
                this.Size = new System.Drawing.Size(1016, 357);
                this.Location = new System.Drawing.Point(4, 378 - 5);
                webBrowser1.Dock = DockStyle.Fill;
            }
            else
            {
                this.Size = new Size(656, 628);
                this.Location = new Point(363 + 1, 100);
                webBrowser1.Dock = DockStyle.Fill;
            }

            // This must come after InitializeComponent, because webBrowser1 is only created there.
            webBrowser1.ObjectForScripting = this;

            // Both limit methods reuse this single dialog instance.
            mContractWindow = new AlertCourseWindow2();
        }

        /// <summary>
        /// データーの設定
        /// </summary>
        public void SetData(IBaseDataClass data)
        {
            // The direct cast throws if data is a different IBaseDataClass type, while null passes
            // through and returns at the next check. Only entry 0 is shown, and empty text leaves
            // the previous document on screen.
            mData = (DataDataClass)data;
            if (mData == null || mData.HtmlList == null || mData.HtmlList.Count == 0)
            {
                return;
            }

            if (!string.IsNullOrEmpty(mData.HtmlList[0].HtmlText))
            {
                webBrowser1.CustomDocument = mData.HtmlList[0].HtmlText;
            }
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        public void OwnClose()
        {
        }

        /// <summary>Formの大きさを変更する</summary>
        /// <param name="size">ウインドウのサイズ</param>
        public void ChangeWindowSize(Size size)
        {
            // Only the height changes, and calls add up: for example, 628 plus 50 twice gives 728,
            // and only ReSetWindowSize undoes this.
            this.Height += size.Height;
        }

        /// <summary>Formの大きさを元に戻す</summary>
        public void ReSetWindowSize()
        {
            if (isVertical)
            {
                this.Size = new System.Drawing.Size(1016, 357);
                this.Location = new System.Drawing.Point(4, 378 - 5);
            }
            else
            {
                this.Size = new Size(656, 628);
                this.Location = new Point(363 + 1, 100);
            }
        }


        /// <summary>
        /// ブラウザー終了ハンドラー
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Once the check passes, the page can no longer navigate anywhere, including through
            // its own links.
            if (webBrowser1.CheckDisplayPage())
            {
                webBrowser1.AllowNavigation = false;
            }
        }

        /// <summary>デジタル競馬場のプレビュー上限サイトを表示する</summary>
        public void DispLimitWindow()
        {
            try
            {
                // The page number comes from the license, and any exception is swallowed, so a
                // failure simply shows no dialog.
                this.mContractWindow.InitContents((int)mObj.License.DataPadockAlertPage);
                this.mContractWindow.StartPosition = FormStartPosition.CenterScreen;
                this.mContractWindow.ShowDialog(this);
            }
            catch
            {
            }
        }

        /// <summary>デジタルスピードバトルのプレビュー上限サイトを表示する</summary>
        public void DispLimit2Window()
        {
            try
            {
                this.mContractWindow.InitContents((int)mObj.License.DataSpeedAlertPage);
                this.mContractWindow.StartPosition = FormStartPosition.CenterScreen;
                this.mContractWindow.ShowDialog(this);
            }
            catch
            {
            }
        }

        /// <summary>射爆場のサイトを表示する</summary>
        public void DispOtherWindow(string url)
        {
            try
            {
                Uri uri;
                // Only absolute http or https URLs reach Process.Start, which opens them with the
                // system's default handler. A relative path or a file: URL returns without any
                // message.
                if (!Uri.TryCreate(url, UriKind.Absolute, out uri)
                    || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
                {
                    return;
                }
                Process.Start(uri.AbsoluteUri);
            }
            catch
            {
            }
        }


        #region Component Designer generated code

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// デザイナ サポートに必要なメソッドです。コード エディタで
        /// このメソッドの中身を変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.webBrowser1 = new CustomWebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.CustomDocument = null;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(100, 100);
            this.webBrowser1.TabIndex = 5;
            this.webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // DataWindow
            // 
            this.Controls.Add(this.webBrowser1);
            this.Name = "DataWindow";
            this.ResumeLayout(false);

        }
        #endregion

    }

}
