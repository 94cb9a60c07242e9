using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Com.Solvaza.Common;
using Com.Solvaza.DataClass;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.Common.Forms;
using Com.Solvaza.SearchCondition;
using Com.Solvaza.CreateWindow;

namespace Com.Solvaza.ColumnList
{
	public partial class ColumnListWindow
	{
        /// <summary> 必要なデザイナ変数です。 </summary>
        private IContainer components;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を変更してはいけません。
        /// </summary>
        private void InitializeComponent()
		{
            this.pnlColumnList = new System.Windows.Forms.Panel();
            this.lblColumnList = new System.Windows.Forms.Label();
            this.torrelin36TabWindow1 = new Torrelin36TabWindow();
            this.webBrowser1 = new CustomWebBrowser();
            this.pnlColumnList.SuspendLayout();
            this.torrelin36TabWindow1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlColumnList
            // 
            this.pnlColumnList.Controls.Add(this.lblColumnList);
            this.pnlColumnList.Location = new System.Drawing.Point(0, 5);
            this.pnlColumnList.Name = "pnlColumnList";
            this.pnlColumnList.Size = new System.Drawing.Size(564, 69);
            this.pnlColumnList.TabIndex = 2;
            // 
            // lblColumnList
            // 
            this.lblColumnList.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblColumnList.Location = new System.Drawing.Point(8, 8);
            this.lblColumnList.Name = "lblColumnList";
            this.lblColumnList.Size = new System.Drawing.Size(82, 16);
            this.lblColumnList.TabIndex = 0;
            this.lblColumnList.Text = "コラム一覧";
            // 
            // torrelin36TabWindow1
            // 
            this.torrelin36TabWindow1.BackColor = System.Drawing.Color.White;
            this.torrelin36TabWindow1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.torrelin36TabWindow1.Controls.Add(this.webBrowser1);
            this.torrelin36TabWindow1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.torrelin36TabWindow1.Location = new System.Drawing.Point(6, 77);
            this.torrelin36TabWindow1.Name = "torrelin36TabWindow1";
            this.torrelin36TabWindow1.Size = new System.Drawing.Size(1002, 618);
            this.torrelin36TabWindow1.TabIndex = 0;
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowNavigation = false;
            this.webBrowser1.CustomDocument = null;
            this.webBrowser1.Location = new System.Drawing.Point(5, 28);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(978, 590);
            this.webBrowser1.TabIndex = 1;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // ColumnListWindow
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlColumnList);
            this.Controls.Add(this.torrelin36TabWindow1);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Location = new System.Drawing.Point(4, 100);
            this.Name = "ColumnListWindow";
            this.Size = new System.Drawing.Size(1018, 711);
            this.pnlColumnList.ResumeLayout(false);
            this.torrelin36TabWindow1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		private Com.Solvaza.Common.Torrelin36TabWindow torrelin36TabWindow1;
		private CustomWebBrowser webBrowser1;
		private System.Windows.Forms.Panel pnlColumnList;
		private System.Windows.Forms.Label lblColumnList;
        private CustomNaviBotton[] naviBtn = new CustomNaviBotton[3];
        private string[] strNaviInfo = new string[3] { "予　想", "データ", "現場情報" };
	}
}
