/*
 * A panel that shows two kinds of comment HTML, each on its own tab, in an embedded browser.
 * SetData stores each page's HTML as the tag of the matching tab, then selects the first tab. The
 * selection handler loads the selected tab's HTML into the browser. DocumentCompleted then turns
 * off navigation again. For light users whose special flag is zero, the handlers load a fixed
 * notice page from the host instead of the comment HTML. Script on the loaded page can call the
 * public methods because the control is set as the browser's scripting object.
 */
using Com.Solvaza.Common;
using Com.Solvaza.Common.Forms;
using Com.Solvaza.CreateWindow;
using Com.Solvaza.DataClass;
using Com.Solvaza.SearchCondition;
using Com.Solvaza.TorrelinInterface;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;

namespace Com.Solvaza.Comment
{
    [ComVisible(true), PermissionSet(SecurityAction.Demand, Name="FullTrust")]
    public class CommentWindow : UserControl, BaseInterface
    {
        private ITotalControl control;
        private CustomTabHeader CTB_CommentType;
        private CommentDataClass CurrentData;
        private IContainer components;
        private Rectangle browserBounds;
        private Rectangle winBodyBounds;
        private string[] pageTitle = new string[] { "関係者", "記者" };
        private CustomWebBrowser WB_Comment;
        private Torrelin36TabWindow Win_Body;

        /// <summary>
        /// InitializeComponent must run first, because InitializeWindow reads Win_Body and
        /// WB_Comment, which it creates.
        /// </summary>
        public CommentWindow(ITotalControl control)
        {
            this.control = control;
            this.InitializeComponent();
            base.Visible = false;
            this.InitializeWindow();
        }

        private void InitializeWindow()
        {
            base.Location = new Point(4, 100);
            // This gives 1016 by 631 pixels, replacing the 1016 by 629 set in InitializeComponent.
            base.Size = new Size(0x3f8, 0x277);
            this.Win_Body.Size = new Size(0x3ea, 0x26a);
            this.Win_Body.WindowReSize(Torrelin36TabWindow.SizeType.bg_1002);
            this.CTB_CommentType = new CustomTabHeader(this.pageTitle.Length, CustomTabHeader.ImageType.Tab80);
            // The width is the body width minus the tab header's X offset on each side, so the
            // margins are equal.
            this.CTB_CommentType.Size = new Size(this.Win_Body.Width - (this.CTB_CommentType.Location.X * 2), this.CTB_CommentType.Height);
            this.Win_Body.Controls.Add(this.CTB_CommentType);
            this.CTB_CommentType.ClearPage();
            foreach (string str in this.pageTitle)
            {
                this.CTB_CommentType.AddPage(str);
            }
            this.CTB_CommentType.BringToFront();
            this.CTB_CommentType.SelectedIndexChanged += new EventHandler(this.CTB_CommentType_SelectedIndexChanged);
            // The browser fills the window's inner area, and both bounds are saved so that
            // ReSetWindowSize can restore them after ChangeWindowSize has altered the heights.
            this.WB_Comment.Bounds = this.Win_Body.insideArea;
            this.winBodyBounds = this.Win_Body.Bounds;
            this.browserBounds = this.WB_Comment.Bounds;
            // Script in the page can call the public methods of this control, such as
            // DispDetailHorseWindow; the class is marked ComVisible for that.
            this.WB_Comment.ObjectForScripting = this;
        }

        public void SetData(IBaseDataClass Data)
        {
            // The cast throws InvalidCastException for any other data type.
            this.CurrentData = (CommentDataClass) Data;
            // Both tags are cleared first, so a page missing from the new data does not keep the
            // previous record's HTML.
            this.CTB_CommentType.SetPageTag(0, "");
            this.CTB_CommentType.SetPageTag(1, "");
            for (int i = 0; i < this.CurrentData.HtmlList.Count; i++)
            {
                // Unknown PageInfo values are ignored, and a duplicate value overwrites the
                // earlier one.
                switch (this.CurrentData.HtmlList[i].PageInfo)
                {
                    case "CommentConcerned":
                        this.CTB_CommentType.SetPageTag(0, this.CurrentData.HtmlList[i].HtmlText);
                        break;

                    case "CommentWriter":
                        this.CTB_CommentType.SetPageTag(1, this.CurrentData.HtmlList[i].HtmlText);
                        break;
                }
            }
            // If there is no writer HTML, only the first tab title is shown.
            if (string.IsNullOrEmpty(this.CTB_CommentType.GetPageTag(1)))
            {
                string[] pageTitle = new string[] { this.pageTitle[0] };
                this.CTB_CommentType.ReSetPageTitle(pageTitle);
            }
            else
            {
                this.CTB_CommentType.ReSetPageTitle(this.pageTitle);
            }
            if (CMN.LightUser && (CMN.GmemSpecialFlg == 0))
            {
                try
                {
                    this.WB_Comment.AllowNavigation = true;
                    this.WB_Comment.Navigate(CMN.HOST_NAME + ClassConst.DISP_NOLICENSE_URL3);
                    // After a successful navigation the method returns, so the local comment HTML
                    // is never loaded. If Navigate throws, the method falls through and shows that
                    // HTML instead.
                    return;
                }
                catch
                {
                }
            }
            this.WB_Comment.CustomDocument = null;
            // The handler is called directly here, so the first tab's HTML is loaded even when the
            // selected index does not actually change.
            this.CTB_CommentType.SelectedIdx = 0;
            this.CTB_CommentType_SelectedIndexChanged(this.CTB_CommentType, null);
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void DispDetailHorseWindow(string horseid)
        {
            HorseDetailSearchCondition condition = new HorseDetailSearchCondition(horseid);
            ICreateWindow detailWindow = CreateHorseDetailWindow.GetInstance(condition);
            this.control.CreateWindow(detailWindow);
        }

        public void DispInfomationWindow(string url)
        {
            Uri uri;
            // Only absolute http or https URLs are opened, in the system's default handler;
            // anything else is ignored.
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || ((uri.Scheme != Uri.UriSchemeHttp) && (uri.Scheme != Uri.UriSchemeHttps)))
            {
                return;
            }
            Process.Start(uri.AbsoluteUri);
        }

        private void CTB_CommentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CMN.LightUser && (CMN.GmemSpecialFlg == 0))
            {
                try
                {
                    this.WB_Comment.AllowNavigation = true;
                    this.WB_Comment.Navigate(CMN.HOST_NAME + ClassConst.DISP_NOLICENSE_URL3);
                    return;
                }
                catch
                {
                }
            }
            // The document is cleared before the selected tab's HTML is assigned.
            this.WB_Comment.CustomDocument = null;
            this.WB_Comment.CustomDocument = this.CTB_CommentType.GetSelectedPageTag();
        }

        /// <summary>
        /// Navigation is allowed only while a page loads and is turned off once loading completes.
        /// For licensed users, CheckDisplayPage also gates the horse-image marking.
        /// </summary>
        private void WB_Comment_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (CMN.LightUser && (CMN.GmemSpecialFlg == 0))
            {
                this.WB_Comment.AllowNavigation = false;
            }
            else if (this.WB_Comment.CheckDisplayPage())
            {
                this.WB_Comment.AllowNavigation = false;
                CMN.SetCheckHorseImage(this.WB_Comment.Document, CMN.SetCheckHorseType.All);
            }
        }

        private void InitializeComponent()
        {
            this.Win_Body = new Torrelin36TabWindow();
            this.WB_Comment = new CustomWebBrowser();
            this.Win_Body.SuspendLayout();
            base.SuspendLayout();
            this.Win_Body.BackColor = Color.White;
            this.Win_Body.BackgroundImageLayout = ImageLayout.None;
            this.Win_Body.Controls.Add(this.WB_Comment);
            this.Win_Body.Location = new Point(6, 6);
            this.Win_Body.Name = "torrelin36TabWindow1";
            this.Win_Body.Size = new Size(0x3ea, 0x26f);
            this.Win_Body.TabIndex = 9;
            this.WB_Comment.AllowNavigation = false;
            this.WB_Comment.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.WB_Comment_DocumentCompleted);
            this.WB_Comment.Location = new Point(0x18, 0x20);
            this.WB_Comment.MinimumSize = new Size(0x11, 0x12);
            this.WB_Comment.Name = "webBrowser";
            this.WB_Comment.Size = new Size(0xc4, 0x175);
            this.WB_Comment.TabIndex = 6;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.Controls.Add(this.Win_Body);
            this.Font = new Font("ＭＳ Ｐゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x80);
            base.Name = "CommentWindow";
            base.Size = new Size(0x3f8, 0x275);
            this.Win_Body.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        public void ChangeWindowSize(Size size)
        {
            // Only heights change, by the signed delta. For example, -50 shrinks the control, the
            // browser and the body by 50 each, while the widths stay the same.
            base.Height += size.Height;
            this.WB_Comment.Height += size.Height;
            this.Win_Body.Height += size.Height;
        }

        public void OwnClose()
        {
        }

        public void ReSetWindowSize()
        {
            // This restores the position, the size and the bounds saved in InitializeWindow,
            // undoing any ChangeWindowSize calls.
            base.Location = new Point(4, 100);
            base.Size = new Size(0x3f8, 0x277);
            this.WB_Comment.Bounds = this.browserBounds;
            this.Win_Body.Bounds = this.winBodyBounds;
        }
    }
}
