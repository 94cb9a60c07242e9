/*
 * A fixed-size dialog that tells the user a paid course is needed for a service and offers a link
 * to the guide. The constructor builds and lays out every control in code. InitContents must be
 * called before the dialog is shown, or the body label stays empty; it fills the body from the
 * virtual GetMessage. The link opens the guide through the inherited DispInfomationWindow and then
 * closes the dialog, while the button only closes it. AlertCourseWindow2 overrides GetMessage, so
 * it shows one fixed text whatever page it is given.
 */
namespace Com.Solvaza.Common
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// コース案内の警告ウインドウ（2,600円コース向けの案内）
	/// ライセンスのRaceMoveAlertPageType()等から型で渡され、InitContents(alertCoursePage)で内容を切り替える
	/// </summary>
	public class AlertCourseWindow : BaseAlertCourseWindow
	{
		private Label alertTitleLabel = new Label();
		private Label alertContentLabel = new Label();
		private LinkLabel lblCourseLink = new LinkLabel();
		private Button alertColseButton = new Button();

		public AlertCourseWindow()
		{
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.BackColor = Color.White;
			// The layout uses a 12 px margin inside the 400 px wide client area, so full-width
			// labels are 400 - 2 * 12 = 376 px wide.
			this.ClientSize = new Size(400, 220);

			// Font sizes are given in pixels, not points, so the text fits the pixel bounds set
			// below.
			this.alertTitleLabel.Font = new Font("ＭＳ Ｐゴシック", 16, FontStyle.Bold, GraphicsUnit.Pixel);
			// Takes the Color of the shared ClassConst.RedBrush, so a Color value is not defined
			// here.
			this.alertTitleLabel.ForeColor = ClassConst.RedBrush.Color;
			this.alertTitleLabel.Text = "ご確認ください";
			this.alertTitleLabel.SetBounds(12, 12, 376, 24);

			this.alertContentLabel.Font = new Font("ＭＳ Ｐゴシック", 13, FontStyle.Regular, GraphicsUnit.Pixel);
			this.alertContentLabel.SetBounds(12, 44, 376, 110);

			this.lblCourseLink.Text = "詳しい案内はこちら";
			this.lblCourseLink.SetBounds(12, 160, 200, 20);
			this.lblCourseLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblCourseLink_LinkClicked);

			this.alertColseButton.Text = "閉じる";
			// The right edge is 308 + 80 = 388, level with the 12 px margin. The bottom is 186 +
			// 24 = 210, which leaves 10 px below the button.
			this.alertColseButton.SetBounds(308, 186, 80, 24);
			this.alertColseButton.Click += new EventHandler(this.alertColseButton_Click);

			this.Controls.AddRange(new Control[] { this.alertTitleLabel, this.alertContentLabel, this.lblCourseLink, this.alertColseButton });
		}

		/// <summary>
		/// 案内ページに合わせて本文を切り替える
		/// </summary>
		public override void InitContents(int AlertPage)
		{
			// The int is cast to the enum without a check, so a number that matches no member does
			// not throw; it reaches the default branch of GetMessage.
			this.alertContentLabel.Text = GetMessage((alertCoursePage)AlertPage);
		}

		/// <summary>
		/// 案内ページの本文
		/// </summary>
		protected virtual string GetMessage(alertCoursePage page)
		{
			// Several page kinds share one text. Any page not listed, including a value with no
			// enum member, gets the default purchase message.
			switch (page)
			{
				case alertCoursePage.LIGHT_USER:
				case alertCoursePage.NOT_MOTO_USER:
				case alertCoursePage.LIGHT_USER_PAGE:
					return "軽量馬の閲覧にはスタンダードコースへのご入会が必要です。\r\n詳しい案内は、下のリンクからご確認頂けます。";
				case alertCoursePage.SYUSHI_TYPE0:
					return "収支の集計にはプレミアムへのご入会が必要です。\r\n詳しい案内は、下のリンクからご確認頂けます。";
				case alertCoursePage.USERYOSO_TYPE4:
				case alertCoursePage.TOP_USER_YOSO:
					return "みんなの予想はプレミアム入会中の方がご利用頂けます。\r\n詳しい案内は、下のリンクからご確認頂けます。";
				default:
					return "このサービスのご利用には、2,600円コースのご購入が必要です。\r\n詳しい案内は、下のリンクからご確認頂けます。";
			}
		}

		private void lblCourseLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The guide is opened before this dialog closes.
			DispInfomationWindow(ClassConst.LICENSE_LINK_URL);
			this.Close();
		}

		private void alertColseButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}

	/// <summary>
	/// コース案内の警告ウインドウ（500円・1,000円コース、お試し利用向けの案内）
	/// </summary>
	public class AlertCourseWindow2 : AlertCourseWindow
	{
		/// <summary>
		/// The page is ignored. InitContents in the base still reaches this method through virtual
		/// dispatch, so every page shows this text.
		/// </summary>
		protected override string GetMessage(alertCoursePage page)
		{
			return "ご利用中のコースでは、このサービスはご利用頂けません。\r\n現在のコースを利用停止後、2,600円コースの購入手続きをお願い致します。\r\n詳しい案内は、下のリンクからご確認頂けます。";
		}
	}
}
