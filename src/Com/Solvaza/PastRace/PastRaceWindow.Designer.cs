namespace Com.Solvaza.PastRace
{
    partial class PastRaceWindow
    {
        private System.ComponentModel.IContainer components = null;

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.cmbYear = new Com.Solvaza.Common.Forms.CustomComboBox();
            this.torrelin36TabWindow1 = new Com.Solvaza.Common.Torrelin36TabWindow();
            this.webBrowser1 = new Com.Solvaza.Common.Forms.CustomWebBrowser();
            this.cmbPlace = new Com.Solvaza.Common.Forms.CustomComboBox();
            this.pnlColumnList = new System.Windows.Forms.Panel();
            this.lblColumnList = new System.Windows.Forms.Label();
            this.torrelin36TabWindow1.SuspendLayout();
            this.pnlColumnList.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbYear
            // 
            this.cmbYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbYear.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbYear.FormatString = "0000年";
            this.cmbYear.FormattingEnabled = true;
            this.cmbYear.Location = new System.Drawing.Point(2, 43);
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.Size = new System.Drawing.Size(76, 21);
            this.cmbYear.TabIndex = 0;
            // 
            // torrelin36TabWindow1
            // 
            this.torrelin36TabWindow1.BackColor = System.Drawing.Color.White;
            this.torrelin36TabWindow1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.torrelin36TabWindow1.Controls.Add(this.webBrowser1);
            this.torrelin36TabWindow1.Location = new System.Drawing.Point(6, 77);
            this.torrelin36TabWindow1.Name = "torrelin36TabWindow1";
            this.torrelin36TabWindow1.Size = new System.Drawing.Size(1002, 618);
            this.torrelin36TabWindow1.TabIndex = 2;
            // 
            // webBrowser1
            // 
            this.webBrowser1.CustomDocument = null;
            this.webBrowser1.Location = new System.Drawing.Point(7, 28);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(270, 191);
            this.webBrowser1.TabIndex = 4;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // cmbPlace
            // 
            this.cmbPlace.DropDownHeight = 147;
            this.cmbPlace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlace.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbPlace.FormattingEnabled = true;
            this.cmbPlace.IntegralHeight = false;
            this.cmbPlace.Items.AddRange(new object[] {
            "2006年"});
            this.cmbPlace.Location = new System.Drawing.Point(92, 43);
            this.cmbPlace.Name = "cmbPlace";
            this.cmbPlace.Size = new System.Drawing.Size(60, 21);
            this.cmbPlace.TabIndex = 0;
            // 
            // pnlColumnList
            // 
            this.pnlColumnList.Controls.Add(this.lblColumnList);
            this.pnlColumnList.Controls.Add(this.cmbPlace);
            this.pnlColumnList.Controls.Add(this.cmbYear);
            this.pnlColumnList.Location = new System.Drawing.Point(2, 5);
            this.pnlColumnList.Name = "pnlColumnList";
            this.pnlColumnList.Size = new System.Drawing.Size(564, 69);
            this.pnlColumnList.TabIndex = 3;
            // 
            // lblColumnList
            // 
            this.lblColumnList.AutoSize = true;
            this.lblColumnList.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblColumnList.Location = new System.Drawing.Point(8, 8);
            this.lblColumnList.Name = "lblColumnList";
            this.lblColumnList.Size = new System.Drawing.Size(131, 16);
            this.lblColumnList.TabIndex = 0;
            this.lblColumnList.Text = "過去のレース一覧";
            // 
            // PastRaceWindow
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.torrelin36TabWindow1);
            this.Controls.Add(this.pnlColumnList);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Location = new System.Drawing.Point(4, 100);
            this.Name = "PastRaceWindow";
            this.Size = new System.Drawing.Size(1018, 711);
            this.torrelin36TabWindow1.ResumeLayout(false);
            this.pnlColumnList.ResumeLayout(false);
            this.pnlColumnList.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Com.Solvaza.Common.Forms.CustomComboBox cmbYear;
        private Common.Torrelin36TabWindow torrelin36TabWindow1;
        private System.Windows.Forms.Panel pnlColumnList;
        private System.Windows.Forms.Label lblColumnList;
        private Com.Solvaza.Common.Forms.CustomComboBox cmbPlace;
        private Com.Solvaza.Common.Forms.CustomWebBrowser webBrowser1;
    }
}
