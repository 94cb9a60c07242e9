using Com.Solvaza.Common.Forms;
using Com.Solvaza.Common;

namespace Com.Solvaza.Search
{
    partial class SearchWindow
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchWindow));
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.torrelin36TabWindow1 = new Com.Solvaza.Common.Torrelin36TabWindow();
            this.webBrowser1 = new Com.Solvaza.Common.Forms.CustomWebBrowser();
            this.pnlSearch.SuspendLayout();
            this.torrelin36TabWindow1.SuspendLayout();
            this.SuspendLayout();
            // 
            // minLabel
            // 
            this.minLabel.Location = new System.Drawing.Point(690, 5);
            // 
            // maxLabel
            // 
            this.maxLabel.Location = new System.Drawing.Point(709, 5);
            // 
            // closeLabel
            // 
            this.closeLabel.Location = new System.Drawing.Point(728, 5);
            // 
            // bottomPanel
            // 
            this.bottomPanel.BackgroundImage = global::Com.Solvaza.Search.Properties.Resources.bg_b751_bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 694);
            this.bottomPanel.Size = new System.Drawing.Size(751, 8);
            // 
            // leftPanel
            // 
            this.leftPanel.Location = new System.Drawing.Point(0, 101);
            this.leftPanel.Size = new System.Drawing.Size(4, 593);
            // 
            // rightPanel
            // 
            this.rightPanel.Location = new System.Drawing.Point(747, 101);
            this.rightPanel.Size = new System.Drawing.Size(4, 593);
            // 
            // pnlSearch
            // 
            this.pnlSearch.BackColor = System.Drawing.Color.Transparent;
            this.pnlSearch.Controls.Add(this.lblTitle);
            this.pnlSearch.Location = new System.Drawing.Point(4, 32);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(612, 66);
            this.pnlSearch.TabIndex = 9;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(8, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(0, 16);
            this.lblTitle.TabIndex = 0;
            // 
            // torrelin36TabWindow1
            // 
            this.torrelin36TabWindow1.BackColor = System.Drawing.Color.White;
            this.torrelin36TabWindow1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.torrelin36TabWindow1.Controls.Add(this.webBrowser1);
            this.torrelin36TabWindow1.Location = new System.Drawing.Point(11, 107);
            this.torrelin36TabWindow1.Name = "torrelin36TabWindow1";
            this.torrelin36TabWindow1.Size = new System.Drawing.Size(729, 581);
            this.torrelin36TabWindow1.TabIndex = 0;
            // 
            // webBrowser1
            // 
            this.webBrowser1.CustomDocument = null;
            this.webBrowser1.Location = new System.Drawing.Point(21, 34);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(674, 514);
            this.webBrowser1.TabIndex = 4;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WebBrowserDocumentCompleted);
            // 
            // SearchWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(751, 702);
            this.Controls.Add(this.torrelin36TabWindow1);
            this.Controls.Add(this.pnlSearch);
            this.Name = "SearchWindow";
            this.Text = "検索";
            this.Controls.SetChildIndex(this.pnlSearch, 0);
            this.Controls.SetChildIndex(this.torrelin36TabWindow1, 0);
            this.Controls.SetChildIndex(this.minLabel, 0);
            this.Controls.SetChildIndex(this.maxLabel, 0);
            this.Controls.SetChildIndex(this.closeLabel, 0);
            this.Controls.SetChildIndex(this.bottomPanel, 0);
            this.Controls.SetChildIndex(this.leftPanel, 0);
            this.Controls.SetChildIndex(this.rightPanel, 0);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.torrelin36TabWindow1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.Label lblTitle;
        private Torrelin36TabWindow torrelin36TabWindow1;
        private CustomWebBrowser webBrowser1;
    }
}
