/*
 * Logs in to a betting site and places a prepared purchase by scripting an embedded WebBrowser,
 * then hands the purchase data back through the SendIPATMessage delegate. The constructor only
 * starts navigation. Each later page load raises ipatBrowser_DocumentCompleted, which restyles the
 * page and dispatches on the URL path. That path runs: submit the ID, ask for the password in a
 * dialog, post the login form, jump to bet entry, fill the bet inputs from _ipatData, then show
 * the form so the user can confirm. The shared flags isError and reload change how later page
 * loads are handled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Com.Solvaza.Purchase
{
	public class PurchaseSendIPAT : Com.Solvaza.Common.BaseSolvaza, Com.Solvaza.TorrelinInterface.BaseInterface
	{
		/// <summary>
		/// ConclusionBet invokes this directly with no null test, so it must be assigned before the
		/// completion page loads.
		/// </summary>
		public PurchaseSendIPAT.SendIPATMessageDelegate SendIPATMessage;
		
		public PurchaseSendIPAT.ReceiveErrorMessageDelegate ReceiveErrorMessage;
		
		/// <summary>
		/// Set by DispErrorPage and DispPageError and never cleared here; once true, every later
		/// page load only shows the form.
		/// </summary>
		public bool isError;
		
		/// <summary>
		/// Set true once the confirmation page pw_741 has been shown; afterwards the pw_732 and
		/// pw_740 cases no longer resubmit when those pages load again.
		/// </summary>
		private bool reload;
		
		/// <summary>
		/// Passed unchanged to SendIPATMessage when the completion phrase is found.
		/// </summary>
		private string[] _sendData;
		
		/// <summary>
		/// SetBetData writes entry i into the input named i+1 in three digits, so it needs at least
		/// 255 entries.
		/// </summary>
		private List<string> _ipatData;
		
		/// <summary>
		/// Filled by the password dialog's event through SetIPATPassWord; SetUserInfoAtLogin reads
		/// it for the "p" and "u" inputs.
		/// </summary>
		private string _ipatPassWord;
		
		private IContainer components = null;
		
		private WebBrowser ipatBrowser;
		
		/// <summary>
		/// The form stays hidden while the scripted steps run; it is shown only on the confirmation
		/// page or after an error.
		/// </summary>
		public PurchaseSendIPAT(string[] sendData, List<string> ipatData)
		{
			this.InitializeComponent();
			base.Visible = false;
			// The second entry sits at index 1, which the mouse-click handler treats as the help
			// item.
			string[] array = new string[]{"IPAT投票", "ヘルプ"};
			base.Initialize(array, false, "IPAT投票", 1, false, false);
			this.MouseClick += new MouseEventHandler(this.UmasaburoFormMouseClickedEventHandler);
			this.canResize = false;
			this._sendData = sendData;
			this._ipatData = ipatData;
			// These three settings stop dropping files, the context menu and browser shortcuts
			// inside the embedded page.
			this.ipatBrowser.AllowWebBrowserDrop = false;
			this.ipatBrowser.IsWebBrowserContextMenuEnabled = false;
			this.ipatBrowser.WebBrowserShortcutsEnabled = false;
			// Navigation starts last; its completion reaches the "/" case, and every further step
			// runs from DocumentCompleted.
			this.ipatBrowser.Navigate(Com.Solvaza.Common.ClassConst.IPAT_TOP_URL);
		}
		
		/// <summary>
		/// These interface and base overrides do nothing for this form.
		/// </summary>
		public void SetData(Com.Solvaza.TorrelinInterface.IBaseDataClass data)
		{
		}
		
		public override void ChangeWindowSize(Size size)
		{
		}
		
		public override void ReSetWindowSize()
		{
		}
		
		public void OwnClose()
		{
			base.Close();
		}
		
		private void closeLabel_Click(object sender, EventArgs e)
		{
			base.Close();
		}
		
		/// <summary>
		/// Each completed document is dispatched here by path; ordinary pages go through SetStyle
		/// first, and each case either submits a form, leading to another load, or stops.
		/// </summary>
		private void ipatBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			WebBrowser webBrowser = sender as WebBrowser;
			if (webBrowser == null)
			{
				return;
			}
			// Once an error page has been requested, its load is only made visible and is not
			// parsed.
			if (this.isError)
			{
				base.Visible = true;
				this.Refresh();
				return;
			}
			this.SetStyle();
			// LocalPath drops the host and query, so each case matches on the path alone.
			string localPath = webBrowser.Url.LocalPath;
			switch (localPath)
			{
			// An "OutOfService" text or a missing "uh" element leads to the first error page; a
			// failed ID submission leads to the second.
			case "/":
			{
				if (this.ipatBrowser.Document.Body.InnerText.Contains("OutOfService"))
				{
					this.DispErrorPage(webBrowser);
					return;
				}
				HtmlElementCollection elementsByName = this.ipatBrowser.Document.All.GetElementsByName("uh");
				if (elementsByName == null || elementsByName.Count == 0)
				{
					this.DispErrorPage(webBrowser);
					return;
				}
				if (this.SendINETID())
				{
					return;
				}
				this.DispPageError(webBrowser);
				return;
			}
			// ShowDialog blocks until the dialog closes, and its event stores the password before
			// SetUserInfoAtLogin reads it; any result other than OK closes the whole form.
			case "/sp/":
			{
				PassWordNumber passWordNumber = new PassWordNumber();
				passWordNumber.IPATPassWordMessage += this.SetIPATPassWord;
				DialogResult dialogResult = passWordNumber.ShowDialog();
				passWordNumber.Dispose();
				if (dialogResult != DialogResult.OK)
				{
					base.Close();
					return;
				}
				if (this.SetUserInfoAtLogin())
				{
					return;
				}
				this.DispPageError(webBrowser);
				return;
			}
			// Pauses two seconds on the calling thread, then closes the form.
			case "/sp/tmpl/pw_end_170929.html":
				Thread.Sleep(2000);
				base.Close();
				return;
			// When "nbf" elements exist, the bet page is requested only before reload is set;
			// otherwise FORM0 is submitted unchanged, which produces another load.
			case "/sp/pw_732_i.cgi":
			{
				HtmlElementCollection elementsByName2 = this.ipatBrowser.Document.All.GetElementsByName("nbf");
				if (elementsByName2 != null && elementsByName2.Count != 0)
				{
					if (!this.reload && !this.GoNextPage())
					{
						this.DispPageError(webBrowser);
					}
					return;
				}
				this.ipatBrowser.Document.Forms["FORM0"].InvokeMember("submit");
				return;
			}
			// Any exception while submitting FORM0 leads to the second error page.
			case "/sp/pw_733_i.cgi":
				try
				{
					this.ipatBrowser.Document.Forms["FORM0"].InvokeMember("submit");
				}
				catch
				{
					this.DispPageError(webBrowser);
				}
				return;
			case "/sp/pw_740_i.cgi":
				if (!this.reload && !this.SetBetData())
				{
					this.DispPageError(webBrowser);
				}
				return;
			// The form becomes visible and reload is set even when SetUserInfo fails, in which
			// case the error navigation is already under way.
			case "/sp/pw_741_i.cgi":
				if (!this.SetUserInfo())
				{
					this.DispPageError(webBrowser);
				}
				base.Visible = true;
				this.Refresh();
				this.reload = true;
				return;
			// Without the fixed completion phrase in the body nothing happens and the visible page
			// stays as it is.
			case "/sp/pw_742_i.cgi":
				if (!this.ipatBrowser.Document.Body.InnerText.Contains("ご投票ありがとうございました"))
				{
					return;
				}
				this.ConclusionBet();
				return;
			default:
				return;
			}
		}
		
		/// <summary>
		/// Opens the help address only when menu item 1 is selected; any exception from
		/// Process.Start is swallowed.
		/// </summary>
		private void UmasaburoFormMouseClickedEventHandler(object sender, MouseEventArgs e)
		{
			try
			{
				if (base.IsSelected && base.SelectedIndex == 1)
				{
					Process.Start(Com.Solvaza.Common.ClassConst.HELP_LINK_URL);
				}
			}
			catch
			{
			}
		}
		
		private void ConclusionBet()
		{
			this.SendIPATMessage(this._sendData);
		}
		
		/// <summary>
		/// Writes ipID into "inetid", points FORM1 at the /sp/ path in the same window (empty
		/// target), replaces its onSubmit handler and submits. Any exception, such as a missing
		/// element or form, returns false.
		/// </summary>
		private bool SendINETID()
		{
			try
			{
				this.ipatBrowser.Document.GetElementById("inetid").SetAttribute("VALUE", Com.Solvaza.Common.SetUp.data.ipID);
				this.ipatBrowser.Document.Forms["FORM1"].SetAttribute("Action", "https://www.ipat.jra.go.jp/sp/");
				this.ipatBrowser.Document.Forms["FORM1"].SetAttribute("target", "");
				this.ipatBrowser.Document.Forms["FORM1"].SetAttribute("onSubmit", "javascript:return");
				this.ipatBrowser.Document.Forms["FORM1"].InvokeMember("submit");
			}
			catch
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Redirects FORM0 to pw_740 with a replaced onSubmit handler and submits; it returns false
		/// if FORM0 is absent or a call throws.
		/// </summary>
		private bool GoNextPage()
		{
			try
			{
				this.ipatBrowser.Document.Forms["FORM0"].SetAttribute("ACTION", "https://www.ipat.jra.go.jp/sp/pw_740_i.cgi");
				this.ipatBrowser.Document.Forms["FORM0"].SetAttribute("onSubmit", "javascript:return");
				this.ipatBrowser.Document.Forms["FORM0"].InvokeMember("submit");
			}
			catch
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Inputs are looked up by zero-padded names. For example, i = 0 writes _ipatData[0] into
		/// "001" and i = 254 writes _ipatData[254] into "255". A missing input or a short list
		/// throws, so false is returned and form "s" is not submitted, although the earlier inputs
		/// may already be filled.
		/// </summary>
		private bool SetBetData()
		{
			try
			{
				this.ipatBrowser.Document.Forms["s"].SetAttribute("onSubmit", "jarascript:return");
				HtmlElementCollection elementsByTagName = this.ipatBrowser.Document.Forms["s"].GetElementsByTagName("INPUT");
				
				
				for (int i = 0; i < 255; i++)
				{
					string tagName = string.Format("{0:000}", i + 1);
					elementsByTagName[tagName].SetAttribute("VALUE", this._ipatData[i]);
				}
				this.ipatBrowser.Document.Forms["s"].InvokeMember("submit");
			}
			catch
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Gives focus to each input named "s" and submits nothing, leaving the final step to the
		/// user; a page with no inputs returns false.
		/// </summary>
		private bool SetUserInfo()
		{
			try
			{
				HtmlElementCollection elementsByTagName = this.ipatBrowser.Document.GetElementsByTagName("INPUT");
				if (elementsByTagName.Count <= 0)
				{
					return false;
				}
				foreach (HtmlElement htmlElement in elementsByTagName)
				{
					if (htmlElement.Name.Equals("s"))
					{
						htmlElement.InvokeMember("focus");
					}
				}
			}
			catch
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Fills FORM0 from SetUp.data and the stored password, then posts it to pw_732. The "u"
		/// value joins ipMNum, the password and ipPNUM in that order.
		/// </summary>
		private bool SetUserInfoAtLogin()
		{
			try
			{
				foreach (HtmlElement htmlElement in this.ipatBrowser.Document.Forms["FORM0"].GetElementsByTagName("INPUT"))
				{
					if (htmlElement.Name.Equals("i"))
					{
						// The "i", "r", "p" and "lf" inputs are written only when they already
						// have a value attribute; "u" is written unconditionally.
						if (htmlElement.GetAttribute("value") != null)
						{
							htmlElement.SetAttribute("value", Com.Solvaza.Common.SetUp.data.ipMNum);
						}
					}
					else if (htmlElement.Name.Equals("r"))
					{
						if (htmlElement.GetAttribute("value") != null)
						{
							htmlElement.SetAttribute("value", Com.Solvaza.Common.SetUp.data.ipPNUM);
						}
					}
					else if (htmlElement.Name.Equals("p"))
					{
						if (htmlElement.GetAttribute("value") != null)
						{
							htmlElement.SetAttribute("value", this._ipatPassWord);
						}
					}
					else if (htmlElement.Name.Equals("lf"))
					{
						if (htmlElement.GetAttribute("value") != null)
						{
							htmlElement.SetAttribute("value", "0");
						}
					}
					else if (htmlElement.Name.Equals("inetid"))
					{
						// Clearing OuterHtml removes the "inetid" input from the form before it is
						// posted.
						htmlElement.OuterHtml = "";
					}
					else if (htmlElement.Name.Equals("u"))
					{
						htmlElement.SetAttribute("value", Com.Solvaza.Common.SetUp.data.ipMNum + this._ipatPassWord + Com.Solvaza.Common.SetUp.data.ipPNUM);
					}
				}
				this.ipatBrowser.Document.Forms["FORM0"].SetAttribute("action", "https://www.ipat.jra.go.jp/sp/pw_732_i.cgi");
				this.ipatBrowser.Document.Forms["FORM0"].SetAttribute("onSubmit", "javascript:return");
				this.ipatBrowser.Document.Forms["FORM0"].InvokeMember("submit");
			}
			catch
			{
				return false;
			}
			return true;
		}
		
		private void SetIPATPassWord(string pass)
		{
			this._ipatPassWord = pass;
		}
		
		/// <summary>
		/// isError is set right after the navigation starts, so when the error page finishes
		/// loading, DocumentCompleted only shows the form. DispPageError below does the same with
		/// the second error address.
		/// </summary>
		private void DispErrorPage(WebBrowser target)
		{
			target.Navigate(Com.Solvaza.Common.CMN.HOST_NAME + Com.Solvaza.Common.ClassConst.IPAT_ERROR_URL);
			this.isError = true;
		}
		
		private void DispPageError(WebBrowser target)
		{
			target.Navigate(Com.Solvaza.Common.CMN.HOST_NAME + Com.Solvaza.Common.ClassConst.IPAT_ERROR_URL2);
			this.isError = true;
		}
		
		/// <summary>
		/// Applies inline styles by class name. The first exception stops the remaining rules and
		/// returns false, and the caller ignores the result.
		/// </summary>
		private bool SetStyle()
		{
			try
			{
				foreach (HtmlElement htmlElement in this.ipatBrowser.Document.GetElementsByTagName("h1"))
				{
					if (htmlElement.GetAttribute("className").Equals("ui-title"))
					{
						htmlElement.Style = "position: relative;padding: 3px 10px;border-top: 1px solid #cbd5d0;border-bottom: 1px solid #464646;background-image: linear-gradient(to top, #156B01, #166F0B, #3A8927, #69A85B);";
					}
				}
				foreach (HtmlElement htmlElement2 in this.ipatBrowser.Document.GetElementsByTagName("h2"))
				{
					if (htmlElement2.GetAttribute("className").Equals("contentHeading"))
					{
						htmlElement2.Style = "position: relative;padding: 3px 10px;border-top: 1px solid #cbd5d0;border-bottom: 1px solid #464646;background-image: linear-gradient(to top, #8a918d, #9ca6a1);";
					}
				}
				
				foreach (HtmlElement htmlElement in this.ipatBrowser.Document.GetElementsByTagName("ul"))
				{
					if (htmlElement.GetAttribute("className").Equals("amountDisplay"))
					{
						htmlElement.Style = "background-image: linear-gradient(to top,#f2f2f2 3%, #fAfAfA 8%, #ffffff 15%, #ffffff 85%, #fAfAfA 92%, #f2f2f2 97%);";
					}
					if (htmlElement.GetAttribute("className").Equals("msgList"))
					{
						foreach (HtmlElement msgItem in htmlElement.GetElementsByTagName("li"))
						{
							msgItem.Style = "position: relative;padding: 3px 10px;border-top: 1px solid #464646;border-bottom: 1px solid #464646;background-image: linear-gradient(to top, #E2E2E2, #FEFEFE);";
						}
					}
					if (htmlElement.GetAttribute("className").Equals("voteMenuList"))
					{
						foreach (HtmlElement htmlElement3 in htmlElement.GetElementsByTagName("li"))
						{
							htmlElement3.Style = "position: relative;padding: 3px 10px;border-top: 1px solid #464646;border-bottom: 1px solid #464646;background-image: linear-gradient(to top, #E2E2E2, #FEFEFE);";
							foreach (HtmlElement htmlElement4 in htmlElement3.GetElementsByTagName("a"))
							{
								if (htmlElement4.GetAttribute("className").Equals("ui-link"))
								{
									htmlElement4.Style = "position: relative;background-image: linear-gradient(to top, #E2E2E2, #FEFEFE);";
								}
							}
						}
					}
				}
				foreach (HtmlElement htmlElement in this.ipatBrowser.Document.GetElementsByTagName("div"))
				{
					if (htmlElement.GetAttribute("className").Equals("btnWrap"))
					{
						foreach (HtmlElement wrapList in htmlElement.GetElementsByTagName("ul"))
						{
							wrapList.Style = "display: -ms-flexbox;";
						}
					}
					if (htmlElement.GetAttribute("className").Equals("detailContentHeading"))
					{
						htmlElement.Style = "position: relative;padding: 3px 10px;border-top: 1px solid #cbd5d0;border-bottom: 1px solid #464646;background-image: linear-gradient(to top, #8a918d, #9ca6a1);";
					}
					if (htmlElement.GetAttribute("className").Equals("state_close"))
					{
						htmlElement.Style = "position: relative;padding: 3px 10px;border-top: 1px solid #ffd1d1;background-image: linear-gradient(to top, #FFA1A1, #FF4747);";
					}
					// Any class starting with "maxPrice" gets a grey header, or a red one when it
					// contains "maxPrice_colorAccent"; its "ui-link" anchors are then restyled as
					// well.
					if (htmlElement.GetAttribute("className").StartsWith("maxPrice"))
					{
						if (htmlElement.GetAttribute("className").Contains("maxPrice_colorAccent"))
						{
							htmlElement.Style = "position: relative;padding: 3px 10px;border-top: 1px solid #cbd5d0;border-bottom: 1px solid #464646;background-image: linear-gradient(to top, #FF0205, #FF5A40);";
						}
						else
						{
							htmlElement.Style = "position: relative;padding: 3px 10px;border-top: 1px solid #cbd5d0;border-bottom: 1px solid #464646;background-image: linear-gradient(to top, #8a918d, #9ca6a1);";
						}
						foreach (HtmlElement htmlElement5 in htmlElement.GetElementsByTagName("a"))
						{
							if (htmlElement5.GetAttribute("className").Equals("ui-link"))
							{
								htmlElement5.Style = "position: relative;background-image: linear-gradient(to top, #131313, #7A7B7A);";
							}
						}
					}
				}
				// The else-if chain gives each list item at most one button style, chosen by its
				// exact class name.
				foreach (HtmlElement htmlElement in this.ipatBrowser.Document.GetElementsByTagName("li"))
				{
					if (htmlElement.GetAttribute("className").Equals("btnOrange"))
					{
						htmlElement.Style = "background-image: linear-gradient(to top, #FFE567, #F08C00, #F2981A, #F9D097);font-size: 20px;";
					}
					else if (htmlElement.GetAttribute("className").Equals("btnRed"))
					{
						htmlElement.Style = "background-image: linear-gradient(to top, #FF6767, #FF0000, #FF1A1A, #FF9797);";
					}
					else if (htmlElement.GetAttribute("className").Equals("btnLightBlue"))
					{
						htmlElement.Style = "background-image: linear-gradient(to top, #64D2FF, #1E8CC8, #33A7D1, #96C8E6);";
					}
					else if (htmlElement.GetAttribute("className").Equals("btnGreen"))
					{
						htmlElement.Style = "background-image: linear-gradient(to top, #79FF79, #14B414, #43C343, #A0E1A0);";
					}
					else if (htmlElement.GetAttribute("className").Equals("btnSoftGreen"))
					{
						htmlElement.Style = "background-image: linear-gradient(to top, #C3E9C3, #F8FCF6);";
					}
					else if (htmlElement.GetAttribute("className").Equals("btnBrown"))
					{
						htmlElement.Style = "background-image: linear-gradient(to top, #863F0F, #955D30, #8A3A12);";
					}
				}
			}
			catch
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Disposes the designer container when disposing from code, then lets the base class
		/// release the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Lays out an 848 by 625 form with the browser between 4-pixel side panels and wires
		/// DocumentCompleted. Each SetChildIndex call moves its control to the front, so the
		/// browser ends up behind every frame piece and rightPanel ends up frontmost.
		/// </summary>
		private void InitializeComponent()
		{
			this.ipatBrowser = new WebBrowser();
			base.SuspendLayout();
			this.minLabel.Location = new Point(787, 4);
			this.maxLabel.Location = new Point(806, 4);
			this.closeLabel.Location = new Point(825, 4);
			this.bottomPanel.BackgroundImage = Purchase.Properties.Resources.bg_b848_bottom;
			this.bottomPanel.Location = new Point(0, 617);
			this.bottomPanel.Size = new Size(848, 8);
			this.leftPanel.Location = new Point(0, 26);
			this.leftPanel.Size = new Size(4, 591);
			this.rightPanel.Location = new Point(844, 26);
			this.rightPanel.Size = new Size(4, 591);
			this.ipatBrowser.Location = new Point(4, 28);
			this.ipatBrowser.MinimumSize = new Size(20, 20);
			this.ipatBrowser.Name = "webBrowser1";
			this.ipatBrowser.Size = new Size(840, 588);
			this.ipatBrowser.TabIndex = 9;
			this.ipatBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.ipatBrowser_DocumentCompleted);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = Purchase.Properties.Resources.bg_b848_head;
			base.ClientSize = new Size(848, 625);
			base.Controls.Add(this.ipatBrowser);
			base.Name = "PurchaseSendIPAT";
			this.Text = "PurchaseSendIPAT";
			base.Controls.SetChildIndex(this.ipatBrowser, 0);
			base.Controls.SetChildIndex(this.minLabel, 0);
			base.Controls.SetChildIndex(this.maxLabel, 0);
			base.Controls.SetChildIndex(this.closeLabel, 0);
			base.Controls.SetChildIndex(this.bottomPanel, 0);
			base.Controls.SetChildIndex(this.leftPanel, 0);
			base.Controls.SetChildIndex(this.rightPanel, 0);
			base.ResumeLayout(false);
		}
		
		/// <summary>
		/// Declared with an int error number.
		/// </summary>
		public delegate void ReceiveErrorMessageDelegate(int errno);
		
		/// <summary>
		/// Receives the purchase data when the completion page is detected.
		/// </summary>
		public delegate void SendIPATMessageDelegate(string[] sendData);
	}
}
