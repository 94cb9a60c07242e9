/*
 * Builds and positions a borderless warning popup whose title and body text are picked by a page
 * number from a fixed message table. The constructor sets up the designer controls, makes magenta
 * pixels transparent, then runs cursor, colour and content setup in that order. Content setup
 * fills the labels, shows or hides the close button and link panels for particular pages, and
 * finally sizes and places the window from the measured body text. The body appears in a
 * RichTextBox subclass that drops mouse messages, and each link label opens the URL held in its
 * Tag. An abstract base form is also declared for alert windows that load their own content by
 * page number and open information URLs.
 */
namespace Com.Solvaza.Common
{
	using System;
	using System.Resources;

	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
    /// <summary>
	/// 警告表示用の画面
	/// </summary>
	public class AlertWindow : System.Windows.Forms.Form
	{
		#region 警告画面構成用の定数
		/// <summary>
		/// Row index into alertMessage, set once in the constructor; a value outside the table's
		/// rows makes InitContents throw IndexOutOfRangeException.
		/// </summary>
		private int dispPage;
		/// <summary>
		/// Both fonts use pixel units; the content font is also the one SetWindowPos measures with,
		/// so it must match the body label's font or the computed height will not fit the text.
		/// </summary>
		private Font alertTitleFont = new Font("ＭＳ Ｐゴシック", 16, FontStyle.Bold, GraphicsUnit.Pixel);
		private Font alertContentFont = new Font("ＭＳ Ｐゴシック", 13, FontStyle.Regular, GraphicsUnit.Pixel);
		#endregion

		#region ウインドウ、背景用変数
		//背景イメージ
		private Bitmap _alertMainBMP = new Bitmap(TorrelinResource.bg_alert_main);
		//背景イメージ（ヘッダー）
		private Bitmap _alertHeaderBMP = new Bitmap(TorrelinResource.bg_alert_head);
		//背景イメージ（ボトム）
		private Bitmap _alertButtomBMP = new Bitmap(TorrelinResource.bg_alert_bottom);
		#endregion
		
		#region 警告画面コンテンツ用
		/// <summary>
		/// Each row is a title/body pair: column 0 goes to the title label, column 1 to the body
		/// text.
		/// </summary>
		private string[,] alertMessage = 
			new string[,]
		{
			{
				"設定削除について",
				"チェック馬の設定を削除すると、設定されている馬の情報が消去されます。設定は元に戻すことが出来ませんので、その場合は再度登録していただく必要がございます。注意してください。"
			},
			{
				"馬券購入機能のご利用について",
				"・競馬新聞馬三郎の「馬券購入」は、買い目をJRA（日本中央競馬会）が運営するJRA IPAT（以下IPATといいます）へ送信する入力補助機です。これらの機能をご利用するにはA-PAT会員、または即PAT会員である必要があります。\r\n\r\n・「馬券購入」は、IPATの動作環境に準拠した動作環境でご利用ください。それ以外の環境では正常に動作しないことがあります。\r\n\r\n・「馬券購入」で送信した買い目が、投票の締切や、出走取消しなどにより、IPATで受付けられないことが有ります。投票の際には正常に投票されたかについて、必ずIPATの投票内容照会でご確認ください。\r\n\r\n・「馬券購入」で投票した内容については、必ずIPATの投票内容照会でご確認ください。\r\n\r\n・「馬券購入」は、システム又は弊社の都合により予告なく、この機能を停止することがあります。\r\n\r\n・「馬券購入」をご利用になる場合、投票するレース及び、買い目、購入金額などは必ずIPATの「IPAT合計金額入力」画面でご確認の上、投票手続きを行ってください。通信障害又はプログラムを含む何らかのトラブルが発生し、意図した投票が行えなかった場合も、弊社及びJRAは一切責任を負いません。\r\n\r\n・本規約に示していない事項については、競馬新聞馬三郎のメンバー登録を行った利用規約に準じます。\r\n\r\n　　　　　　　株式会社サンプル新聞社　　　株式会社サンプルシステムズ"
			},
			{
				"選択中のオッズについて",
				"選択中のオッズはレース、オッズの券種を変更することでクリアされます。馬券購入を希望される場合は、購入オッズを確定後、「選択オッズで馬券購入」をクリックして買い目を転送した上で変更ください。"
			},
			{
				"ご確認ください",
				"このサービスのご利用には\r\nコースを変更頂く必要があります。\r\n\r\n詳しい案内は、そのままクリックするとご確認頂けます。\r\n(映像の場合は、映像表示部分をクリックしてください)"
			},
			{
				"ご確認ください",
				"【無料お試し利用中の方】\r\n2,600円コースの購入手続をお願い致します。\r\n\r\n【500円、1,600円コースをご利用中の方】\r\n現在のコースを利用停止後、2600円コースの購入手続きをお願い致します。\r\n "
			},
			{
				"注意事項（重要）",
				"買い目の再計算の対象の中に、セット(流し、BOX、フォーメーションなど)がある時に、本機能で金額を変更した場合、セットは解除されて1点ごとの買い目となります。ご注意ください。\r\n\r\n例：「3連単2頭軸流し」で3頭相手、マルチの場合\r\n　　→買い目8点で件数は1件です。\r\n\r\n　本機能の「同じ払戻金額になるように配分」もしくは「同じ利益になるよう配分」を使用した場合買い目18点で18件扱いとなります。"
			},
			{
				"購入可能な件数について",
				"日本中央競馬会（JRA）が提供するIPATは、一度に255件まで購入できる仕組みです。255件以下を選択の上、「選択した行のみIPATへ送信」ボタンをクリックして、お手続きをお願いします。"
			},
			{
				"ＩＰＡＴ送信について",
				"同機能のご利用開始は８月中旬以降を予定しております。\r\nご了承下さいますようお願い致します。"
			},
			{
				"ＩＰＡＴ送信について",
				"８月２日のＪＲＡ発表によるＩＰＡＴのログイン方法の変更に伴う対応を行っております。\r\n対応完了まで今しばらくお待ち下さいますようお願い申し上げます。"
			},
			{
				"ＩＰＡＴ送信について",
				"ただいまＩＰＡＴ対応のためのシステムメンテナンスを実施しております。\r\nシステムメンテナンス終了まで今しばらくお待ちくださいます様お願い申し上げます。\r\n\r\nJRA-IPATをご利用になる場合は、「IPATへ送信」ボタンをクリックして下さい。"
			},
			{
				"ＩＰＡＴ送信について",
				"ただいまＩＰＡＴ対応のためのシステムメンテナンスを実施しております。\r\nシステムメンテナンス終了まで今しばらくお待ちくださいます様お願い申し上げます。"
			},
			{
                "ご注意ください",
                "ライセンスの利用期限が切れているため、当該レースの閲覧ができません。\r\nお手数ですが、ご購入手続きを行いライセンスの有効期限延長をお願いします。\r\n利用への手続きについてはそのままクリックしてください。"
			},
		    {
                "ご注意ください",
                "ライセンスキーの入力がされていないため、当該レースの閲覧ができません。\r\nお手数ですが、上部「設定」より閲覧可能なライセンスを入力下さい。\r\n利用への手続きについてはそのままクリックしてください。"
			},
			{
                "ご注意ください",
                "レース映像の視聴には2,600円コースのご購入が必要です。\r\nお手数ですが、ご購入手続きを行いライセンスの有効期限延長をお願いします。\r\nサービス紹介と利用への手続きについてはそのままクリックしてください。"
			},
			{
                "ご注意ください",
                "レース映像の視聴には2,600円コースのご購入が必要です。\r\nお手数ですが、ご購入手続きを行い上部「設定」よりライセンスの入力をお願いします。\r\nサービス紹介と利用への手続きについてはそのままクリックしてください。"
			},
			{
                "ご注意ください",
                "ライセンスの利用期限が切れているため、収支管理機能が使えません。\r\n"+"お手数ですが、ご購入手続きを行いライセンスの有効期限延長をお願いします。\r\nサービス紹介と利用への手続きについてはそのままクリックしてください。"
			},
			{
                "ご注意ください",
                "ライセンスキーの入力がされていないため、チェック馬機能が使えません。\r\nお手数ですが、ご購入手続きを行い上部「設定」よりライセンスの入力をお願いします。\r\nサービス紹介と利用への手続きについてはそのままクリックしてください。"
			},
			{
                "ご注意ください",
                "ライセンスの利用期限が切れているため、チェック馬機能が使えません。\r\nお手数ですが、ご購入手続きを行いライセンスの有効期限延長をお願いします。\r\nサービス紹介と利用への手続きについてはそのままクリックしてください。"
			},
			{
                "ご注意ください",
                "ライセンスキーの入力がされていないため、ニックネームを表示できません。\r\nお手数ですが、上部「設定」よりライセンスを登録して下さい。"
			},
			{
                "ご注意ください",
                "ライセンスキーが入力されていないため、収支の閲覧ができません。\r\n詳しい紹介はこちら。"
			},
			{
                "ご注意ください",
                "ライセンスキーが入力されていないため、記者予想の閲覧ができません。\r\nお手数ですが、上部「設定」より利用期限内のライセンスを登録して下さい。\r\nサービスの詳しい紹介はこちら。"
			},
			{
                "ご注意ください",
                "ライセンスキーの有効期限が切れているため、記者予想の閲覧ができません。\r\n詳しい紹介はこちら。"
			},
			{
                "ご注意ください",
                "ライセンスキーが入力されていないため、印の入力ができません。\r\n詳しい紹介はこちら。"
			},
			{
                "ご注意ください",
                "ライセンスキーの有効期限が切れているため、記者予想の閲覧ができません。\r\n詳しい紹介はこちら。"
			},
			{
                "ご注意ください",
                "ライセンスキーが入力されていないため、調教の閲覧ができません。\r\nお手数ですが、上部「設定」より利用期限内のライセンスを登録して下さい。\r\nサービスの詳しい紹介はこちら。"
			},
			{
				"ご注意ください",
				"ニックネームの登録をしていないため、ニックネームを表示できません。\r\nお手数ですが、登録情報ページよりニックネームの登録をして下さい。"
			},
			{
                "ご注意ください",
                "ライセンスの利用期限が切れているため、調教速報の閲覧ができません。\r\nお手数ですが、ご購入手続きを行いライセンスの有効期限延長をお願いします。\r\n利用への手続きについてはそのままクリックしてください。"
			},
		    {
                "ご注意ください",
                "ライセンスキーの入力がされていないため、調教速報の閲覧ができません。\r\nお手数ですが、上部「設定」より利用期限内のライセンスを入力下さい。\r\n利用への手続きについてはそのままクリックしてください。"
			},
			{
                "ご注意ください",
                "ライセンスキーの有効期限が切れているため、オッズの更新ができません。\r\nお手数ですが、ご購入手続きを行い有効期限を延長して下さい。"
			},
			{
                "ご注意ください",
                "ライセンスキーが入力されていないため、オッズの更新ができません。\r\n上部の「設定」より有効期限内のライセンスを入力下さい。"
			},
		};

		/// <summary>
		/// Single body control, added to main_panel by InitContents and measured by SetWindowPos.
		/// </summary>
		private AlertContentLabel alertContentLabel = new AlertContentLabel();

		/// <summary>
		/// Link targets chosen by position; InitContents assigns index 0 to the course link on page
		/// 4 and index 2 to the IPAT link on page 10.
		/// </summary>
		private string[] defaultLinkUrl = new string[] { ClassConst.LICENSE_LINK_URL, ClassConst.LICENSE_LINK_URL, ClassConst.IPAT_TOP_URL };
		#endregion

		#region イベントのオーバーライド
		/// <summary>
		/// 画面描画をオーバーライドします
		/// </summary>
		protected override void OnPaint(PaintEventArgs graphics)
		{
			// Header is drawn at the top-left and the bottom image is aligned to the current
			// bottom edge, so it follows the height that SetWindowPos sets.
			Graphics g = graphics.Graphics;
			
			//ヘッダイメージを描画
			g.DrawImage( _alertHeaderBMP, 0,0);

		    //ボトムイメージを描画
			g.DrawImage(_alertButtomBMP, 0, this.Height - _alertButtomBMP.Height);
            //切り替えボタンのバックカラーを設定
            alertColseButton.BackColor = Color.FromKnownColor(KnownColor.Control);
		}
		#endregion

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label alertTitleLabel;
		private System.Windows.Forms.Button alertColseButton;
		private System.Windows.Forms.Panel pnlLink;
		private System.Windows.Forms.Label lblCourseChangeLink;
		private System.Windows.Forms.Panel pnlIPat;
		private System.Windows.Forms.Label lblIPatLink;
		private System.Windows.Forms.Panel main_panel;
		private System.Windows.Forms.PictureBox pictureBox1;

		/// <summary>
		/// InitializeComponent must come first because every Init method touches the designer
		/// controls, and dispPage must be stored before InitContents reads it.
		/// </summary>
		public AlertWindow(int page)
		{
			//
			// Windows Form デザイナ サポートに必要です。
			//
			InitializeComponent();

			// Pixels matching the transparency key are not drawn, so setting the form background
			// to the same magenta leaves uncovered areas see-through.
			this.TransparencyKey = System.Drawing.Color.FromArgb(255, 0, 255);

			// Magenta pixels inside the header and bottom bitmaps also become transparent, so
			// their shaped edges show through the form.
			_alertHeaderBMP.MakeTransparent(System.Drawing.Color.FromArgb(255, 0, 255));
			_alertButtomBMP.MakeTransparent(System.Drawing.Color.FromArgb(255, 0, 255));
			this.BackColor = System.Drawing.Color.FromArgb(255, 0, 255);

			dispPage = page;

			InitCursor();

			InitColor();

			InitContents();
		}
        /// <summary>
        /// Exposes the panel holding the title, body, button and link panels to callers.
        /// </summary>
        public Panel MainPanel { get { return this.main_panel; } }

		/// <summary>
		/// Read-only page number chosen at construction.
		/// </summary>
		public int DispPage
		{
			get
			{
				return this.dispPage;
			}
		}

		#region カーソル設定の初期化
		/// <summary>
		/// カーソル設定を初期化します
		/// </summary>
		private void InitCursor()
		{
			// リンクラベルにカーソル設定
            this.lblCourseChangeLink.Cursor = CMN.curHand;
		}
		#endregion

		#region カラー設定の初期化
		/// <summary>
		/// カラー設定を初期化します。
		/// </summary>
		private void InitColor()
		{
			//背景色を設定
			this.alertContentLabel.BackColor = Color.White;
			this.alertTitleLabel.BackColor = Color.White;

			//文字色を設定
			this.alertColseButton.ForeColor = ClassConst.BlackBrush.Color;
			this.alertTitleLabel.ForeColor = ClassConst.RedBrush.Color;
			this.alertContentLabel.ForeColor = ClassConst.BlackBrush.Color;

		}
		#endregion

		#region コンテンツの初期化
		/// <summary>
		/// 画面に表示するコンテンツを初期化します。
		/// dispPageによって表示するコンテンツががわり、それに合わせて画面を再起築します。
		/// </summary>
		private void InitContents()
		{
			// Fontを設定
			alertTitleLabel.Font = alertTitleFont;

			// AutoSize resizes the label once Text is set, so the centring below uses the width of
			// the new title.
			alertTitleLabel.Text = alertMessage[dispPage,0];
			// TitleLabelを中央に寄せる。
			this.alertTitleLabel.Location =  new Point((this.Width - alertTitleLabel.Width)/2, this.alertTitleLabel.Location.Y);
			
			//表示画面で表示項目を分ける。
			if(dispPage==3)
			{
				// On page 3 the window is a popup near the cursor with no close button; pages 7,
				// 9, 5, 8 and every page from 11 up also hide it, leaving it visible only on 0, 1,
				// 2, 4, 6 and 10.
				this.alertColseButton.Visible =false;
			}
			else if(dispPage==4)
			{
				// The Tag is what lblLink_MouseClick opens, so a link only works on pages that set
				// it here.
				this.lblCourseChangeLink.Tag	= defaultLinkUrl[0];
				this.pnlLink.Size				= new Size(66, 20);
				this.pnlLink.Visible			= true;
			}
            else if (dispPage == 7)
            {
                alertColseButton.Visible = false;
            }
			else if(dispPage == 9)
			{
				alertColseButton.Visible = false;
			}
			else if (dispPage == 10)
			{
				this.lblIPatLink.Tag = defaultLinkUrl[2];
				this.pnlIPat.Size = new Size(120, 20);
				this.pnlIPat.Visible = true;
			}
			else if(dispPage != 0 && dispPage != 1 && dispPage != 2	&& dispPage != 6)
			{
				alertColseButton.Visible = false;
			}
			
			// Contents用のラベルを画面に追加する
			alertContentLabel.Font	= alertContentFont;

			// Text is assigned before SetWindowPos because the height calculation reads the
			// label's Lines.
			this.alertContentLabel.Text		= alertMessage[dispPage,1];
			this.alertContentLabel.Location	= new Point(12,32);
			this.main_panel.Controls.Add(this.alertContentLabel);

			SetWindowPos();
		}
		#endregion

		#region ウインドウの位置を設定
		/// <summary>
		/// ウィンドウの位置を設定します。
		/// </summary>
		private void SetWindowPos()
		{
			//テキスト計算用の Graohics, 行数
			Graphics graph = alertContentLabel.CreateGraphics();
			string[] txt = alertContentLabel.Lines;
			int lines = 0;
			int numLines, i = 0, height = this.Height;
			// After the loop txtSize holds the size of the last line measured, and its height is
			// used as the height of every line.
			SizeF txtSize = new SizeF(0, 0);

			// テキストボックス幅を超えて折り返されている場合も行数を加算する
			for (int j = 0; j < txt.Length; j++)
			{
				// この行の幅と、折り返し行数を算出する
				txtSize = graph.MeasureString(txt[j], alertContentFont);
				numLines = (txtSize.Width > 0) ? (int)(txtSize.Width) / alertContentLabel.Width : 1;

				// 行数に加算する
				lines += (txtSize.Width % alertContentLabel.Width > 0) ?
					numLines + 1 : numLines;
			}

			// 行数に合わせてテキストボックスの高さを設定
			alertContentLabel.Height = ((int)Math.Ceiling(txtSize.Height)+2) * lines;

			// テキスト部分の高さを元にウィンドウの高さを決定
			height = alertContentLabel.Height + 100;


			// Worked height: a 13.4-pixel line rounds up to 14, plus 2 gives 16, so 3 rows make
			// the body 48 pixels tall and the window 148 before any link allowance.
			if(dispPage == 3)
			{
				// Page 3 narrows the body to four pixels per character and centres it; 60
				// characters give 240 pixels, placed at X 130 in a 500-pixel window. Rows were
				// already counted at the original width.
				alertContentLabel.Width = alertContentLabel.TextLength *  4;
				alertContentLabel.Location =  new Point((this.Width - alertContentLabel.Width)/2, this.alertContentLabel.Location.Y);
			}

			// 高さを決定したらウィンドウのリサイズ
			if (dispPage == 4 || dispPage == 10)
			{
				// リンクラベルが入る分高さを足す
				height += (int)Math.Ceiling(txtSize.Height);
			}
			// Pages 4 and 10 gain one extra line height for their link panel; the panel and close
			// button are bottom-anchored inside main_panel, which stretches vertically, so they
			// move down with the new height.
			this.Size = new Size(this.Size.Width, height);
			
			if(dispPage == 3)
			{
				// Centres the window horizontally on the cursor and places it 24 pixels below it.
				this.Location = new Point(MousePosition.X - this.Width/2,MousePosition.Y+12*2);

				// ウインドウ座標がマイナスの場合や表示領域よりはみ出た場合は綺麗に表示されるよふに座標を再設定する。
				if(this.Left < 0)
				{
					// A window past the left screen edge is pulled back to a 6-pixel margin.
					this.Left = 6;
				}

				if( this.Left + this.Width > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width)
				{
					// A window past the right edge of the primary working area is moved left so
					// its right side sits 6 pixels inside.
					this.Left  = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - this.Width - 6;
				}

				if( this.Top + this.Height > System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height)
				{
					// If the popup would run past the bottom of the working area, it is flipped to
					// sit 24 pixels above the cursor instead.
					this.Top = MousePosition.Y - this.Height-12*2;
				}

				// Manual start position keeps the location set above when the form is shown.
				this.StartPosition = FormStartPosition.Manual;

			}
			else
			{
				// 表示座標を決定する
				this.Location = new Point(this.Location.X, this.Location.Y + (i - 10));
			}
				// The icon sits 13 pixels left of the centred title, and the title then moves
				// right by 13; for a 500-pixel window and a 120-pixel title the title ends at X
				// 203 and the icon at 177.
				this.pictureBox1.Location =  new Point((this.Width - alertTitleLabel.Width)/2 - 13 , this.pictureBox1.Location.Y);
				this.alertTitleLabel.Location =  new Point(alertTitleLabel.Location.X + 13, this.alertTitleLabel.Location.Y);

			graph.Dispose();
		}
		#endregion

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here; base.Dispose still runs on both the
			// disposing and finalizer paths.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlertWindow));
            this.alertTitleLabel = new System.Windows.Forms.Label();
            this.alertColseButton = new System.Windows.Forms.Button();
            this.pnlLink = new System.Windows.Forms.Panel();
            this.lblCourseChangeLink = new System.Windows.Forms.Label();
            this.pnlIPat = new System.Windows.Forms.Panel();
            this.lblIPatLink = new System.Windows.Forms.Label();
            this.main_panel = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlLink.SuspendLayout();
            this.main_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // alertTitleLabel
            // 
            this.alertTitleLabel.AutoSize = true;
            this.alertTitleLabel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.alertTitleLabel.Location = new System.Drawing.Point(14, 6);
            this.alertTitleLabel.Name = "alertTitleLabel";
            this.alertTitleLabel.Size = new System.Drawing.Size(0, 15);
            this.alertTitleLabel.TabIndex = 0;
            this.alertTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // alertColseButton
            // 
            this.alertColseButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.alertColseButton.Location = new System.Drawing.Point(206, 48);
            this.alertColseButton.Name = "alertColseButton";
            this.alertColseButton.Size = new System.Drawing.Size(89, 19);
            this.alertColseButton.TabIndex = 2;
            this.alertColseButton.Text = "閉じる";
            this.alertColseButton.UseVisualStyleBackColor = true;
            this.alertColseButton.Click += new System.EventHandler(this.alertColseButton_Click);
            // 
            // pnlLink
            // 
            this.pnlLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlLink.BackColor = System.Drawing.Color.White;
            this.pnlLink.Controls.Add(this.lblCourseChangeLink);
            this.pnlLink.Location = new System.Drawing.Point(391, 15);
            this.pnlLink.Name = "pnlLink";
            this.pnlLink.Size = new System.Drawing.Size(18, 20);
            this.pnlLink.TabIndex = 3;
            this.pnlLink.Visible = false;
            // 
            // lblCourseChangeLink
            // 
            this.lblCourseChangeLink.BackColor = System.Drawing.Color.Transparent;
            this.lblCourseChangeLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCourseChangeLink.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCourseChangeLink.ForeColor = System.Drawing.Color.Blue;
            this.lblCourseChangeLink.Image = ((System.Drawing.Image)(resources.GetObject("lblCourseChangeLink.Image")));
            this.lblCourseChangeLink.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCourseChangeLink.Location = new System.Drawing.Point(3, 5);
            this.lblCourseChangeLink.Name = "lblCourseChangeLink";
            this.lblCourseChangeLink.Size = new System.Drawing.Size(66, 13);
            this.lblCourseChangeLink.TabIndex = 10;
            this.lblCourseChangeLink.Text = "　購入する";
            this.lblCourseChangeLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCourseChangeLink.MouseLeave += new System.EventHandler(this.lblLink_MouseLeave);
            this.lblCourseChangeLink.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblLink_MouseClick);
            this.lblCourseChangeLink.MouseEnter += new System.EventHandler(this.lblLink_MouseEnter);
            // 
            // pnlIPat
            // 
            this.pnlIPat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlIPat.BackColor = System.Drawing.Color.White;
            this.pnlIPat.Controls.Add(this.lblIPatLink);
            this.pnlIPat.Location = new System.Drawing.Point(370, 28);
            this.pnlIPat.Name = "pnlIPat";
            this.pnlIPat.Size = new System.Drawing.Size(300, 20);
            this.pnlIPat.TabIndex = 3;
            this.pnlIPat.Visible = false;
            // 
            // lblIPatLink
            // 
            this.lblIPatLink.BackColor = System.Drawing.Color.Transparent;
            this.lblIPatLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblIPatLink.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblIPatLink.ForeColor = System.Drawing.Color.Blue;
            this.lblIPatLink.Image = ((System.Drawing.Image)(resources.GetObject("lblCourseChangeLink.Image")));
            this.lblIPatLink.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblIPatLink.Location = new System.Drawing.Point(3, 5);
            this.lblIPatLink.Name = "lblIPatLink";
            this.lblIPatLink.Size = new System.Drawing.Size(300, 13);
            this.lblIPatLink.TabIndex = 10;
            this.lblIPatLink.Text = "　IPATから購入する";
            this.lblIPatLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblIPatLink.MouseLeave += new System.EventHandler(this.lblLink_MouseLeave);
            this.lblIPatLink.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lblLink_MouseClick);
            this.lblIPatLink.MouseEnter += new System.EventHandler(this.lblLink_MouseEnter);
            // 
            // main_panel
            // 
            this.main_panel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.main_panel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("main_panel.BackgroundImage")));
            this.main_panel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.main_panel.Controls.Add(this.pictureBox1);
            this.main_panel.Controls.Add(this.pnlLink);
            this.main_panel.Controls.Add(this.pnlIPat);
            this.main_panel.Controls.Add(this.alertTitleLabel);
            this.main_panel.Controls.Add(this.alertColseButton);
            this.main_panel.Location = new System.Drawing.Point(0, 28);
            this.main_panel.Name = "main_panel";
            this.main_panel.Size = new System.Drawing.Size(500, 75);
            this.main_panel.TabIndex = 4;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Location = new System.Drawing.Point(8, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(25, 21);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // AlertWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(500, 112);
            this.ControlBox = false;
            this.Controls.Add(this.main_panel);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlertWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.AlertWindow_Paint);
            this.pnlLink.ResumeLayout(false);
            this.main_panel.ResumeLayout(false);
            this.main_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region イベントハンドラ
		/// <summary>
		/// Closes the window; the button is hidden on pages where InitContents sets it invisible.
		/// </summary>
		private void alertColseButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void lblLink_MouseEnter(object sender, System.EventArgs e)
		{
			Label lbl = (Label)sender;
			// Shared by both link labels through sender; the underline is added on hover and
			// removed again by MouseLeave.
			lbl.Font = new Font(lbl.Font, FontStyle.Underline);

		}

		private void lblLink_MouseLeave(object sender, System.EventArgs e)
		{
			Label lbl = (Label)sender;
			lbl.Font = new Font(lbl.Font, FontStyle.Regular);
		}

		private void lblLink_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try 
			{
				//リンクを開く
				Label lbl = (Label)sender;
				// Opens the label's Tag with the shell; if the Tag was never set, ToString throws,
				// and this and any launch failure are swallowed so the window stays open.
				System.Diagnostics.Process.Start(lbl.Tag.ToString());
			} 
			catch 
			{ 
			}
		}

        private void AlertWindow_Paint(object sender, PaintEventArgs e) {
            e.Graphics.DrawImage(this._alertMainBMP, 0, 0);
        }
        #endregion

	}

	#region 警告画面の説明部分
	/// <summary>
	/// アラートウインドウの説明部分を描画する
	/// </summary>
	internal class AlertContentLabel : RichTextBox
	{
		#region メッセージ 定数群
		/// <summary>
		/// Messages from this value through WM_MOUSELAST are the Win32 mouse messages that WndProc
		/// drops.
		/// </summary>
		private const int WM_MOUSEFIRST = 0x0200;
		private const int WM_MOUSELAST = 0x0209;
		#endregion

		#region 初期化
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AlertContentLabel()
		{
			//InitializeComponent呼び出し
			InitializeComponent();
		}
		#endregion

		#region 描画の初期設定
		/// <summary>
		/// 描画設定
		/// </summary>
		private void InitializeComponent()
		{
			this.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);

			this.BackColor = Color.White;
			this.BorderStyle = BorderStyle.None;
			this.Multiline = true;
			this.ScrollBars = RichTextBoxScrollBars.None;
			this.Size = new Size(476, 18);
			this.TabStop = false;
			this.Cursor = Cursors.Default;
			this.WordWrap = true;
		}
		#endregion

		#region ウインドウプロシージャ
		/// <summary>
		/// WndProc
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			// マウスメッセージを来ないようにする
			if (m.Msg >= WM_MOUSEFIRST && m.Msg <= WM_MOUSELAST)
			{
				// Dropping these messages before the RichTextBox sees them keeps mouse clicks and
				// drags from reaching the body text, so it cannot be selected with the mouse.
				return;
			}

			base.WndProc(ref m);
		}
		#endregion
	}
	#endregion

	/// <summary>
	/// 警告ウインドウの基底クラス
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	public abstract class BaseAlertCourseWindow : System.Windows.Forms.Form
	{
		/// <summary>
		/// Subclasses fill their content from the given page number, as AlertWindow does with its
		/// message table.
		/// </summary>
		public abstract void InitContents(int AlertPage) ;
		/// <summary>
		/// Opens the URL with the shell by default; subclasses can override to show it in another
		/// way.
		/// </summary>
		public virtual void DispInfomationWindow(string url)
		{
			//リンクを開く
			System.Diagnostics.Process.Start(url);
		}

	}
}
