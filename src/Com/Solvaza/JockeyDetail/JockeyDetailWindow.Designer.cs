namespace Com.Solvaza.JockeyDetail
{
    partial class JockeyDetailWindow
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.torrelin36TabWindow1 = new Com.Solvaza.Common.Torrelin36TabWindow();
            this.lblKijyobaList = new System.Windows.Forms.Label();
            this.windowBrowser = new Com.Solvaza.Common.Forms.CustomWebBrowser();
            this.lblTitle = new System.Windows.Forms.Label();
            this.torrelin36TabWindow1.SuspendLayout();
            this.SuspendLayout();
            // 
            // torrelin36TabWindow1
            // 
            this.torrelin36TabWindow1.BackColor = System.Drawing.Color.White;
            this.torrelin36TabWindow1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.torrelin36TabWindow1.Controls.Add(this.lblKijyobaList);
            this.torrelin36TabWindow1.Controls.Add(this.windowBrowser);
            this.torrelin36TabWindow1.Location = new System.Drawing.Point(11, 106);
            this.torrelin36TabWindow1.Name = "torrelin36TabWindow1";
            this.torrelin36TabWindow1.Size = new System.Drawing.Size(1002, 616);
            this.torrelin36TabWindow1.TabIndex = 9;
            // 
            // lblKijyobaList
            // 
            this.lblKijyobaList.BackColor = System.Drawing.Color.FromArgb(96, 110, 207);
            this.lblKijyobaList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblKijyobaList.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblKijyobaList.ForeColor = System.Drawing.Color.White;
            this.lblKijyobaList.Image = global::Com.Solvaza.JockeyDetail.Properties.Resources.arrow_white;
            this.lblKijyobaList.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblKijyobaList.Location = new System.Drawing.Point(915, 10);
            this.lblKijyobaList.Name = "lblKijyobaList";
            this.lblKijyobaList.Size = new System.Drawing.Size(75, 12);
            this.lblKijyobaList.TabIndex = 5;
            this.lblKijyobaList.TabStop = true;
            this.lblKijyobaList.Text = "騎乗馬一覧";
            this.lblKijyobaList.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblKijyobaList.MouseLeave += new System.EventHandler(this.lblKijyobaList_MouseLeave);
            this.lblKijyobaList.Click += new System.EventHandler(this.lblKijyobaList_Click);
            this.lblKijyobaList.MouseEnter += new System.EventHandler(this.lblKijyobaList_MouseEnter);
            // 
            // windowBrowser
            // 
            this.windowBrowser.CustomDocument = null;
            this.windowBrowser.Location = new System.Drawing.Point(321, 171);
            this.windowBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.windowBrowser.Name = "webBrowser1";
            this.windowBrowser.Size = new System.Drawing.Size(250, 250);
            this.windowBrowser.TabIndex = 4;
            this.windowBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WindowBrowserDocumentCompleted);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblTitle.Location = new System.Drawing.Point(12, 33);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(553, 30);
            this.lblTitle.TabIndex = 11;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // JockeyDetailWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 738);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.torrelin36TabWindow1);
            this.Name = "JockeyDetailWindow";
            this.Text = "騎手データ";
            this.Controls.SetChildIndex(this.torrelin36TabWindow1, 0);
            this.Controls.SetChildIndex(this.bottomPanel, 0);
            this.Controls.SetChildIndex(this.leftPanel, 0);
            this.Controls.SetChildIndex(this.rightPanel, 0);
            this.Controls.SetChildIndex(this.minLabel, 0);
            this.Controls.SetChildIndex(this.maxLabel, 0);
            this.Controls.SetChildIndex(this.closeLabel, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.torrelin36TabWindow1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Com.Solvaza.Common.Torrelin36TabWindow torrelin36TabWindow1;
        private Com.Solvaza.Common.Forms.CustomWebBrowser windowBrowser;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblKijyobaList;
    }
}
