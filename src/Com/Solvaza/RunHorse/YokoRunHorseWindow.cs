/*
 * Shows a horizontal race card of up to 18 horses and turns mouse input on it into detail windows,
 * menu actions and user-mark updates. SetData draws each horse's mark, name, jockey, trainer,
 * weight and odds as per-cell bitmaps in a hidden DataGridView. It then copies the grid with
 * DrawToBitmap into the background image of a panel laid over it, and draws exclusion overlays on
 * that copy. All mouse handling runs on that front panel, mapping pixels to cells through the
 * 32-pixel row height and the column right edges in m_posList. MovehorseEvent leaves the last
 * hovered cell in m_posX/m_posY for the context-menu handlers. When the license allows user marks,
 * eighteen combo boxes hold per-horse marks, and each change is posted through an edit fetcher;
 * m_BeforeUserShirushi holds the last known index, so a change that matches it posts nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.CreateWindow;
using Com.Solvaza.DataClass;
using Com.Solvaza.SearchCondition;
using Com.Solvaza.Common;
using Licensing.Ui;

namespace Com.Solvaza.RunHorse
{
    /// <summary>
    /// 出馬表ウィンドウ表示コントロールクラスです。
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class YokoRunHorseWindow : System.Windows.Forms.UserControl, BaseInterface
    {
        /// <summary>
        /// データクラスクラスのインスタンスです。
        /// </summary>
        private RunHorseDataClass m_Data;
        /// <summary>
        /// 情報提供ビューコントローラーのインスタンスです。
        /// </summary>
        private ITotalControl m_Ctl;

        /// <summary>
        /// 馬の数です。
        /// </summary>
        private Int32 m_iHorseCnt;

        /// <summary>
        /// 枠番と馬番とをあわせ、情報提供名を描画するパネル
        /// </summary>
        private System.Windows.Forms.Panel m_pnlGridFront;
        /// <summary>
        /// マウスが示す現在位置
        /// </summary>
        private Int32 m_posX;
        /// <summary>
        /// Row index of the last hovered cell, or -1 after SetData or a mouse leave. The menu click
        /// handlers read it to find the horse.
        /// </summary>
        private Int32 m_posY;

        /// <summary>
        /// Outer highlight rectangle drawn on the front panel's image. A width of zero means
        /// nothing is drawn, which ResetRect checks before erasing.
        /// </summary>
        private Rectangle m_rectMouseNow;
        /// <summary>
        /// Inner highlight rectangle, drawn only for columns other than 0; its width is zero
        /// whenever no inner frame is on the image.
        /// </summary>
        private Rectangle m_rectMouseNowFrame;

        /// <summary>
        /// 可変の矩形幅
        /// </summary>
        private Int32 m_iChangeWidth;
        /// <summary>
        /// タイトルを表示するビットマップ
        /// </summary>
        private RunHorseTitleBitmap m_TitleDrawInstance;
        /// <summary>
        /// 使用する警告ページのインスタンス
        /// </summary>
        private BaseAlertCourseWindow m_AlertWindow;
        /// <summary>
        /// 騎手予想 /// </summary>
        private LicenseNoticePanel mpkpKisyaYoso;
        /// <summary>
        /// Designer使用フィールド
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Kept hidden and used only as a drawing source. SetData fills its cells with bitmaps and
        /// copies it onto m_pnlGridFront, which takes all mouse input.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvRunHorse;
        /// <summary>
        /// Shows the header bitmap drawn by m_TitleDrawInstance, 34 pixels high across the full
        /// window width.
        /// </summary>
        private System.Windows.Forms.PictureBox picTitle;

        /// <summary>
        /// Holds the frame-number panel that SetData rebuilds from WakuUmaban on each call.
        /// </summary>
        private System.Windows.Forms.Panel pnlWaku;
        /// <summary>
        /// Column left of the expect panel. It hosts the user-mark combo boxes or the license
        /// notice panel, depending on the license.
        /// </summary>
        private System.Windows.Forms.Panel pnlShirushi;

        /// <summary>
        /// Grid column order is fixed: 0 mark, 1 horse name, 2 jockey, 3 trainer, 4 weight, 5 odds
        /// with running-style mark. Cell Tags on columns 1–3 carry the keys that the click and menu
        /// handlers use.
        /// </summary>
        private DataGridViewImageColumn TorrelinKigo;
        private DataGridViewImageColumn HorseName;
        private DataGridViewImageColumn Jockey;
        private DataGridViewImageColumn Trainer;
        private DataGridViewImageColumn TorrelinWeight;
        private DataGridViewImageColumn Ashi;
        /// <summary>
        /// Shows jockey-forecast data, either as a drawn bitmap or through webBrowser1. Its width
        /// is m_iChangeWidth and it is hidden when forecasts are not shown.
        /// </summary>
        private System.Windows.Forms.Panel pnlExpect;

        /// <summary>
        /// Attached to m_pnlGridFront. MovehorseEvent sets the visibility of its items for the row
        /// under the mouse before the menu can open.
        /// </summary>
        private ContextMenuStrip cmnuMain;
        private ToolStripMenuItem cmnuItemCheckHorse;
        private ToolStripMenuItem cmnuItemJockey;
        private ToolStripMenuItem cmnuItemTrainer;
        /// <summary>
        /// 馬の記号を描画する高さ
        /// </summary>
        private Int32 m_iHorseHeight = 32;
        /// <summary>
        /// Shown inside pnlExpect instead of the drawn forecast when the license does not allow the
        /// drawn forecast. Navigation is turned off again after each page load.
        /// </summary>
        private System.Windows.Forms.WebBrowser webBrowser1;
        /// <summary>
        /// マーク列のインスタンス（ユーザ印）
        /// </summary>
        private MarkTateComboBox[] m_pMarkTateCBox = new MarkTateComboBox[18];
        /// <summary>
        /// ユーザ印変更前の選択インデックス
        /// </summary>
        private Int32[] m_BeforeUserShirushi = new Int32[18];
        /// <summary>
        /// 各列の右端位置
        /// </summary>
        private Int32[] m_posList = new Int32[6];

        #region コンストラクタ、デストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="control">情報提供ビューコントローラーのインスタンスです。</param>
        /// <param name="windowSize">作成するウィンドウのサイズを指定します。</param>
        public YokoRunHorseWindow(ITotalControl control, Size windowSize)
        {
            // The controller is stored first because InitMembers and the license checks below both
            // read m_Ctl.
            m_Ctl = control;

            // メンバ変数の初期化
            InitializeComponent();
            // Lets the hosted page's script call public members of this control; this needs the
            // class to be COM-visible, which its attribute provides.
            webBrowser1.ObjectForScripting = this;
            // Must run before the combo-box loop, because that loop places boxes relative to
            // pnlShirushi.Location, which InitMembers sets to (18, 34).
            this.InitMembers(windowSize);

            // With user marks, eighteen combo boxes are stacked one row apart. Without them, the
            // same column shows a bordered notice panel instead.
            if (m_Ctl.License.IsUseUserYoso())
            {
                //ユーザ印デフォルト
                for (Int32 i = 0; i < 18; i++)
                {
                    m_pMarkTateCBox[i] = new MarkTateComboBox(i);
                    // Each box sits at the top of its row; for row 3 its Y is 34 + 32 × 3 = 130.
                    m_pMarkTateCBox[i].Location = new System.Drawing.Point(pnlShirushi.Location.X, pnlShirushi.Location.Y + this.m_iHorseHeight * i);
                    m_pMarkTateCBox[i].SelectedIndex = 0;
                    // The stored index starts equal to the selection, so the change handler sees
                    // no difference and posts nothing.
                    this.m_BeforeUserShirushi[i] = 0;
                    // The handler is attached after SelectedIndex is set, so the initial
                    // assignment does not reach it.
                    m_pMarkTateCBox[i].SelectedIndexChanged += new System.EventHandler(this.combobox_SelectedIndexChanged);
                    this.Controls.Add(m_pMarkTateCBox[i]);
                }
            }
            else
            {
                // 印描画パネルのペイントイベントを追加
                pnlShirushi.Paint += pnlShirushi_Paint;
                //パネルインスタンス生成
                mpkpKisyaYoso = new LicenseNoticePanel(m_Ctl);
                // Inset by one pixel on each side so the border drawn by pnlShirushi_Paint stays
                // visible around the notice panel.
                mpkpKisyaYoso.Location = new System.Drawing.Point(1, 1);
                mpkpKisyaYoso.Size = new System.Drawing.Size(pnlShirushi.Size.Width - 2, pnlShirushi.Size.Height - 2);
                // パネル自体のラベルサイズ、表示位置設定
                mpkpKisyaYoso.LabelSize = new Size(mpkpKisyaYoso.Size.Width - 1, 560);
                // Centers the 560-pixel label vertically; with the 576-pixel panel height this
                // gives a top offset of (576 − 560) / 2 = 8.
                mpkpKisyaYoso.LabelLocation = new System.Drawing.Point(0, (mpkpKisyaYoso.Size.Height - mpkpKisyaYoso.LabelSize.Height) / 2);
                pnlShirushi.Controls.Add(mpkpKisyaYoso);
            }
            // 警告ページ

            m_AlertWindow = (BaseAlertCourseWindow)Activator.CreateInstance(m_Ctl.License.HorsePillarKisyaAlertPageType());
        }

        /// <summary>
        /// 騎手予想印のペイントイベントを定義
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pnlShirushi_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel border whose right and bottom edges sit at width − 1 and height −
            // 1, so the whole frame stays inside the panel.
            e.Graphics.DrawRectangle(new Pen(ClassConst.RunHorseBorderColor), 0, 0, this.pnlShirushi.Size.Width - 1, this.pnlShirushi.Size.Height - 1);
        }

        /// <summary>
        /// メンバ変数の初期化を行います。
        /// </summary>
        /// <param name="size"></param>
        private void InitMembers(Size size)
        {
            // Sets a fixed layout: title at the top 34 pixels, then frame column (x 0), mark
            // column (x 18), forecast panel (x 36) and grid (x 36 + m_iChangeWidth).
            this.Size = size;
            this.Location = new System.Drawing.Point(0, 0);

            this.picTitle.Size = new System.Drawing.Size(size.Width, 34);
            this.picTitle.Location = new System.Drawing.Point(0, 0);
            //枠を描画するパネルの作成
            this.pnlWaku.Size = new System.Drawing.Size(18, 580);
            this.pnlWaku.Location = new System.Drawing.Point(0, 34);
            //馬印を描画するパネルの作成
            this.pnlShirushi.Size = new System.Drawing.Size(19, 578);
            this.pnlShirushi.Location = new System.Drawing.Point(18, 34);

            //騎手予想パネル
            if (CMN.GetDispExpectCount() != 0 && CMN.GmemCurrentMainDisplayType == Common.DisplayType.HorsePillar)
            {
                // The forecast width comes from the common settings. When the license cannot show
                // the drawn forecast, the special-width variant is used instead.
                this.pnlExpect.Location = new System.Drawing.Point(36, 34);

                m_iChangeWidth = CMN.GetChangeWindowSize(false);
                if (!this.m_Ctl.License.CanKisyaYoso(CMN.GmemSpecialFlg))
                {
                    m_iChangeWidth = CMN.GetChangeWindowSizeSpecial(false);
                }
                this.pnlExpect.Size = new System.Drawing.Size(m_iChangeWidth, 577);
            }
            else
            {
                // m_iChangeWidth stays 0 in this case, so the grid below starts right after the
                // mark column at x 36.
                this.pnlExpect.Visible = false;
            }

            // The grid is 324 wide, and the six column widths set below sum to 35+115+50+40+38+45
            // = 323. Adding the 36-pixel left area gives the 360 used by ResetWindowLayout.
            this.dgvRunHorse.Size = new System.Drawing.Size(324, 578);
            this.dgvRunHorse.Location = new Point(36 + m_iChangeWidth, 34);
            // Always 18 rows, whatever the horse count. SetData fills the unused rows with blank
            // bitmaps.
            this.dgvRunHorse.RowCount = 18;
            this.dgvRunHorse.GridColor = ClassConst.RunHorseBorderColor;
            this.dgvRunHorse.Columns[0].Width = 35;
            this.dgvRunHorse.Columns[1].Width = 115;
            this.dgvRunHorse.Columns[2].Width = 50;
            this.dgvRunHorse.Columns[3].Width = 40;
            this.dgvRunHorse.Columns[4].Width = 38;
            this.dgvRunHorse.Columns[5].Width = 45;
            for (Int32 i = 0; i < 18; i++)
            {
                // Every row uses m_iHorseHeight (32), which the mouse handlers divide by to get
                // the row index, so both must stay in step.
                this.dgvRunHorse.Rows[i].Height = this.m_iHorseHeight;
                this.dgvRunHorse.Rows[i].Cells[1].Style.Padding = new System.Windows.Forms.Padding(1);
            }
            // 列位置を記憶する
            for (Int32 i = 0; i < m_posList.Length; i++)
            {
                if (i == 0)
                {
                    m_posList[i] = this.dgvRunHorse.Columns[i].Width;
                }
                else
                {
                    m_posList[i] = m_posList[i - 1] + this.dgvRunHorse.Columns[i].Width;
                }
            }
            // Clears the current cell so that no selection highlight shows up in the image copied
            // from the grid.
            this.dgvRunHorse.CurrentCell = null;
            this.dgvRunHorse.Visible = false;

            //DataGridViewがマウスに反応しなくするため、前面にパネルを表示
            this.m_pnlGridFront = new System.Windows.Forms.Panel();
            this.m_pnlGridFront.Location = this.dgvRunHorse.Location;
            this.m_pnlGridFront.Size = this.dgvRunHorse.Size;
            Controls.Add(this.m_pnlGridFront);

            this.m_pnlGridFront.BackgroundImage = new Bitmap(this.dgvRunHorse.Width, this.dgvRunHorse.Height);
            this.m_pnlGridFront.MouseMove += this.MovehorseEvent;
            this.m_pnlGridFront.MouseClick += this.ClickHorseEvent;
            this.m_pnlGridFront.MouseLeave += this.LeaveHorseEvent;

            // The menu belongs to the front panel because the grid underneath never receives mouse
            // input.
            this.m_pnlGridFront.ContextMenuStrip = this.cmnuMain;

            // 描画インスタンスの作成
            m_TitleDrawInstance = new RunHorseTitleBitmap(false);
            // The title bitmap is sized to the picture box here, and ResetWindowLayout resizes it
            // when the width changes.
            m_TitleDrawInstance.SetBimapSize(this.picTitle.Width, this.picTitle.Height);
        }

        /// <summary>
        /// ウィンドウレイアウトを再設定します。
        /// </summary>
        /// <param name="iChangeSize"></param>
        public void ResetWindowLayout(int iChangeSize)
        {
            // The window width is the forecast width plus the fixed 360-pixel card; for a
            // 200-pixel forecast that gives 560.
            this.m_iChangeWidth = iChangeSize;
            //ウィンドウ幅 = 変更後幅 + 出馬表全体幅
            Int32 iWindowWidth = this.m_iChangeWidth + 360;

            this.Size = new System.Drawing.Size(iWindowWidth, 628);
            this.picTitle.Size = new System.Drawing.Size(iWindowWidth, 34);
            this.m_TitleDrawInstance.SetBimapSize(iWindowWidth, 34);
            this.dgvRunHorse.Location = new Point(36 + this.m_iChangeWidth, 34);
            // Only the location of the front panel moves; its size and background image stay as
            // InitMembers created them.
            this.m_pnlGridFront.Location = this.dgvRunHorse.Location;

            //騎手予想パネル
            if (CMN.GetDispExpectCount() != 0 && CMN.GmemCurrentMainDisplayType == Common.DisplayType.HorsePillar)
            {
                // The same visibility condition as InitMembers; here the panel only follows the
                // new width.
                this.pnlExpect.Location = new System.Drawing.Point(36, 34);
                this.pnlExpect.Size = new System.Drawing.Size(this.m_iChangeWidth, 577);
            }
            else
            {
                this.pnlExpect.Visible = false;
            }
        }

        #endregion


        #region コールバック関数
        /// <summary>
        /// データを設定します。
        /// </summary>
        /// <param name="Data">設定するデータクラスのインスタンスです。</param>
        public void SetData(IBaseDataClass Data)
        {
            // A 1×1 image used for the rows past the last horse, so those cells show nothing. It
            // is disposed after the grid image has been copied.
            Bitmap baseBlankBitmap = new Bitmap(1, 1);
            // The cast requires a RunHorseDataClass; any other IBaseDataClass throws here.
            m_Data = (RunHorseDataClass)Data;

            // 警告ページ
            if (m_AlertWindow.GetType().Equals(m_Ctl.License.HorsePillarKisyaAlertPageType()) == false)
            {
                // 警告ページ
                m_AlertWindow = (BaseAlertCourseWindow)Activator.CreateInstance(m_Ctl.License.HorsePillarKisyaAlertPageType());
            }
            // Sizes the per-horse bitmap arrays. The second index of HorseBitmapInstance selects
            // the column: 4 mark, 0 jockey, 1 trainer, 2 weight, 3 odds.
            this.m_iHorseCnt = m_Data.StHorseList.Count;
            HorseNameBitmap[] NameInstance = new HorseNameBitmap[this.m_iHorseCnt];
            RunHorseDataBitmap[,] HorseBitmapInstance = new RunHorseDataBitmap[this.m_iHorseCnt, 5];
            WakuPanelFactory wakuInstance = new WakuPanelFactory(false);

            //枠の描画
            this.pnlWaku.Controls.Clear();
            // The frame-number panel is cleared and rebuilt on each call, so panels from an
            // earlier race do not build up.
            this.pnlWaku.Controls.Add(wakuInstance.CreateWakuPanel(this.m_iHorseCnt, this.m_Data.WakuUmaban));
            //ヘッダ描画
            this.SetHeadMark();

            // Always walks all 18 grid rows: rows with a horse are drawn, the rest get blank
            // cells.
            for (Int32 i = 0; i < 18; i++)
            {
                if (m_Ctl.License.IsUseUserYoso())
                {
                    //ユーザ印が非表示にならないように再描画
                    this.m_pMarkTateCBox[i].BringToFront();
                }

                //情報提供データがない場合
                if (i >= this.m_iHorseCnt)
                {
                    this.dgvRunHorse.Rows[i].Cells[0].Value = baseBlankBitmap;
                    this.dgvRunHorse.Rows[i].Cells[1].Value = baseBlankBitmap;
                    this.dgvRunHorse.Rows[i].Cells[2].Value = baseBlankBitmap;
                    this.dgvRunHorse.Rows[i].Cells[3].Value = baseBlankBitmap;
                    this.dgvRunHorse.Rows[i].Cells[4].Value = baseBlankBitmap;
                    this.dgvRunHorse.Rows[i].Cells[5].Value = baseBlankBitmap;
                    continue;
                }
                //馬印
                HorseBitmapInstance[i, 4] = new RunHorseDataBitmap(false, this.dgvRunHorse.Columns[0].Width, this.dgvRunHorse.Rows[i].Height);
                // Each cell bitmap is created at its column width and the row height, so it fills
                // the cell exactly.
                HorseBitmapInstance[i, 4].DrawHorseMark(this.m_Data.StHorseList[i].iHorseMKCD);
                this.dgvRunHorse.Rows[i].Cells[0].Value = HorseBitmapInstance[i, 4].DispBitmap;
                // The horse key goes into the name cell's Tag; MovehorseEvent, ClickHorseEvent and
                // the check-horse menu item all read it from column 1.
                this.dgvRunHorse.Rows[i].Cells[1].Tag = this.m_Data.StHorseList[i].strHorseKetto; //馬キー

                //馬名
                NameInstance[i] = new HorseNameBitmap(false, this.dgvRunHorse.Columns[1].Width, this.dgvRunHorse.Rows[i].Height);
                NameInstance[i].DrawHorseNameBitmap(this.m_Data.StHorseList[i]);
                this.dgvRunHorse.Rows[i].Cells[1].Value = NameInstance[i].DispBitmap;
                // The jockey key is stored in column 2; a click there opens the jockey detail
                // window with it.
                this.dgvRunHorse.Rows[i].Cells[2].Tag = this.m_Data.StHorseList[i].strJockeyCD;//騎手キー

                //騎手名
                HorseBitmapInstance[i, 0] = new RunHorseDataBitmap(false, this.dgvRunHorse.Columns[2].Width, this.dgvRunHorse.Rows[i].Height);
                String[] str = new String[2];
                String strJockey = this.m_Data.StHorseList[i].strJockey;
                String strFutan = this.m_Data.StHorseList[i].strFutan;
                //騎手変更中の場合、騎手名の先頭を２文字分明けて、マークを書き出す
                if (m_Data.StHorseList[i].iJockeyChengeCD == 1)
                {
                    HorseBitmapInstance[i, 0].DrawJockeyChangeMark();
                    strJockey = strJockey.PadLeft(7);
                }
                // A non-empty apprentice code draws its mark and adds exactly three leading spaces
                // to the weight-carried text, so "55.0" becomes "   55.0".
                if (!String.IsNullOrEmpty(m_Data.StHorseList[i].strJockeyMinarai))
                {
                    HorseBitmapInstance[i, 0].DrawJockeyMark(m_Data.StHorseList[i].strJockeyMinarai);
                    strFutan = strFutan.PadLeft(3 + strFutan.Length);
                }
                str[0] = strJockey;
                str[1] = strFutan;
                // The flag is set before DrawHorizonString so that it applies to this drawing of
                // the jockey text.
                HorseBitmapInstance[i, 0].TodayJockeyChangeFlg = m_Data.StHorseList[i].iTodayJockeyChenge;
                HorseBitmapInstance[i, 0].DrawHorizonString(str, RunHorseConst.DataKind.Jockey);
                this.dgvRunHorse.Rows[i].Cells[2].Value = HorseBitmapInstance[i, 0].DispBitmap;
                
                //調教師名
                this.dgvRunHorse.Rows[i].Cells[3].Tag = this.m_Data.StHorseList[i].strTrainerID;//調教師キー
                HorseBitmapInstance[i, 1] = new RunHorseDataBitmap(false, this.dgvRunHorse.Columns[3].Width, this.dgvRunHorse.Rows[i].Height);
                HorseBitmapInstance[i, 1].DrawBelongMark(this.m_Data.StHorseList[i].strSyozoku);
                // The first line is left empty, so only the trainer name is passed as the second
                // line.
                str[0] = "";
                str[1] = this.m_Data.StHorseList[i].strTrainer;
                HorseBitmapInstance[i, 1].DrawHorizonString(str, RunHorseConst.DataKind.Trainer);
                this.dgvRunHorse.Rows[i].Cells[3].Value = HorseBitmapInstance[i, 1].DispBitmap;

                //馬体重（増減を含む）
                HorseBitmapInstance[i, 2] = new RunHorseDataBitmap(false, this.dgvRunHorse.Columns[4].Width, this.dgvRunHorse.Rows[i].Height);
                // The two local strings are reused here for the weight and its change; they no
                // longer hold jockey data.
                strJockey = this.m_Data.StHorseList[i].strHorseWeight;
                strFutan = this.m_Data.StHorseList[i].strWeightZougen;
                str[0] = strJockey;
                str[1] = strFutan;
                HorseBitmapInstance[i, 2].DrawHorizonString(str, RunHorseConst.DataKind.Weight);
                this.dgvRunHorse.Rows[i].Cells[4].Value = HorseBitmapInstance[i, 2].DispBitmap;

                //単勝オッズ
                HorseBitmapInstance[i, 3] = new RunHorseDataBitmap(false, this.dgvRunHorse.Columns[5].Width, this.dgvRunHorse.Rows[i].Height);
                str[0] = this.m_Data.StHorseList[i].strOdds;
                str[1] = "";
                // Odds text is drawn only when the odds limit is off, while the running-style mark
                // on the next line is always drawn into the same cell.
                if (!m_Ctl.License.IsOddslimit()) { HorseBitmapInstance[i, 3].DrawHorizonString(str, RunHorseConst.DataKind.Odds); }
                HorseBitmapInstance[i, 3].DrawAshiMark(this.m_Data.StHorseList[i].iHorseAshiCD);
                this.dgvRunHorse.Rows[i].Cells[5].Value = HorseBitmapInstance[i, 3].DispBitmap;

                //ユーザ印
                m_BeforeUserShirushi[i] = CMN.ChangeUserShirushiIndex(this.m_Data.StHorseList[i].iYosouCD, 1);
            }
            //ユーザ印
            if (m_Ctl.License.IsUseUserYoso())
            {
                // m_BeforeUserShirushi was filled in the loop above, so setting each box to its
                // stored value makes the change handler return early.
                this.SetUserMark();
                this.SetUserMarkStatus();

            }

            //騎手予想情報
            if (CMN.GetDispExpectCount() != 0 && CMN.GmemCurrentMainDisplayType == Common.DisplayType.HorsePillar)
            {
                // When the drawn forecast is not allowed, the browser fills the panel. A blank
                // background image is still created, because the exclusion overlay below draws
                // into pnlExpect.BackgroundImage.
                if (!m_Ctl.License.CanKisyaYoso(CMN.GmemSpecialFlg))
                {
                    //北海道の場合、代わりにブラウザを使用する
                    webBrowser1.Size = this.pnlExpect.Size;
                    webBrowser1.Visible = true;
                    webBrowser1.Navigate(m_Ctl.License.KisyaYosoYokoURL);
                    this.pnlExpect.BackgroundImage = new Bitmap(this.pnlExpect.Size.Width, this.pnlExpect.Size.Height);
                    this.pnlExpect.Visible = true;
                }
                else
                {
                    // Otherwise the forecast list is drawn into a bitmap that becomes the panel
                    // background, and the browser is hidden.
                    RunHorseExpectBitmap ExpectInstance = new RunHorseExpectBitmap(false, this.pnlExpect.Size);
                    this.pnlExpect.BackgroundImage = ExpectInstance.DrawExpect(m_Data.StKisyaList);
                    webBrowser1.Visible = false;
                    this.pnlExpect.Visible = true;
                }

            }

            // Clearing the last hovered cell makes the next mouse move redraw the highlight
            // instead of taking the "same cell" early return.
            this.m_posX = -1;
            this.m_posY = -1;
            using (Bitmap bitmapBody = new Bitmap(this.dgvRunHorse.Width, this.dgvRunHorse.Height))
            {
                // Copies the hidden grid's current image and draws it over the front panel's whole
                // background, replacing the previous race's image and highlight.
                this.dgvRunHorse.DrawToBitmap(bitmapBody, new Rectangle(0, 0, this.dgvRunHorse.Width, this.dgvRunHorse.Height));
                using (Graphics g = Graphics.FromImage(this.m_pnlGridFront.BackgroundImage))
                {
                    g.DrawImage(bitmapBody, 0, 0);
                }
            }
            // The front panel now holds its own drawn copy, so the blank image and the per-cell
            // bitmaps are disposed here.
            baseBlankBitmap.Dispose();
            for (Int32 i = 0; i < this.m_iHorseCnt; i++)
            {
                NameInstance[i].DispBitmap.Dispose();
                HorseBitmapInstance[i, 0].DispBitmap.Dispose();
                HorseBitmapInstance[i, 1].DispBitmap.Dispose();
                HorseBitmapInstance[i, 2].DispBitmap.Dispose();
                HorseBitmapInstance[i, 3].DispBitmap.Dispose();

            }

            //除外馬情報の描画
            for (Int32 i = 0; i < this.m_iHorseCnt; i++)
            {
                // Race-excluded, scratched and gate-excluded horses get an overlay drawn on their
                // grid row and, when forecasts are shown, on the matching forecast row.
                if (this.m_Data.StHorseList[i].ijyoCD == CMN.IjyoCD.KyosoJyogai
                    || this.m_Data.StHorseList[i].ijyoCD == CMN.IjyoCD.Torikesi
                    || this.m_Data.StHorseList[i].ijyoCD == CMN.IjyoCD.HasoJyogai)
                {
                    using (Graphics g = Graphics.FromImage(this.m_pnlGridFront.BackgroundImage))
                    {
                        // The overlay spans the full grid width and one row height; DrawIjyoInfo
                        // returns the area it painted, and only that area is invalidated.
                        IjyoInfoDrawer MarkInstance = new IjyoInfoDrawer(false, this.dgvRunHorse.Width, this.m_iHorseHeight);
                        Rectangle reRectangle = MarkInstance.DrawIjyoInfo(i, this.m_Data.StHorseList[i].ijyoCD, g);
                        this.m_pnlGridFront.Invalidate(reRectangle);
                    }
                    if (CMN.GetDispExpectCount() != 0 && CMN.GmemCurrentMainDisplayType == Common.DisplayType.HorsePillar)
                    {
                        using (Graphics g = Graphics.FromImage(this.pnlExpect.BackgroundImage))
                        {
                            IjyoInfoDrawer MarkInstance = new IjyoInfoDrawer(false, this.m_iChangeWidth, this.m_iHorseHeight);
                            Rectangle reRectangle = MarkInstance.DrawIjyoInfo(i, g);
                            this.pnlExpect.Invalidate(reRectangle);
                        }
                    }

                }
            }
            // A full repaint at the end shows the new grid image together with all overlays.
            this.m_pnlGridFront.Invalidate(false);

        }

        /// <summary>
        /// ビューにREDセンドされた後、処理したい事を記述します。
        /// </summary>
        public void OwnClose()
        {

        }



        /// <summary>
        /// ウィンドウサイズを変更します。
        /// </summary>
        /// <param name="size"></param>
        public void ChangeWindowSize(Size size)
        {
        }

        /// <summary>
        /// ウィンドウサイズをもとに戻します。
        /// </summary>
        public void ReSetWindowSize()
        {
        }

        #endregion

        #region ヘッダ部描画
        /// <summary>
        /// オッズ以下のヘッダ部を描画します。
        /// </summary>
        private void SetHeadMark()
        {
            // The title's forecast layout follows the same license check that SetData uses to
            // choose between the browser and the drawn forecast.
            m_TitleDrawInstance.SetDispExpectCountFlg(m_Ctl.License.CanKisyaYoso(CMN.GmemSpecialFlg));
            this.picTitle.Image = m_TitleDrawInstance.DrawTitle(this.m_iChangeWidth);
           
            //騎手予想情報
            if (CMN.GetDispExpectCount() != 0 && CMN.GmemCurrentMainDisplayType == Common.DisplayType.HorsePillar)
            {
                // The forecast heading is drawn straight into the title image, so it must run
                // after DrawTitle has made that image.
                using (Graphics g = Graphics.FromImage(this.picTitle.Image))
                {
                    if (!m_Ctl.License.CanKisyaYoso(CMN.GmemSpecialFlg))
                    {
                        //北海道の場合文字をかえる
                        m_TitleDrawInstance.DrawKisyaNameSpecial(g);
                    }
                    else
                    {
                        m_TitleDrawInstance.DrawKisyaName(g);
                    }
                }
            }

        }
        #endregion

        /// <summary>
        /// マウスが移動したときの処理です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MovehorseEvent(object sender, MouseEventArgs e)
        {
            // Row from y: e.Y = 100 gives 100 / 32 = 3, and the result is capped at 17. The column
            // is the first right edge that is at least e.X, so e.X = 160 gives column 2 (150 < 160
            // ≤ 200); if no edge matches, it stays -1.
            int posX = -1;
            int posY = e.Y / m_iHorseHeight;
            if (posY > 17)
            {
                posY = 17;
            }
            //列
            for (int j = 0; j < m_posList.Length; j++)
            {
                if (e.X <= m_posList[j])
                {
                    posX = j;
                    break;
                }
            }
            // 位置移動しない場合は処理を行わない
            if (posX == m_posX && posY == m_posY)
            {
                return;
            }
            if (m_Data.StHorseList == null)
            {
                return;
            }
            // 1行目から 18行目の場合で、表示しているセルが 1行目より少ない場合はメニューを表示しない
            if (m_Data.StHorseList.Count <= posY || m_Data.StHorseList[posY].ijyoCD == CMN.IjyoCD.KyosoJyogai
                || m_Data.StHorseList[posY].ijyoCD == CMN.IjyoCD.Torikesi
                || m_Data.StHorseList[posY].ijyoCD == CMN.IjyoCD.HasoJyogai
                || this.dgvRunHorse.Rows[posY].Cells[1].Tag == null
                || String.IsNullOrEmpty(this.dgvRunHorse.Rows[posY].Cells[1].Tag.ToString()))
            {
                this.cmnuItemJockey.Visible = false;
                this.cmnuItemTrainer.Visible = false;
                this.cmnuItemCheckHorse.Visible = false;
            }
            else
            {
                this.cmnuItemJockey.Visible = false;
                this.cmnuItemTrainer.Visible = false;
                this.cmnuItemCheckHorse.Visible = true;
            }
            // 1行目から 18行目の場合で、表示しているセルが 1行目より少ない場合は処理を抜ける
            if (m_Data.StHorseList.Count <= posY || m_Data.StHorseList[posY].ijyoCD == CMN.IjyoCD.KyosoJyogai
                || m_Data.StHorseList[posY].ijyoCD == CMN.IjyoCD.Torikesi
                || m_Data.StHorseList[posY].ijyoCD == CMN.IjyoCD.HasoJyogai
                || this.dgvRunHorse.Rows[posY].Cells[posX].Tag == null
                || String.IsNullOrEmpty(this.dgvRunHorse.Rows[posY].Cells[posX].Tag.ToString())
                || !(posX == 1 || posX == 2 || posX == 3))
            {
                // カーソルを上書きしていたら、もとに戻す
                ResetRect();
                this.m_pnlGridFront.Cursor = Cursors.Default;
            }
            else
            {
                // カーソルを上書き
                SetRect(posX, posY);
                this.m_pnlGridFront.Cursor = CMN.curHand;
            }
            // The cell is stored after drawing, so the early return above can compare against it
            // on the next move.
            this.m_posX = posX;
            this.m_posY = posY;
        }

        /// <summary>
        /// クリックした部分の情報を表示します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickHorseEvent(object sender, MouseEventArgs e)
        {
            // 以降は、左クリックの場合だけ動作
            this.m_pnlGridFront.Focus();
            // Focus is taken for every button, but only a left click opens a window.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            int posX = -1;
            int posY = e.Y / m_iHorseHeight;
            if (posY > 17)
            {
                posY = 17;
            }
            //列
            for (int j = 0; j < m_posList.Length; j++)
            {
                if (e.X <= m_posList[j])
                {
                    posX = j;
                    break;
                }
            }
            // 1行目から 18行目の場合で、表示しているセルが 1行目より少ない場合は処理を抜ける
            if (m_Data.StHorseList.Count <= posY)
            {
                return;
            }
            // 1行目から 18行目の場合で、表示しているセルが 1行目より少ない場合は処理を抜ける
            if (this.dgvRunHorse.Rows[posY].Cells[posX].Tag == null
                || String.IsNullOrEmpty(this.dgvRunHorse.Rows[posY].Cells[posX].Tag.ToString()))
            {
                return;
            }
            // The column picks the window: 1 opens horse detail, 2 jockey detail and 3 trainer
            // detail, each built from the key in that cell's Tag.
            if (posX == 1)
            {
                ICreateWindow WinInstance = CreateHorseDetailWindow.GetInstance(new HorseDetailSearchCondition(this.dgvRunHorse.Rows[posY].Cells[posX].Tag.ToString()));
                m_Ctl.CreateWindow(WinInstance);
            }
            else if (posX == 2)
            {
                ICreateWindow WinInstance = CreateJockeyDetailWindow.GetInstance(new JockeyDetailSearchCondition(this.dgvRunHorse.Rows[posY].Cells[posX].Tag.ToString()));
                m_Ctl.CreateWindow(WinInstance);
            }
            else if (posX == 3)
            {
                ICreateWindow WinInstance = CreateTrainerDetailWindow.GetInstance(new TrainerDetailSearchCondition(this.dgvRunHorse.Rows[posY].Cells[posX].Tag.ToString()));
                m_Ctl.CreateWindow(WinInstance);
            }
        }
        /// <summary>
        /// マウスが表からはずれた時の処理です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LeaveHorseEvent(object sender, System.EventArgs e)
        {
            // 背景矩形選択状態だったらスルー
            if (this.cmnuMain.Created && this.cmnuMain.Visible)
            {
                return;
            }
            // カーソルを上書きしていたら、もとに戻す
            this.ResetRect();
            this.m_pnlGridFront.Cursor = Cursors.Default;

            // マウス移動元位置を初期化
            this.m_posX = -1;
            this.m_posY = -1;
        }

        /// <summary>
        /// 背景矩形を描画します。
        /// </summary>
        /// <param name="posX"></param>
        /// <param name="posY"></param>
        private void SetRect(int posX, int posY)
        {
            // For posX 2 and posY 3: left = 150 + 1 = 151, width = 50 − 1 = 49, and the rectangle
            // is (151, 97, 48, 30), inside the cell's grid lines.
            int iOutRectleft = posX == 0 ? 1 : m_posList[posX - 1] + 1;
            int iOutRectWidth = this.dgvRunHorse.Columns[posX].Width - 1;

            using (Graphics g = Graphics.FromImage(this.m_pnlGridFront.BackgroundImage))
            {
                // 既に色付けされた領域を解除
                this.ResetRect();

                // 新しい矩形
                this.m_rectMouseNow = new Rectangle(iOutRectleft, posY * this.m_iHorseHeight + 1, iOutRectWidth - 1, this.m_iHorseHeight - 2);
                g.DrawRectangle(Pens.DarkOrange, this.m_rectMouseNow);
                // Column 0 gets a single outline; the other columns get a second one inset by one
                // pixel, giving a two-pixel frame.
                if (posX != 0)
                {
                    // 内側の矩形                
                    this.m_rectMouseNowFrame = new Rectangle(this.m_rectMouseNow.X + 1, this.m_rectMouseNow.Y + 1, this.m_rectMouseNow.Width - 2, this.m_rectMouseNow.Height - 2);
                    g.DrawRectangle(Pens.DarkOrange, this.m_rectMouseNowFrame);
                }

                // Only four 2-pixel strips along the rectangle's edges are invalidated instead of
                // the whole cell, which covers both the outer and inner lines.
                this.m_pnlGridFront.Invalidate(new Rectangle(this.m_rectMouseNow.X, this.m_rectMouseNow.Y, 2, this.m_rectMouseNow.Height));
                this.m_pnlGridFront.Invalidate(new Rectangle(this.m_rectMouseNow.X, this.m_rectMouseNow.Y, this.m_rectMouseNow.Width, 2));
                this.m_pnlGridFront.Invalidate(new Rectangle(this.m_rectMouseNow.X + this.m_rectMouseNow.Width - 1, this.m_rectMouseNow.Y, 2, this.m_rectMouseNow.Height));
                this.m_pnlGridFront.Invalidate(new Rectangle(this.m_rectMouseNow.X, this.m_rectMouseNow.Y + this.m_rectMouseNow.Height - 1, this.m_rectMouseNow.Width + 1, 2));

            }
        }

        /// <summary>
        /// 描画領域を元に戻します。
        /// </summary>
        private void ResetRect()
        {
            // A zero width means no highlight is on the image, so nothing is erased.
            if (this.m_rectMouseNow.Width == 0)
            {
                return;
            }
            using (Graphics g = Graphics.FromImage(this.m_pnlGridFront.BackgroundImage))
            {
                // The highlight is erased by drawing it again in white, which matches the white
                // grid background under the outline.
                g.DrawRectangle(Pens.White, this.m_rectMouseNow);
                if (this.m_rectMouseNowFrame.Width != 0)
                {
                    g.DrawRectangle(Pens.White, this.m_rectMouseNowFrame);
                    // Zeroes the inner frame so that a later outer-only highlight (column 0) does
                    // not erase a stale inner rectangle.
                    this.m_rectMouseNowFrame = new Rectangle(0, 0, 0, 0);
                }

                this.m_pnlGridFront.Invalidate(new Rectangle(this.m_rectMouseNow.X, this.m_rectMouseNow.Y, 2, this.m_rectMouseNow.Height));
                this.m_pnlGridFront.Invalidate(new Rectangle(this.m_rectMouseNow.X, this.m_rectMouseNow.Y, this.m_rectMouseNow.Width, 2));
                this.m_pnlGridFront.Invalidate(new Rectangle(this.m_rectMouseNow.X + this.m_rectMouseNow.Width - 1, this.m_rectMouseNow.Y, 2, this.m_rectMouseNow.Height));
                this.m_pnlGridFront.Invalidate(new Rectangle(this.m_rectMouseNow.X, this.m_rectMouseNow.Y + this.m_rectMouseNow.Height - 1, this.m_rectMouseNow.Width + 1, 2));

                // Marks the highlight as cleared so a second call does nothing.
                this.m_rectMouseNow = new Rectangle(0, 0, 0, 0);
            }
        }

        /// <summary>
        /// 騎手一覧を開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnuItemJockey_Click(Object sender, System.EventArgs e)
        {
            try
            {
                // Uses the row saved by the last mouse move. Rows past the horse count or past 17
                // have no key, so nothing opens.
                if (this.m_posY > this.m_iHorseCnt - 1 || this.m_posY > 17)
                {
                    // 背景矩形選択状態だったらスルー
                    return;
                }
                String strTag = this.dgvRunHorse.Rows[this.m_posY].Cells[2].Tag.ToString();
                if (String.IsNullOrEmpty(strTag))
                {
                    return;
                }
                // Opens the jockey address built from the key in column 2 with the system handler;
                // any failure is swallowed by the catch.
                System.Diagnostics.Process.Start(ClassConst.JOCKEY_DETAIL_LINK_URL + strTag);
            }
            catch { }
        }

        /// <summary>
        /// 調教師一覧を開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnuItemTrainer_Click(Object sender, System.EventArgs e)
        {
            try
            {
                if (this.m_posY > this.m_iHorseCnt - 1 || this.m_posY > 17)
                {
                    // 背景矩形選択状態だったらスルー
                    return;
                }
                String strTag = this.dgvRunHorse.Rows[this.m_posY].Cells[3].Tag.ToString();
                if (String.IsNullOrEmpty(strTag))
                {
                    return;
                }
                // Same as the jockey item, but uses the trainer key in column 3 and the trainer
                // address.
                System.Diagnostics.Process.Start(ClassConst.RUNHORSE_TRAINER_LINK_URL + strTag);
            }
            catch { }
        }

        /// <summary>
        /// 登録チェック馬を開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnuItemCheckHorse_Click(Object sender, System.EventArgs e)
        {
            // The row comes from m_posY, which LeaveHorseEvent keeps while the menu is open.
            if (this.m_posY > this.m_iHorseCnt - 1 || this.m_posY > 17)
            {
                // 背景矩形選択状態だったらスルー
                return;
            }
            String strTag = this.dgvRunHorse.Rows[this.m_posY].Cells[1].Tag.ToString();
            if (String.IsNullOrEmpty(strTag))
            {
                return;
            }
            // Opens the in-app horse detail window, as a left click on the name cell does.
            ICreateWindow WinInstance = CreateHorseDetailWindow.GetInstance(new HorseDetailSearchCondition(strTag));
            m_Ctl.CreateWindow(WinInstance);
        }


        /// <summary>
        /// ユーザ印設定
        /// </summary>
        private void SetUserMark()
        {
            for (Int32 i = 0; i < 18; i++)
            {
                if (i < m_iHorseCnt)
                {
                    // Horse rows get their stored index, so the change handler finds no difference
                    // and posts nothing; empty rows are set to 0.
                    this.m_pMarkTateCBox[i].SelectedIndex = this.m_BeforeUserShirushi[i];

                }
                else
                {
                    this.m_pMarkTateCBox[i].SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// ユーザ印の有効状態設定
        /// </summary>
        private void SetUserMarkStatus()
        {
            for (Int32 i = 0; i < m_iHorseCnt; i++)
            {
                //情報提供データがない場合
                if (String.IsNullOrEmpty(m_Data.StHorseList[i].strSeq))
                {
                    this.m_pMarkTateCBox[i].Enabled = false;
                }
                else
                {
                    this.m_pMarkTateCBox[i].Enabled = true;
                }

            }
            // Boxes for rows past the horse count are always disabled.
            for (Int32 i = this.m_iHorseCnt; i < 18; i++)
            {
                this.m_pMarkTateCBox[i].Enabled = false;

            }
        }

        /// <summary>
        /// ユーザ印更新
        /// </summary>
        /// <param name="horseno"></param>
        /// <param name="enkijoho"></param>
        /// <returns></returns>
        private Int32 UpdateUserYoso(Int32 horseno, DataFetch.EditDataFetcher.EditType enkijoho)
        {
            String postData;
            Int32 updateShirushi;

            // Turns the combo index back into the stored mark code with mode 0, the reverse of the
            // mode 1 call in SetData.
            updateShirushi = CMN.ChangeUserShirushiIndex(this.m_BeforeUserShirushi[horseno], 0);

            // For sequence "05" and mark 3 the body is "RaceId=<current race>&Mark=05,3". The edit
            // type passed in tells the fetcher whether to register or delete.
            postData = string.Format("RaceId={0}&Mark={1},{2}",
                                       CMN.GmemRaceId,                  //出走表キー
                                       this.m_Data.StHorseList[horseno].strSeq,//通番
                                       updateShirushi);                        //ユーザ印状態

            //ユーザ印の書き込み
            DataFetch.EditDataFetcher DataManager = new DataFetch.EditDataFetcher();
            return DataManager.NKEditData(DataFetch.EditDataFetcher.EditKind.YosoMark, enkijoho, postData);
        }

        /// <summary>
        /// 他のコンボボックスで使用している印を検索して見つけたコンボボックスのインデックスを返却
        /// </summary>
        /// <param name="cutindex"></param>
        /// <returns></returns>
        private Int32 DeleteOtherUserMarkUpdate(Int32 cutindex)
        {
            // Compares the newly chosen index with the other horses' stored indices and returns
            // the first match, or -1 if none. The current horse is skipped, and its stored value
            // has not been updated yet.
            for (int i = 0; i < m_iHorseCnt; i++)
            {
                if (cutindex != i &&
                    this.m_pMarkTateCBox[cutindex].SelectedIndex == this.m_BeforeUserShirushi[i])
                {

                    return i;

                }
            }
            return -1;
        }

        /// <summary>
        /// ユーザ印コンボボックスで選択を変えたタイミングの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void combobox_SelectedIndexChanged(Object sender, System.EventArgs e)
        {
            Int32 currentindex = 0;
            // Finds which box raised the event. If its selection equals the stored index, the
            // change came from code that already set the stored value, and nothing is posted.
            for (Int32 i = 0; i < m_iHorseCnt; i++)
            {
                if (sender.Equals(this.m_pMarkTateCBox[i]))
                {
                    currentindex = i;
                    if (this.m_BeforeUserShirushi[i] == this.m_pMarkTateCBox[currentindex].SelectedIndex)
                    {
                        return;
                    }
                    else
                    {
                        break;
                    }
                }

            }
            //選択された印から更新種別を判断
            DataFetch.EditDataFetcher.EditType mark_val;
            // Index 0 deletes the mark, indices 1–7 register it, and anything above 7 uses the
            // None edit type.
            if (m_pMarkTateCBox[currentindex].SelectedIndex == 0)    //削除
            {
                mark_val = DataFetch.EditDataFetcher.EditType.Delete;
            }
            else if (m_pMarkTateCBox[currentindex].SelectedIndex > 7)
            {
                mark_val = DataFetch.EditDataFetcher.EditType.None;
            }
            else
            {
                mark_val = DataFetch.EditDataFetcher.EditType.Regist;
            }

            //◎○▲は他の馬で使用している印を解除
            if (this.m_pMarkTateCBox[currentindex].SelectedIndex == 1 ||
                this.m_pMarkTateCBox[currentindex].SelectedIndex == 2 ||
                this.m_pMarkTateCBox[currentindex].SelectedIndex == 3)
            {
                Int32 otherIndex = DeleteOtherUserMarkUpdate(currentindex);
                if (otherIndex != -1)
                {
                    // The stored value is zeroed before the box changes, so the nested change
                    // event for that box returns at the equality check and does not post.
                    this.m_BeforeUserShirushi[otherIndex] = 0;
                    this.m_pMarkTateCBox[otherIndex].SelectedIndex = 0;
                }
            }

            //マスター情報更新
            this.m_BeforeUserShirushi[currentindex] = this.m_pMarkTateCBox[currentindex].SelectedIndex;
            UpdateUserYoso(currentindex, mark_val);

        }
        /// <summary>
        /// ブラウザの表示完了後、以降のナビゲーションを禁止する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Navigation is turned off after each load, so links on the forecast page cannot open
            // other pages in this panel.
            webBrowser1.AllowNavigation = false;
        }

        /// <summary>
        /// 情報提供、騎手予告販売ページを表示する
        /// </summary>
        public void DispInfomationWindow()
        {
            // Loads the content for the license's alert page, then shows the window as a modal
            // dialog centered on screen with this control as owner.
            m_AlertWindow.InitContents((int)m_Ctl.License.HorsePillarAlertPage);
            m_AlertWindow.StartPosition = FormStartPosition.CenterScreen;
            m_AlertWindow.ShowDialog(this);
        }



        /// <summary>
        /// リソースを開放します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container (here, the context menu). Child controls are
            // released by the base UserControl.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// インスタンスの生成を行います。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(YokoRunHorseWindow));
            this.dgvRunHorse = new System.Windows.Forms.DataGridView();
            this.TorrelinKigo = new System.Windows.Forms.DataGridViewImageColumn();
            this.HorseName = new System.Windows.Forms.DataGridViewImageColumn();
            this.Jockey = new System.Windows.Forms.DataGridViewImageColumn();
            this.Trainer = new System.Windows.Forms.DataGridViewImageColumn();
            this.TorrelinWeight = new System.Windows.Forms.DataGridViewImageColumn();
            this.Ashi = new System.Windows.Forms.DataGridViewImageColumn();
            this.picTitle = new System.Windows.Forms.PictureBox();
            this.pnlWaku = new System.Windows.Forms.Panel();
            this.pnlShirushi = new System.Windows.Forms.Panel();
            this.pnlExpect = new System.Windows.Forms.Panel();
            this.cmnuMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuItemCheckHorse = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuItemJockey = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuItemTrainer = new System.Windows.Forms.ToolStripMenuItem();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRunHorse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).BeginInit();
            this.cmnuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvRunHorse
            // 
            this.dgvRunHorse.AllowUserToAddRows = false;
            this.dgvRunHorse.AllowUserToDeleteRows = false;
            this.dgvRunHorse.AllowUserToResizeColumns = false;
            this.dgvRunHorse.AllowUserToResizeRows = false;
            this.dgvRunHorse.BackgroundColor = System.Drawing.Color.White;
            this.dgvRunHorse.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRunHorse.ColumnHeadersVisible = false;
            this.dgvRunHorse.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TorrelinKigo,
            this.HorseName,
            this.Jockey,
            this.Trainer,
            this.TorrelinWeight,
            this.Ashi});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvRunHorse.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRunHorse.Location = new System.Drawing.Point(54, 31);
            this.dgvRunHorse.MultiSelect = false;
            this.dgvRunHorse.Name = "dgvRunHorse";
            this.dgvRunHorse.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRunHorse.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvRunHorse.RowHeadersVisible = false;
            this.dgvRunHorse.RowTemplate.Height = 15;
            this.dgvRunHorse.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvRunHorse.Size = new System.Drawing.Size(241, 230);
            this.dgvRunHorse.TabIndex = 9;
            // 
            // TorrelinKigo
            // 
            this.TorrelinKigo.Frozen = true;
            this.TorrelinKigo.HeaderText = "馬記号";
            this.TorrelinKigo.Name = "TorrelinKigo";
            this.TorrelinKigo.ReadOnly = true;
            this.TorrelinKigo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.TorrelinKigo.Width = 35;
            // 
            // HorseName
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.NullValue = resources.GetObject("dataGridViewCellStyle1.NullValue");
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(2);
            this.HorseName.DefaultCellStyle = dataGridViewCellStyle3;
            this.HorseName.FillWeight = 81.69603F;
            this.HorseName.Frozen = true;
            this.HorseName.HeaderText = "馬名";
            this.HorseName.Name = "HorseName";
            this.HorseName.ReadOnly = true;
            this.HorseName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.HorseName.Width = 125;
            // 
            // Jockey
            // 
            this.Jockey.FillWeight = 81.69603F;
            this.Jockey.Frozen = true;
            this.Jockey.HeaderText = "騎手";
            this.Jockey.Name = "Jockey";
            this.Jockey.ReadOnly = true;
            this.Jockey.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Jockey.Width = 50;
            // 
            // Trainer
            // 
            this.Trainer.FillWeight = 81.69603F;
            this.Trainer.Frozen = true;
            this.Trainer.HeaderText = "調教師";
            this.Trainer.Name = "Trainer";
            this.Trainer.ReadOnly = true;
            this.Trainer.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Trainer.Width = 45;
            // 
            // TorrelinWeight
            // 
            this.TorrelinWeight.FillWeight = 81.69603F;
            this.TorrelinWeight.Frozen = true;
            this.TorrelinWeight.HeaderText = "馬体重";
            this.TorrelinWeight.Name = "TorrelinWeight";
            this.TorrelinWeight.ReadOnly = true;
            this.TorrelinWeight.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TorrelinWeight.Width = 45;
            // 
            // Ashi
            // 
            this.Ashi.Frozen = true;
            this.Ashi.HeaderText = "脚質";
            this.Ashi.Name = "Ashi";
            this.Ashi.ReadOnly = true;
            this.Ashi.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Ashi.Width = 52;
            // 
            // picTitle
            // 
            this.picTitle.Location = new System.Drawing.Point(3, 0);
            this.picTitle.Name = "picTitle";
            this.picTitle.Size = new System.Drawing.Size(295, 25);
            this.picTitle.TabIndex = 12;
            this.picTitle.TabStop = false;
            // 
            // pnlWaku
            // 
            this.pnlWaku.BackColor = System.Drawing.Color.White;
            this.pnlWaku.Location = new System.Drawing.Point(1, 31);
            this.pnlWaku.Name = "pnlWaku";
            this.pnlWaku.Size = new System.Drawing.Size(18, 230);
            this.pnlWaku.TabIndex = 13;
            // 
            // pnlShirushi
            // 
            this.pnlShirushi.BackColor = System.Drawing.Color.White;
            this.pnlShirushi.Location = new System.Drawing.Point(20, 31);
            this.pnlShirushi.Name = "pnlShirushi";
            this.pnlShirushi.Size = new System.Drawing.Size(19, 230);
            this.pnlShirushi.TabIndex = 14;
            // 
            // pnlExpect
            // 
            this.pnlExpect.Location = new System.Drawing.Point(41, 31);
            this.pnlExpect.Name = "pnlExpect";
            this.pnlExpect.Size = new System.Drawing.Size(2, 230);
            this.pnlExpect.TabIndex = 15;
            this.pnlExpect.Controls.Add(this.webBrowser1);
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.Name = "webBrowser";
            this.webBrowser1.Size = new System.Drawing.Size(2, 230);
            this.webBrowser1.TabIndex = 16;
            this.webBrowser1.Visible = false;

            //IEから,表示しないように制限する。
            this.webBrowser1.AllowNavigation = false;
            this.webBrowser1.AllowWebBrowserDrop = false;
            this.webBrowser1.IsWebBrowserContextMenuEnabled = false;
            this.webBrowser1.WebBrowserShortcutsEnabled = false;
            //表示完了のタイミングにイベント追加
            webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);

            // 
            // cmnuMain
            // 
            this.cmnuMain.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuItemCheckHorse,
            this.cmnuItemJockey,
            this.cmnuItemTrainer});
            this.cmnuMain.Name = "cmnuMain";
            this.cmnuMain.ShowImageMargin = false;
            this.cmnuMain.ShowItemToolTips = false;
            this.cmnuMain.Size = new System.Drawing.Size(166, 70);
            // 
            // cmnuItemCheckHorse
            // 
            this.cmnuItemCheckHorse.Name = "cmnuItemCheckHorse";
            this.cmnuItemCheckHorse.Size = new System.Drawing.Size(165, 22);
            this.cmnuItemCheckHorse.Text = "チェック馬登録・変更";
            // 
            // cmnuItemJockey
            // 
            this.cmnuItemJockey.Name = "cmnuItemJockey";
            this.cmnuItemJockey.Size = new System.Drawing.Size(165, 22);
            this.cmnuItemJockey.Text = "騎乗騎手の騎乗馬一覧";
            // 
            // cmnuItemTrainer
            // 
            this.cmnuItemTrainer.Name = "cmnuItemTrainer";
            this.cmnuItemTrainer.Size = new System.Drawing.Size(165, 22);
            this.cmnuItemTrainer.Text = "調教師の出走馬一覧";
            // 
            // YokoRunHorseWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlExpect);
            this.Controls.Add(this.pnlShirushi);
            this.Controls.Add(this.pnlWaku);
            this.Controls.Add(this.picTitle);
            this.Controls.Add(this.dgvRunHorse);
            this.Name = "YokoRunHorseWindow";
            this.Size = new System.Drawing.Size(301, 264);
            this.cmnuItemCheckHorse.Click += new System.EventHandler(cmnuItemCheckHorse_Click);
            this.cmnuItemJockey.Click += new System.EventHandler(cmnuItemJockey_Click);
            this.cmnuItemTrainer.Click += new System.EventHandler(cmnuItemTrainer_Click);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRunHorse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).EndInit();
            this.cmnuMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }

}
