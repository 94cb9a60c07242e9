#pragma warning disable 1591

namespace Com.Solvaza.TrainingSokuho
{
    partial class TrainingSokuhoWindow
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true。マネージ リソースを破棄しない場合は false。</param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrainingSokuhoWindow));
            this.torrelin36TabWindow = new Com.Solvaza.Common.Torrelin36TabWindow();
            this.webBrowser = new Com.Solvaza.Common.Forms.CustomWebBrowser();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblNextMonthButton = new System.Windows.Forms.Label();
            this.imgListNextAllow = new System.Windows.Forms.ImageList(this.components);
            this.lblLastMonthButton = new System.Windows.Forms.Label();
            this.imgListLastAllow = new System.Windows.Forms.ImageList(this.components);
            this.cmbKaisaiDate = new Com.Solvaza.Common.Forms.CustomComboBox();
            this.lblNextDay = new System.Windows.Forms.Label();
            this.lblLastDay = new System.Windows.Forms.Label();
            this.torrelin36TabWindow.SuspendLayout();
            this.SuspendLayout();
            // 
            // torrelin36TabWindow1
            // 
            this.torrelin36TabWindow.BackColor = System.Drawing.Color.White;
            this.torrelin36TabWindow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.torrelin36TabWindow.Controls.Add(this.webBrowser);
            this.torrelin36TabWindow.Location = new System.Drawing.Point(11, 108);
            this.torrelin36TabWindow.Name = "torrelin36TabWindow1";
            this.torrelin36TabWindow.Size = new System.Drawing.Size(1002, 617);
            this.torrelin36TabWindow.TabIndex = 9;
            // 
            // webBrowser1
            // 
            this.webBrowser.CausesValidation = false;
            this.webBrowser.CustomDocument = null;
            this.webBrowser.Location = new System.Drawing.Point(353, 28);
            this.webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser.Name = "webBrowser1";
            this.webBrowser.Size = new System.Drawing.Size(276, 250);
            this.webBrowser.TabIndex = 4;
            this.webBrowser.Url = new System.Uri("", System.UriKind.Relative);
            this.webBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTitle.Location = new System.Drawing.Point(12, 39);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(72, 16);
            this.lblTitle.TabIndex = 10;
            this.lblTitle.Text = "調教速報";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNextMonthButton
            // 
            this.lblNextMonthButton.BackColor = System.Drawing.Color.Transparent;
            this.lblNextMonthButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblNextMonthButton.ImageIndex = 0;
            this.lblNextMonthButton.ImageList = this.imgListNextAllow;
            this.lblNextMonthButton.Location = new System.Drawing.Point(197, 76);
            this.lblNextMonthButton.Name = "lblNextMonthButton";
            this.lblNextMonthButton.Size = new System.Drawing.Size(17, 17);
            this.lblNextMonthButton.TabIndex = 14;
            this.lblNextMonthButton.Click += new System.EventHandler(this.button1_Click);
            // 
            // imgListNextAllow
            // 
            this.imgListNextAllow.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListNextAllow.ImageStream")));
            this.imgListNextAllow.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListNextAllow.Images.SetKeyName(0, "arrow_right.gif");
            // 
            // lblLastMonthButton
            // 
            this.lblLastMonthButton.BackColor = System.Drawing.Color.Transparent;
            this.lblLastMonthButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblLastMonthButton.ImageIndex = 0;
            this.lblLastMonthButton.ImageList = this.imgListLastAllow;
            this.lblLastMonthButton.Location = new System.Drawing.Point(37, 76);
            this.lblLastMonthButton.Name = "lblLastMonthButton";
            this.lblLastMonthButton.Size = new System.Drawing.Size(17, 17);
            this.lblLastMonthButton.TabIndex = 13;
            this.lblLastMonthButton.Click += new System.EventHandler(this.button2_Click);
            // 
            // imgListLastAllow
            // 
            this.imgListLastAllow.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListLastAllow.ImageStream")));
            this.imgListLastAllow.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListLastAllow.Images.SetKeyName(0, "arrow_left.gif");
            // 
            // cmbKaisaiDate
            // 
            this.cmbKaisaiDate.BackColor = System.Drawing.Color.White;
            this.cmbKaisaiDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKaisaiDate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbKaisaiDate.FormatString = "D";
            this.cmbKaisaiDate.FormattingEnabled = true;
            this.cmbKaisaiDate.IntegralHeight = false;
            this.cmbKaisaiDate.Location = new System.Drawing.Point(54, 73);
            this.cmbKaisaiDate.Name = "cmbKaisaiDate";
            this.cmbKaisaiDate.Size = new System.Drawing.Size(142, 21);
            this.cmbKaisaiDate.TabIndex = 12;
            this.cmbKaisaiDate.SelectionChangeCommitted += new System.EventHandler(this.cmbKaisaiDate_SelectionChangeCommitted);
            // 
            // lblNextDay
            // 
            this.lblNextDay.AutoSize = true;
            this.lblNextDay.BackColor = System.Drawing.Color.Transparent;
            this.lblNextDay.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblNextDay.ForeColor = System.Drawing.Color.White;
            this.lblNextDay.Location = new System.Drawing.Point(212, 78);
            this.lblNextDay.Name = "lblNextDay";
            this.lblNextDay.Size = new System.Drawing.Size(33, 13);
            this.lblNextDay.TabIndex = 16;
            this.lblNextDay.Text = "翌日";
            // 
            // lblLastDay
            // 
            this.lblLastDay.AutoSize = true;
            this.lblLastDay.BackColor = System.Drawing.Color.Transparent;
            this.lblLastDay.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLastDay.ForeColor = System.Drawing.Color.White;
            this.lblLastDay.Location = new System.Drawing.Point(7, 78);
            this.lblLastDay.Name = "lblLastDay";
            this.lblLastDay.Size = new System.Drawing.Size(33, 13);
            this.lblLastDay.TabIndex = 15;
            this.lblLastDay.Text = "前日";
            // 
            // TrainingSokuhoWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 738);
            this.Controls.Add(this.lblNextMonthButton);
            this.Controls.Add(this.lblLastMonthButton);
            this.Controls.Add(this.cmbKaisaiDate);
            this.Controls.Add(this.lblNextDay);
            this.Controls.Add(this.lblLastDay);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.torrelin36TabWindow);
            this.Name = "TrainingSokuhoWindow";
            this.Text = "調教速報";
            this.Controls.SetChildIndex(this.torrelin36TabWindow, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.minLabel, 0);
            this.Controls.SetChildIndex(this.maxLabel, 0);
            this.Controls.SetChildIndex(this.closeLabel, 0);
            this.Controls.SetChildIndex(this.bottomPanel, 0);
            this.Controls.SetChildIndex(this.leftPanel, 0);
            this.Controls.SetChildIndex(this.rightPanel, 0);
            this.Controls.SetChildIndex(this.lblLastDay, 0);
            this.Controls.SetChildIndex(this.lblNextDay, 0);
            this.Controls.SetChildIndex(this.cmbKaisaiDate, 0);
            this.Controls.SetChildIndex(this.lblLastMonthButton, 0);
            this.Controls.SetChildIndex(this.lblNextMonthButton, 0);
            this.torrelin36TabWindow.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Com.Solvaza.Common.Torrelin36TabWindow torrelin36TabWindow;
        private Common.Forms.CustomWebBrowser webBrowser;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblNextMonthButton;
        private System.Windows.Forms.Label lblLastMonthButton;
        private Common.Forms.CustomComboBox cmbKaisaiDate;
        private System.Windows.Forms.Label lblNextDay;
        private System.Windows.Forms.Label lblLastDay;
        private System.Windows.Forms.ImageList imgListNextAllow;
        private System.Windows.Forms.ImageList imgListLastAllow;
    }
}
#pragma warning restore 1591
