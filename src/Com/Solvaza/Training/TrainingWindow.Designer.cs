namespace Com.Solvaza.Training
{
    partial class TrainingWindow
    {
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.webBrowser1 = new Com.Solvaza.Common.Forms.CustomWebBrowser();
            this.torrelin36TabWindow1 = new Com.Solvaza.Common.Torrelin36TabWindow();
            this.lblSokuho = new System.Windows.Forms.Label();
            this.torrelin36TabWindow1.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowNavigation = false;
            this.webBrowser1.Location = new System.Drawing.Point(9, 30);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(987, 585);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // torrelin36TabWindow1
            // 
            this.torrelin36TabWindow1.BackColor = System.Drawing.Color.White;
            this.torrelin36TabWindow1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.torrelin36TabWindow1.Controls.Add(this.lblSokuho);
            this.torrelin36TabWindow1.Controls.Add(this.webBrowser1);
            this.torrelin36TabWindow1.Location = new System.Drawing.Point(6, 6);
            this.torrelin36TabWindow1.Name = "torrelin36TabWindow1";
            this.torrelin36TabWindow1.Size = new System.Drawing.Size(1002, 623);
            this.torrelin36TabWindow1.TabIndex = 1;
            // 
            // lblSokuho
            // 
            this.lblSokuho.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSokuho.BackColor = System.Drawing.Color.FromArgb(96, 110, 207);
            this.lblSokuho.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSokuho.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSokuho.ForeColor = System.Drawing.Color.White;
            this.lblSokuho.Image = global::Com.Solvaza.Training.Properties.Resources.arrow_white;
            this.lblSokuho.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSokuho.Location = new System.Drawing.Point(927, 12);
            this.lblSokuho.Name = "lblSokuho";
            this.lblSokuho.Size = new System.Drawing.Size(68, 14);
            this.lblSokuho.TabIndex = 7;
            this.lblSokuho.Text = "調教速報";
            this.lblSokuho.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblSokuho.MouseLeave += new System.EventHandler(this.lblSokuho_MouseLeave);
            this.lblSokuho.Click += new System.EventHandler(this.lblSokuho_Click);
            this.lblSokuho.MouseEnter += new System.EventHandler(this.lblSokuho_MouseEnter);
            // 
            // TrainingWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.torrelin36TabWindow1);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "TrainingWindow";
            this.Size = new System.Drawing.Size(1016, 629);
            this.torrelin36TabWindow1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Com.Solvaza.Common.Forms.CustomWebBrowser webBrowser1;
        private Com.Solvaza.Common.Torrelin36TabWindow torrelin36TabWindow1;
        private System.Windows.Forms.Label lblSokuho;
    }
}
