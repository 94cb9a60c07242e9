/*
 * A user control that shows a race's runner table vertically. There are 18 image columns, the
 * first horse is in the rightmost column (column 17 - i), and a title sits at the right, user
 * marks below and a jockey forecast area at the bottom. SetData draws each cell as a bitmap into a
 * hidden DataGridView, renders that grid into the background image of a front panel, disposes the
 * cell bitmaps and then paints scratch and exclusion overlays. All mouse handling uses the front
 * panel and maps pixels back to a horse and row through m_posList and the column width. Mark
 * changes are written with EditDataFetcher. The constructor builds the layout, and SetData fills
 * it for each race.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.CreateWindow;
using Com.Solvaza.DataClass;
using Com.Solvaza.SearchCondition;
using Com.Solvaza.Common;
using Com.Solvaza.Common.Forms;
using DataFetch;
using Licensing.Ui;

namespace Com.Solvaza.RunHorse
{
    /// <summary>
    /// 縦表示の出馬表ウィンドウ表示コントロールクラスです。
    /// 右端に見出し、その左に1頭目から右から左へ並べ、下に印と騎手予想を表示します。
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class TateRunHorseWindow : System.Windows.Forms.UserControl, BaseInterface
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
        /// 出馬表の前面に置き、マウスを受けて出馬表の画像を表示するパネル
        /// </summary>
        private System.Windows.Forms.Panel m_pnlGridFront;
        /// <summary>
        /// マウスが示す現在位置（馬、行）
        /// </summary>
        private Int32 m_posX;
        /// <summary>
        /// m_posX is the hovered horse index and m_posY the row. Both are -1 when nothing is
        /// hovered.
        /// </summary>
        private Int32 m_posY;

        /// <summary>
        /// This is the highlight frame currently drawn on the front panel's image. It is
        /// Rectangle.Empty when none is drawn, and ResetRect tests its width.
        /// </summary>
        private Rectangle m_rectMouseNow;

        /// <summary>
        /// 可変の騎手予想の高さ
        /// </summary>
        private Int32 m_iChangeHeight;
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
        /// The grid is never shown. It is only drawn into a bitmap with DrawToBitmap, and its cell
        /// tags hold the keys used for clicks.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvRunHorse;
        private System.Windows.Forms.PictureBox picTitle;

        private System.Windows.Forms.Panel pnlWaku;
        private System.Windows.Forms.Panel pnlShirushi;
        private System.Windows.Forms.Panel pnlExpect;

        private ContextMenuStrip cmnuMain;
        private ToolStripMenuItem cmnuItemCheckHorse;
        private System.Windows.Forms.WebBrowser webBrowser1;
        /// <summary>
        /// 印のコンボボックス（ユーザ印）
        /// </summary>
        private CustomComboBox[] m_cmbMark = new CustomComboBox[18];
        /// <summary>
        /// ユーザ印変更前の選択インデックス
        /// </summary>
        private Int32[] m_BeforeUserShirushi = new Int32[18];
        /// <summary>
        /// 各行の下端位置（馬名・斤量・騎手・調教師・馬体重・単勝）
        /// </summary>
        private Int32[] m_posList = new Int32[6];
        /// <summary>
        /// 出馬表に描いた画像（画像を取り込んだ後に解放する）
        /// </summary>
        private List<Bitmap> m_CellBitmaps = new List<Bitmap>();

        #region コンストラクタ、デストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="control">情報提供ビューコントローラーのインスタンスです。</param>
        /// <param name="windowSize">作成するウィンドウのサイズを指定します。</param>
        public TateRunHorseWindow(ITotalControl control, Size windowSize)
        {
            m_Ctl = control;

            // InitializeComponent must run before InitMembers, which positions the controls it
            // creates.
            InitializeComponent();
            webBrowser1.ObjectForScripting = this;
            this.InitMembers(windowSize);

            // Mark combos are created only when this licence check passes. Otherwise the m_cmbMark
            // entries stay null, and SetData uses the same check before touching them.
            if (m_Ctl.License.IsUseUserYoso())
            {
                //ユーザ印デフォルト（インデックスは横表示の印コンボボックスと同じ並び）
                for (Int32 i = 0; i < 18; i++)
                {
                    m_cmbMark[i] = new CustomComboBox();
                    m_cmbMark[i].DropDownStyle = ComboBoxStyle.DropDownList;
                    for (Int32 index = 0; index < 7; index++)
                    {
                        m_cmbMark[i].Items.Add(CMN.GetUserShirushi(CMN.ChangeUserShirushiIndex(index, 0)));
                    }
                    // Combo i sits under horse i's column, so horse 0 is at x = 17 ×
                    // CellWidth_Tate.
                    m_cmbMark[i].Location = new Point(RunHorseConst.CellWidth_Tate * (17 - i), 0);
                    m_cmbMark[i].Size = new Size(RunHorseConst.ComboBoxWidth_Tate, RunHorseConst.ComboBoxHeight_Tate);
                    // The index is set before the handler is attached, so this initial selection
                    // raises no write.
                    m_cmbMark[i].SelectedIndex = 0;
                    m_cmbMark[i].SelectedIndexChanged += new System.EventHandler(this.cmbMark_SelectedIndexChanged);
                    this.pnlShirushi.Controls.Add(m_cmbMark[i]);
                }
            }
            else
            {
                //印の代わりにライセンスの案内を表示
                mpkpKisyaYoso = new LicenseNoticePanel(m_Ctl);
                mpkpKisyaYoso.Location = new System.Drawing.Point(1, 1);
                // The notice panel fills pnlShirushi less 1 px on each side, and its label is
                // centred vertically.
                mpkpKisyaYoso.Size = new System.Drawing.Size(pnlShirushi.Size.Width - 2, pnlShirushi.Size.Height - 2);
                mpkpKisyaYoso.LabelSize = new Size(mpkpKisyaYoso.Size.Width - 1, 14);
                mpkpKisyaYoso.LabelLocation = new System.Drawing.Point(0, (mpkpKisyaYoso.Size.Height - mpkpKisyaYoso.LabelSize.Height) / 2);
                pnlShirushi.Controls.Add(mpkpKisyaYoso);
            }
            // 警告ページ
            m_AlertWindow = (BaseAlertCourseWindow)Activator.CreateInstance(m_Ctl.License.HorsePillarKisyaAlertPageType());
        }

        /// <summary>
        /// メンバ変数の初期化を行います。
        /// </summary>
        /// <param name="size"></param>
        private void InitMembers(Size size)
        {
            this.Location = new System.Drawing.Point(0, 0);
            this.picTitle.Location = new System.Drawing.Point(RunHorseConst.TitleX_Tate, RunHorseConst.TitleY_Tate);
            //枠を描画するパネル
            this.pnlWaku.Location = new System.Drawing.Point(RunHorseConst.WakuX_Tate, RunHorseConst.WakuY_Tate);
            this.pnlWaku.Size = new System.Drawing.Size(RunHorseConst.WakuWidth_Tate, RunHorseConst.WakuHeight_Tate);
            //印を描画するパネル
            this.pnlShirushi.Location = new System.Drawing.Point(RunHorseConst.ComboPanelX_Tate, RunHorseConst.ComboPanelY_Tate);
            this.pnlShirushi.Size = new System.Drawing.Size(RunHorseConst.ComboPanelWidth_Tate, RunHorseConst.ComboPanelHeight_Tate);
            //騎手予想パネル
            this.pnlExpect.Location = new System.Drawing.Point(RunHorseConst.ExpectPanelX_Tate, RunHorseConst.ExpectPanelY_Tate);

            this.dgvRunHorse.Location = new Point(RunHorseConst.HorseGridX_Tate, RunHorseConst.HorseGridY_Tate);
            this.dgvRunHorse.Size = new System.Drawing.Size(RunHorseConst.HorseGridWidth_Tate, RunHorseConst.HorseGridHeight_Tate);
            this.dgvRunHorse.RowCount = m_posList.Length;
            this.dgvRunHorse.GridColor = ClassConst.RunHorseBorderColor;
            for (Int32 i = 0; i < m_posList.Length; i++)
            {
                // 1行目が馬名、以降が斤量・騎手・調教師・馬体重・単勝
                this.dgvRunHorse.Rows[i].Height = (i == 0) ? RunHorseConst.HorseCellHeight_Tate : RunHorseConst.OthersCellHeight_Tate;
                // Each entry is the bottom edge of a row, added up from the top. With a name row
                // of height H and other rows of height O, the list is H, H+O, H+2O and so on up to
                // H+5O.
                m_posList[i] = ((i == 0) ? 0 : m_posList[i - 1]) + this.dgvRunHorse.Rows[i].Height;
            }
            // No current cell is set, so the rendered image shows no selection. The grid stays
            // hidden because the panel below replaces it on screen.
            this.dgvRunHorse.CurrentCell = null;
            this.dgvRunHorse.Visible = false;

            //DataGridViewがマウスに反応しなくするため、前面にパネルを表示
            this.m_pnlGridFront = new System.Windows.Forms.Panel();
            this.m_pnlGridFront.Location = this.dgvRunHorse.Location;
            this.m_pnlGridFront.Size = this.dgvRunHorse.Size;
            Controls.Add(this.m_pnlGridFront);
            // This background bitmap is created once and reused. Each SetData draws the whole grid
            // image over it before adding overlays.
            this.m_pnlGridFront.BackgroundImage = new Bitmap(this.dgvRunHorse.Width, this.dgvRunHorse.Height);
            this.m_pnlGridFront.MouseMove += this.MovehorseEvent;
            this.m_pnlGridFront.MouseClick += this.ClickHorseEvent;
            this.m_pnlGridFront.MouseLeave += this.LeaveHorseEvent;
            this.m_pnlGridFront.ContextMenuStrip = this.cmnuMain;

            // 描画インスタンスの作成
            m_TitleDrawInstance = new RunHorseTitleBitmap(true);
            // The forecast area gets whatever height is left below ExpectPanelY_Tate.
            this.ResetWindowLayout(size.Height - RunHorseConst.ExpectPanelY_Tate);
        }

        /// <summary>
        /// ウィンドウレイアウトを再設定します。
        /// </summary>
        /// <param name="iChangeSize">騎手予想の高さ</param>
        public void ResetWindowLayout(int iChangeSize)
        {
            // This height is also used by SetHeadMark for the title and by the exclusion overlay
            // on the forecast panel.
            this.m_iChangeHeight = iChangeSize;
            //ウィンドウ高さ = 騎手予想の高さ + 出馬表全体の高さ
            Int32 iWindowHeight = RunHorseConst.ExpectPanelY_Tate + this.m_iChangeHeight;

            this.Size = new System.Drawing.Size(RunHorseConst.TitleX_Tate + RunHorseConst.TitleWidth_Tate, iWindowHeight);
            this.picTitle.Size = new System.Drawing.Size(RunHorseConst.TitleWidth_Tate, iWindowHeight);
            this.m_TitleDrawInstance.SetBimapSize(RunHorseConst.TitleWidth_Tate, iWindowHeight);
            this.pnlExpect.Size = new System.Drawing.Size(RunHorseConst.ExpectPanelWidth_Tate, this.m_iChangeHeight);
            // The panel is hidden here, and SetData shows it again only when IsDispExpect is true.
            this.pnlExpect.Visible = false;
        }

        #endregion


        #region コールバック関数
        /// <summary>
        /// データを設定します。
        /// </summary>
        /// <param name="Data">設定するデータクラスのインスタンスです。</param>
        public void SetData(IBaseDataClass Data)
        {
            // One 1×1 blank bitmap fills every empty column. It is disposed only after the grid
            // has been rendered.
            Bitmap baseBlankBitmap = new Bitmap(1, 1);
            m_Data = (RunHorseDataClass)Data;

            // 警告ページ
            if (m_AlertWindow.GetType().Equals(m_Ctl.License.HorsePillarKisyaAlertPageType()) == false)
            {
                m_AlertWindow = (BaseAlertCourseWindow)Activator.CreateInstance(m_Ctl.License.HorsePillarKisyaAlertPageType());
            }
            this.m_iHorseCnt = m_Data.StHorseList.Count;

            //枠の描画
            this.pnlWaku.Controls.Clear();
            this.pnlWaku.Controls.Add(new WakuPanelFactory(true).CreateWakuPanel(this.m_iHorseCnt, this.m_Data.WakuUmaban));
            //ヘッダ描画
            this.SetHeadMark();

            // 1頭目が右端。頭数に満たない列は空白の画像で前のレースを消す
            for (Int32 i = 0; i < 18; i++)
            {
                Int32 col = 17 - i;
                // Columns past the horse count get blanks so the previous race's images do not
                // show. With 12 horses, i = 12 to 17 blanks columns 5 down to 0. Their tags are
                // not cleared.
                if (i >= this.m_iHorseCnt)
                {
                    foreach (DataGridViewRow row in this.dgvRunHorse.Rows)
                    {
                        row.Cells[col].Value = baseBlankBitmap;
                    }
                    continue;
                }
                RunHorseDataClass.StHorse horse = this.m_Data.StHorseList[i];

                //馬記号・馬名・脚質
                HorseNameBitmap name = new HorseNameBitmap(true, RunHorseConst.CellWidth_Tate, RunHorseConst.HorseCellHeight_Tate);
                name.DrawHorseNameBitmap(horse);
                // Only the name, jockey and trainer cells get tags. The null tags on rows 1, 4 and
                // 5 make those cells unclickable.
                this.SetCell(0, col, name.DispBitmap, horse.strHorseKetto); //馬キー

                //斤量
                RunHorseDataBitmap cell = this.NewCellBitmap(1);
                cell.DrawVerticalString(horse.strFutan, RunHorseConst.DataKind.Kinryo);
                this.SetCell(1, col, cell.DispBitmap, null);

                //騎手名（騎手変更中・見習の印を付ける）
                cell = this.NewCellBitmap(2);
                if (horse.iJockeyChengeCD == 1)
                {
                    cell.DrawJockeyChangeMark();
                }
                if (!String.IsNullOrEmpty(horse.strJockeyMinarai))
                {
                    cell.DrawJockeyMark(horse.strJockeyMinarai);
                }
                cell.TodayJockeyChangeFlg = horse.iTodayJockeyChenge;
                cell.DrawVerticalString(horse.strJockey, RunHorseConst.DataKind.Jockey);
                this.SetCell(2, col, cell.DispBitmap, horse.strJockeyCD); //騎手キー

                //調教師名
                cell = this.NewCellBitmap(3);
                cell.DrawBelongMark(horse.strSyozoku);
                cell.DrawVerticalString(horse.strTrainer, RunHorseConst.DataKind.Trainer);
                this.SetCell(3, col, cell.DispBitmap, horse.strTrainerID); //調教師キー

                //馬体重（増減を含む）
                cell = this.NewCellBitmap(4);
                cell.DrawVerticalString(horse.strHorseWeight + horse.strWeightZougen, RunHorseConst.DataKind.Weight);
                this.SetCell(4, col, cell.DispBitmap, null);

                //単勝オッズ（ライセンスで制限される場合は表示しない）
                cell = this.NewCellBitmap(5);
                // When IsOddslimit is true, the odds cell is still set, but blank.
                if (!m_Ctl.License.IsOddslimit())
                {
                    cell.DrawVerticalString(horse.strOdds, RunHorseConst.DataKind.Odds);
                }
                this.SetCell(5, col, cell.DispBitmap, null);

                //ユーザ印
                m_BeforeUserShirushi[i] = CMN.ChangeUserShirushiIndex(horse.iYosouCD, 1);
            }
            //ユーザ印（同じ値の選択では送信しない。情報提供データがない馬は選択不可）
            if (m_Ctl.License.IsUseUserYoso())
            {
                for (Int32 i = 0; i < 18; i++)
                {
                    // This assignment raises cmbMark_SelectedIndexChanged, but the stored value
                    // already matches, so nothing is written. Combos past the horse count return
                    // on the count check.
                    this.m_cmbMark[i].SelectedIndex = (i < m_iHorseCnt) ? m_BeforeUserShirushi[i] : 0;
                    // i < m_iHorseCnt is checked first so StHorseList is never indexed past its
                    // end. A horse without strSeq cannot be marked, because strSeq goes into the
                    // written data.
                    this.m_cmbMark[i].Enabled = i < m_iHorseCnt && !String.IsNullOrEmpty(m_Data.StHorseList[i].strSeq);
                }
            }

            //騎手予想情報
            if (this.IsDispExpect())
            {
                bool canKisyaYoso = m_Ctl.License.CanKisyaYoso(CMN.GmemSpecialFlg);
                //北海道の場合、代わりにブラウザを使用する
                webBrowser1.Visible = !canKisyaYoso;
                // When the licence check passes, the forecast is drawn as a bitmap. Otherwise the
                // browser covers the panel and loads the licence URL.
                if (canKisyaYoso)
                {
                    this.pnlExpect.BackgroundImage = new RunHorseExpectBitmap(true, this.pnlExpect.Size).DrawExpect(m_Data.StKisyaList);
                }
                else
                {
                    webBrowser1.Size = this.pnlExpect.Size;
                    webBrowser1.Navigate(m_Ctl.License.KisyaYosoTateURL);
                    // A blank bitmap is still needed because the exclusion overlay below draws on
                    // pnlExpect's BackgroundImage.
                    this.pnlExpect.BackgroundImage = new Bitmap(this.pnlExpect.Size.Width, this.pnlExpect.Size.Height);
                }
                this.pnlExpect.Visible = true;
            }

            // Hover state is reset because the cells under the pointer now belong to a different
            // race.
            this.m_posX = -1;
            this.m_posY = -1;
            this.m_rectMouseNow = Rectangle.Empty;
            // 非表示の出馬表を画像にして前面パネルに写す（セルの画像はその後で解放する）
            using (Bitmap bitmapBody = new Bitmap(this.dgvRunHorse.Width, this.dgvRunHorse.Height))
            {
                // The cell bitmaps are disposed only after this render, because the render reads
                // them.
                this.dgvRunHorse.DrawToBitmap(bitmapBody, new Rectangle(0, 0, this.dgvRunHorse.Width, this.dgvRunHorse.Height));
                using (Graphics g = Graphics.FromImage(this.m_pnlGridFront.BackgroundImage))
                {
                    g.DrawImage(bitmapBody, 0, 0);
                }
            }
            baseBlankBitmap.Dispose();
            foreach (Bitmap bitmap in this.m_CellBitmaps)
            {
                bitmap.Dispose();
            }
            this.m_CellBitmaps.Clear();

            //除外馬情報の描画（列は右から左）
            for (Int32 i = 0; i < this.m_iHorseCnt; i++)
            {
                if (!this.IsIjyoHorse(i))
                {
                    continue;
                }
                using (Graphics g = Graphics.FromImage(this.m_pnlGridFront.BackgroundImage))
                {
                    this.m_pnlGridFront.Invalidate(new IjyoInfoDrawer(true, RunHorseConst.CellWidth_Tate, this.dgvRunHorse.Height).DrawIjyoInfo(17 - i, this.m_Data.StHorseList[i].ijyoCD, g));
                }
                if (this.IsDispExpect())
                {
                    using (Graphics g = Graphics.FromImage(this.pnlExpect.BackgroundImage))
                    {
                        this.pnlExpect.Invalidate(new IjyoInfoDrawer(true, RunHorseConst.CellWidth_Tate, this.m_iChangeHeight).DrawIjyoInfo(17 - i, g));
                    }
                }
            }
            this.m_pnlGridFront.Invalidate(false);
        }

        /// <summary>
        /// ビューにREDセンドされた後、処理したい事を記述します。
        /// </summary>
        public void OwnClose()
        {
            //今回は終了時に解放する対象がないので処理なし
        }

        /// <summary>
        /// ウィンドウサイズを変更します。
        /// </summary>
        /// <param name="size"></param>
        public void ChangeWindowSize(Size size)
        {
            //サイズは RunHorseWindow が ResetWindowLayout で設定する
        }

        /// <summary>
        /// ウィンドウサイズをもとに戻します。
        /// </summary>
        public void ReSetWindowSize()
        {
            //サイズは RunHorseWindow が ResetWindowLayout で設定する
        }

        #endregion

        /// <summary>
        /// 騎手予想を表示するかどうか
        /// </summary>
        private bool IsDispExpect()
        {
            // The forecast shows only when the forecast count is non-zero and the main display is
            // HorsePillar.
            return CMN.GetDispExpectCount() != 0 && CMN.GmemCurrentMainDisplayType == Common.DisplayType.HorsePillar;
        }

        /// <summary>
        /// 出走しない（取消・除外）馬かどうか
        /// </summary>
        /// <param name="horse">馬のインデックス</param>
        private bool IsIjyoHorse(Int32 horse)
        {
            CMN.IjyoCD ijyoCD = this.m_Data.StHorseList[horse].ijyoCD;
            // Only these three codes count as not running.
            return ijyoCD == CMN.IjyoCD.KyosoJyogai || ijyoCD == CMN.IjyoCD.Torikesi || ijyoCD == CMN.IjyoCD.HasoJyogai;
        }

        /// <summary>
        /// 行の高さのセル画像を作成します。
        /// </summary>
        /// <param name="row">行</param>
        private RunHorseDataBitmap NewCellBitmap(Int32 row)
        {
            // The bitmap is one column wide and exactly as tall as the target row.
            return new RunHorseDataBitmap(true, RunHorseConst.CellWidth_Tate, this.dgvRunHorse.Rows[row].Height);
        }

        /// <summary>
        /// セルに画像とキーを設定します。
        /// </summary>
        private void SetCell(Int32 row, Int32 col, Bitmap bitmap, String key)
        {
            this.dgvRunHorse.Rows[row].Cells[col].Value = bitmap;
            this.dgvRunHorse.Rows[row].Cells[col].Tag = key;
            // Every bitmap placed in a cell is listed so SetData can dispose it after rendering.
            this.m_CellBitmaps.Add(bitmap);
        }

        #region ヘッダ部描画
        /// <summary>
        /// 見出しを描画します。
        /// </summary>
        private void SetHeadMark()
        {
            m_TitleDrawInstance.SetDispExpectCountFlg(m_Ctl.License.CanKisyaYoso(CMN.GmemSpecialFlg));
            this.picTitle.Image = m_TitleDrawInstance.DrawTitle(this.m_iChangeHeight);

            //騎手予想の記者名（北海道の場合は文字をかえる）
            if (this.IsDispExpect())
            {
                // The reporter names are drawn onto the image DrawTitle has just returned.
                using (Graphics g = Graphics.FromImage(this.picTitle.Image))
                {
                    if (m_Ctl.License.CanKisyaYoso(CMN.GmemSpecialFlg))
                    {
                        m_TitleDrawInstance.DrawKisyaName(g);
                    }
                    else
                    {
                        m_TitleDrawInstance.DrawKisyaNameSpecial(g);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// マウスの位置の馬と行を求めます。
        /// </summary>
        /// <param name="point">マウスの位置</param>
        /// <param name="horse">馬のインデックス（1頭目が右端）</param>
        /// <returns>行（下端より下は -1）</returns>
        private Int32 GetRow(Point point, out Int32 horse)
        {
            // The column is X / CellWidth_Tate, clamped to 0–17, then reversed. X = 0 gives horse
            // 17, and X at or beyond 17 columns gives horse 0. The row is the first bottom edge at
            // or below Y, and FindIndex returns -1 past the last row.
            horse = 17 - Math.Min(Math.Max(point.X, 0) / RunHorseConst.CellWidth_Tate, 17);
            return Array.FindIndex(m_posList, bottom => point.Y <= bottom);
        }

        /// <summary>
        /// 詳細を開けるセル（取消・除外でない馬のキーのあるセル）かどうか
        /// </summary>
        private bool HasKey(Int32 row, Int32 horse)
        {
            // Callers can pass a horse index past the current count from the right side of the
            // table. That case, and excluded horses, return false before any cell is read.
            if (row < 0 || m_Data == null || m_Data.StHorseList == null || horse >= m_Data.StHorseList.Count || this.IsIjyoHorse(horse))
            {
                return false;
            }
            object tag = this.dgvRunHorse.Rows[row].Cells[17 - horse].Tag;
            return tag != null && !String.IsNullOrEmpty(tag.ToString());
        }

        /// <summary>
        /// マウスが移動したときの処理です。
        /// </summary>
        private void MovehorseEvent(object sender, MouseEventArgs e)
        {
            Int32 horse;
            Int32 row = this.GetRow(e.Location, out horse);
            // 位置移動しない場合は処理を行わない
            if (horse == m_posX && row == m_posY)
            {
                return;
            }
            // メニューは馬のいる列だけ
            this.cmnuItemCheckHorse.Visible = this.HasKey(0, horse);
            // 馬名・騎手・調教師のセルは詳細を開けるので枠とカーソルを変える
            if ((row == 0 || row == 2 || row == 3) && this.HasKey(row, horse))
            {
                this.SetRect(row, horse);
                this.m_pnlGridFront.Cursor = CMN.curHand;
            }
            else
            {
                this.ResetRect();
                this.m_pnlGridFront.Cursor = Cursors.Default;
            }
            this.m_posX = horse;
            this.m_posY = row;
        }

        /// <summary>
        /// クリックした部分の詳細を表示します。
        /// </summary>
        private void ClickHorseEvent(object sender, MouseEventArgs e)
        {
            this.m_pnlGridFront.Focus();
            Int32 horse;
            Int32 row = this.GetRow(e.Location, out horse);
            // The count check matters because tags in columns past the current horses are not
            // cleared between races.
            if (e.Button != MouseButtons.Left || m_Data == null || horse >= m_Data.StHorseList.Count || row < 0)
            {
                return;
            }
            object tag = this.dgvRunHorse.Rows[row].Cells[17 - horse].Tag;
            if (tag == null || String.IsNullOrEmpty(tag.ToString()))
            {
                return;
            }
            // Rows 1, 4 and 5 carry null tags and return above, so only these three cases can be
            // reached.
            switch (row)
            {
                case 0:
                    m_Ctl.CreateWindow(CreateHorseDetailWindow.GetInstance(new HorseDetailSearchCondition(tag.ToString())));
                    break;
                case 2:
                    m_Ctl.CreateWindow(CreateJockeyDetailWindow.GetInstance(new JockeyDetailSearchCondition(tag.ToString())));
                    break;
                case 3:
                    m_Ctl.CreateWindow(CreateTrainerDetailWindow.GetInstance(new TrainerDetailSearchCondition(tag.ToString())));
                    break;
            }
        }

        /// <summary>
        /// マウスが表からはずれた時の処理です。
        /// </summary>
        private void LeaveHorseEvent(object sender, System.EventArgs e)
        {
            // メニューを表示中はそのまま
            if (this.cmnuMain.Created && this.cmnuMain.Visible)
            {
                return;
            }
            this.ResetRect();
            this.m_pnlGridFront.Cursor = Cursors.Default;
            this.m_posX = -1;
            this.m_posY = -1;
        }

        /// <summary>
        /// セルの枠を描画します。
        /// </summary>
        private void SetRect(Int32 row, Int32 horse)
        {
            this.ResetRect();
            // The top edge is the bottom of the previous row. For row 2 the frame runs from
            // m_posList[1] + 1 with height m_posList[2] - m_posList[1] - 3, and x is
            // CellWidth_Tate × (17 - horse) + 1 with width CellWidth_Tate - 3.
            Int32 top = (row == 0) ? 0 : m_posList[row - 1];
            this.m_rectMouseNow = new Rectangle(RunHorseConst.CellWidth_Tate * (17 - horse) + 1, top + 1, RunHorseConst.CellWidth_Tate - 3, m_posList[row] - top - 3);
            this.DrawRect(Pens.DarkOrange);
        }

        /// <summary>
        /// セルの枠を消します（枠の下は白）。
        /// </summary>
        private void ResetRect()
        {
            // A width of 0 means no frame is drawn, so there is nothing to erase.
            if (this.m_rectMouseNow.Width == 0)
            {
                return;
            }
            this.DrawRect(Pens.White);
            this.m_rectMouseNow = Rectangle.Empty;
        }

        /// <summary>
        /// 二重の枠を描画します。
        /// </summary>
        private void DrawRect(Pen pen)
        {
            using (Graphics g = Graphics.FromImage(this.m_pnlGridFront.BackgroundImage))
            {
                g.DrawRectangle(pen, this.m_rectMouseNow);
                // A second rectangle inset by 1 px makes the frame two pixels thick.
                g.DrawRectangle(pen, Rectangle.Inflate(this.m_rectMouseNow, -1, -1));
            }
            // The area is inflated by 1 so the repaint covers the pen's outer edge.
            this.m_pnlGridFront.Invalidate(Rectangle.Inflate(this.m_rectMouseNow, 1, 1));
        }

        /// <summary>
        /// 登録チェック馬を開く
        /// </summary>
        private void cmnuItemCheckHorse_Click(Object sender, System.EventArgs e)
        {
            // The horse is the one last recorded by MovehorseEvent, which stays in place while the
            // menu is open.
            if (this.HasKey(0, this.m_posX))
            {
                m_Ctl.CreateWindow(CreateHorseDetailWindow.GetInstance(new HorseDetailSearchCondition(this.dgvRunHorse.Rows[0].Cells[17 - this.m_posX].Tag.ToString())));
            }
        }

        /// <summary>
        /// ユーザ印コンボボックスで選択を変えたタイミングの処理
        /// </summary>
        private void cmbMark_SelectedIndexChanged(Object sender, System.EventArgs e)
        {
            // コードから選択した場合は前の値と同じなので送信しない
            Int32 horse = Array.IndexOf(this.m_cmbMark, sender);
            // The sender's position in m_cmbMark gives the horse index. An unchanged value means
            // the index was set in code, so nothing is written.
            if (horse >= m_iHorseCnt || this.m_BeforeUserShirushi[horse] == this.m_cmbMark[horse].SelectedIndex)
            {
                return;
            }
            Int32 mark = this.m_cmbMark[horse].SelectedIndex;

            //◎○▲は他の馬で使用している印を解除
            Int32 other = (mark >= 1 && mark <= 3) ? Array.IndexOf(this.m_BeforeUserShirushi, mark, 0, m_iHorseCnt) : -1;
            if (other != -1)
            {
                // The stored value is cleared before the other combo is changed, so the handler
                // that change raises sees equal values and returns.
                this.m_BeforeUserShirushi[other] = 0;
                this.m_cmbMark[other].SelectedIndex = 0;
            }
            this.m_BeforeUserShirushi[horse] = mark;

            //ユーザ印の書き込み（"RaceId=<出走表キー>&Mark=<通番>,<ユーザ印状態>"）
            EditDataFetcher editor = new EditDataFetcher();
            // Mark 0 sends a Delete, and any other mark sends a Regist with the mark converted by
            // ChangeUserShirushiIndex with mode 0.
            editor.NKEditData(EditDataFetcher.EditKind.YosoMark, (mark == 0) ? EditDataFetcher.EditType.Delete : EditDataFetcher.EditType.Regist,
                string.Format("RaceId={0}&Mark={1},{2}", CMN.GmemRaceId, this.m_Data.StHorseList[horse].strSeq, CMN.ChangeUserShirushiIndex(mark, 0)));
        }

        /// <summary>
        /// ブラウザの表示完了後、以降のナビゲーションを禁止する
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // After the first page finishes loading, no further navigation is allowed, so links
            // inside the page cannot move the browser.
            webBrowser1.AllowNavigation = false;
        }

        /// <summary>
        /// 情報提供、騎手予告販売ページを表示する
        /// </summary>
        public void DispInfomationWindow()
        {
            // The alert page is filled with the licence's page number and shown as a modal dialog
            // centred on the screen.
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
            // Only the designer container is disposed here.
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
            this.dgvRunHorse = new System.Windows.Forms.DataGridView();
            this.picTitle = new System.Windows.Forms.PictureBox();
            this.pnlWaku = new System.Windows.Forms.Panel();
            this.pnlShirushi = new System.Windows.Forms.Panel();
            this.pnlExpect = new System.Windows.Forms.Panel();
            this.cmnuMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuItemCheckHorse = new System.Windows.Forms.ToolStripMenuItem();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRunHorse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).BeginInit();
            this.cmnuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvRunHorse（1頭1列、右から左）
            // 
            this.dgvRunHorse.AllowUserToAddRows = false;
            this.dgvRunHorse.AllowUserToDeleteRows = false;
            this.dgvRunHorse.AllowUserToResizeColumns = false;
            this.dgvRunHorse.AllowUserToResizeRows = false;
            this.dgvRunHorse.BackgroundColor = System.Drawing.Color.White;
            this.dgvRunHorse.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRunHorse.ColumnHeadersVisible = false;
            for (Int32 col = 0; col < 18; col++)
            {
                DataGridViewImageColumn column = new DataGridViewImageColumn();
                column.Name = "Horse" + (18 - col);
                column.ReadOnly = true;
                column.Resizable = System.Windows.Forms.DataGridViewTriState.False;
                column.Width = RunHorseConst.CellWidth_Tate;
                this.dgvRunHorse.Columns.Add(column);
            }
            this.dgvRunHorse.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgvRunHorse.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
            this.dgvRunHorse.MultiSelect = false;
            this.dgvRunHorse.Name = "dgvRunHorse";
            this.dgvRunHorse.ReadOnly = true;
            this.dgvRunHorse.RowHeadersVisible = false;
            this.dgvRunHorse.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvRunHorse.TabIndex = 9;
            // 
            // picTitle
            // 
            this.picTitle.Name = "picTitle";
            this.picTitle.TabIndex = 12;
            this.picTitle.TabStop = false;
            // 
            // pnlWaku
            // 
            this.pnlWaku.BackColor = System.Drawing.Color.White;
            this.pnlWaku.Name = "pnlWaku";
            this.pnlWaku.TabIndex = 13;
            // 
            // pnlShirushi
            // 
            this.pnlShirushi.BackColor = System.Drawing.Color.White;
            this.pnlShirushi.Name = "pnlShirushi";
            this.pnlShirushi.TabIndex = 14;
            // 
            // pnlExpect
            // 
            this.pnlExpect.Name = "pnlExpect";
            this.pnlExpect.TabIndex = 15;
            this.pnlExpect.Controls.Add(this.webBrowser1);
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.Name = "webBrowser";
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
            this.cmnuItemCheckHorse});
            this.cmnuMain.Name = "cmnuMain";
            this.cmnuMain.ShowImageMargin = false;
            this.cmnuMain.ShowItemToolTips = false;
            // 
            // cmnuItemCheckHorse
            // 
            this.cmnuItemCheckHorse.Name = "cmnuItemCheckHorse";
            this.cmnuItemCheckHorse.Size = new System.Drawing.Size(165, 22);
            this.cmnuItemCheckHorse.Text = "チェック馬登録・変更";
            this.cmnuItemCheckHorse.Click += new System.EventHandler(cmnuItemCheckHorse_Click);
            // 
            // TateRunHorseWindow
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlExpect);
            this.Controls.Add(this.pnlShirushi);
            this.Controls.Add(this.pnlWaku);
            this.Controls.Add(this.picTitle);
            this.Controls.Add(this.dgvRunHorse);
            this.Name = "TateRunHorseWindow";
            ((System.ComponentModel.ISupportInitialize)(this.dgvRunHorse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTitle)).EndInit();
            this.cmnuMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }

}
