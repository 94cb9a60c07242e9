/*
 * Draws a vertical horse-pillar grid of five race rows by nineteen image columns. The rightmost
 * column holds row titles, and horse i sits in column 17 - i, so the first horse is next to the
 * titles; rows run from five races back at the top to the last race at the bottom. SetData
 * rebuilds every cell bitmap through GridInit, then draws each horse's races, up to five, and tags
 * each cell with its past race ID. Those tags drive the mouse handlers: hovering highlights every
 * cell with the same race ID and places the large-pillar window from ITotalControl beside the
 * cell, and a left click opens that race's result window. The last scroll value is kept for
 * placing the large window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Com.Solvaza.Common;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.DataClass;
using Com.Solvaza.Common.Forms;


namespace Com.Solvaza.HorsePillar
{
    /// <summary>
    /// 縦表示のHorse柱Windowのクラスです。
    /// 右端が見出しの列で、その左に出馬表と同じく1頭目から右から左へ並べます。
    /// </summary>
    public class TateHorsePillarWindow : UserControl, BaseInterface
    {
        /// <summary>
        /// Horse柱のデータクラス
        /// </summary>
        private HorsePillarDataClass m_HorsePillarData;

        /// <summary>
        /// 外部接続の総合管理クラス
        /// </summary>
        private ITotalControl m_TotalControl;
        /// 前走拡大クラス
        private LargeHorsePillarWindow m_LargePillarwindow;

        //Bitmapクラス配列（行：走、列：馬と見出し）
        private HorsePillarBitmap[,] m_DispBitmapList = new HorsePillarBitmap[5, TitleColumn + 1];

        /// <summary>
        /// 見出しの列（右端）。馬iは TitleColumn - 1 - i の列
        /// </summary>
        private const int TitleColumn = 18;

        /// <summary>
        /// These sizes set the column widths and row height, and the hover placement assumes every
        /// horse column is m_BitmapCounterWidth wide.
        /// </summary>
        private int m_BitmapCounterWidth = 53;              //パラの幅（出馬表の1頭分）
        private int m_BitmapCounterHeigth = 135;            //パラの高さ
        private int m_TitleWidth = 40;                      //見出しの幅
        //上から5走前・4走前・3走前・2走前・前走とする
        private string[] m_StrPlaceTitle = new string[5] { "５走前", "４走前", "３走前", "２走前", "前走" };

        // スクロールバーの位置
        private int m_ScrollPosition;
        private System.ComponentModel.IContainer components = null;
        private CustomGrid dgvHorsePillar;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="control">親ウィンドウのinterface</param>
        /// <param name="windowSize">表示するウィンドウのサイズ</param>
        public TateHorsePillarWindow(ITotalControl control, Size windowSize)
        {
            m_TotalControl = control;
            // The large-pillar window is obtained from ITotalControl, not created here; this
            // control only fills, moves, shows and hides it.
            this.m_LargePillarwindow = this.m_TotalControl.GetLargePillar();
            InitializeComponent();
            Visible = false;
            this.Size = windowSize;
            this.Location = new Point(0, 0);
            // Filling the control means the grid scrolls vertically once five 135-pixel rows (675)
            // exceed its height, e.g. the designer's 357.
            this.dgvHorsePillar.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Horse柱ウィンドウでのグリッドビュー表示状態を初期化します。
        /// </summary>
        private void GridInit()
        {
            // Rows are cleared and recreated as five, so every cell starts fresh for each SetData.
            if (this.dgvHorsePillar.Rows.Count > 0)
            {
                this.dgvHorsePillar.Rows.Clear();
            }
            this.dgvHorsePillar.RowCount = 5;
            this.dgvHorsePillar.GridColor = ClassConst.RunHorseBorderColor;

            for (int row = 0; row < 5; row++)
            {
                this.dgvHorsePillar.Rows[row].Height = m_BitmapCounterHeigth;
                for (int col = 0; col <= TitleColumn; col++)
                {
                    DataGridViewCell cell = this.dgvHorsePillar.Rows[row].Cells[col];
                    this.dgvHorsePillar.Columns[col].Width = (col == TitleColumn) ? m_TitleWidth : m_BitmapCounterWidth;
                    // The previous bitmap is disposed before it is replaced, so repeated SetData
                    // calls do not pile up undisposed bitmaps.
                    if (m_DispBitmapList[row, col] != null)
                    {
                        m_DispBitmapList[row, col].Dispose();
                    }
                    m_DispBitmapList[row, col] = new HorsePillarBitmap(true, this.dgvHorsePillar.Columns[col].Width, m_BitmapCounterHeigth);
                    if (col == TitleColumn)
                    {
                        // Row r shows title r, from five races back in row 0 to the previous race
                        // in row 4.
                        m_DispBitmapList[row, col].DrawPillarTitle(m_StrPlaceTitle[row]);
                    }
                    else
                    {
                        m_DispBitmapList[row, col].DrawInitImage(System.Drawing.Color.White);
                    }
                    cell.Value = m_DispBitmapList[row, col].dispBitmap;
                    // A white selection colour keeps empty and title cells from looking
                    // highlighted when selected; SetData overrides it for race cells.
                    cell.Style.BackColor = System.Drawing.Color.White;
                    cell.Style.SelectionBackColor = System.Drawing.Color.White;
                }
            }

            this.dgvHorsePillar.CurrentCell = null;
            this.dgvHorsePillar.ClearSelection();
        }

        /// <summary>
        /// 状態を設定します。
        /// </summary>
        /// <param name="Data">データを含むクラス</param>
        public void SetData(IBaseDataClass Data)
        {
            // The cast throws if any other IBaseDataClass is passed.
            m_HorsePillarData = (HorsePillarDataClass)Data;

            // グリッドビューを初期化
            this.GridInit();

            //登録（前走が一番下の行）
            for (int i = 0; i < m_HorsePillarData.StHorseList.Count; i++)
            {
                List<HorsePillarDataClass.StHorseSenseki> sensekiList = m_HorsePillarData.StHorseList[i].sensekiList;
                // Horse 0 goes to column 17 and horse 17 to column 0, mirroring the card's
                // right-to-left order.
                int col = TitleColumn - 1 - i;
                // Race 0 is the most recent and lands in row 4; races beyond five are ignored, and
                // a horse with fewer races leaves the upper rows blank.
                for (int race = 0; race < sensekiList.Count && race < 5; race++)
                {
                    DataGridViewCell cell = this.dgvHorsePillar.Rows[4 - race].Cells[col];
                    System.Drawing.Color backColor = YokoHorsePillarWindow.GetSensekiColor(sensekiList[race]);
                    // The tag carries the past race ID that hover matching and clicks read.
                    cell.Tag = sensekiList[race].strPastRaceID;
                    cell.Style.BackColor = backColor;
                    // 戦績のあるセルだけ選択時に強調する
                    cell.Style.SelectionBackColor = (sensekiList[race].typeLayout != CMN.LayoutType.None) ? System.Drawing.Color.DarkOrange : backColor;
                    m_DispBitmapList[4 - race, col].DrawHorsePillar(sensekiList[race], backColor);
                    // Value is assigned again after drawing, so the cell holds the redrawn bitmap.
                    cell.Value = m_DispBitmapList[4 - race, col].dispBitmap;
                }
            }

            // 前走の行が見えるようにスクロールする
            this.dgvHorsePillar.FirstDisplayedCell = this.dgvHorsePillar.Rows[4].Cells[TitleColumn];
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        public void OwnClose()
        {
            //今回は終了時に解放する対象がないので処理なし
        }

        /// <summary>
        /// ウィンドウ拡大縮小処理
        /// </summary>
        /// <param name="size">拡大サイズ</param>
        public void ChangeWindowSize(Size size)
        {
            //今回はメインと連動して拡大縮小する対象がないので処理なし
        }

        /// <summary>
        /// Windowサイズ再設定
        /// </summary>
        public void ReSetWindowSize()
        {
            //今回はメインと連動して拡大縮小する対象がないので処理なし
        }

        /// <summary>
        /// セルのレースの結果画面を表示する
        /// </summary>
        private void pillerClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            object tag = dgvHorsePillar.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag;
            // Non-left clicks, the title column and cells without a race ID are ignored.
            if (e.Button != MouseButtons.Left || e.ColumnIndex == TitleColumn || tag == null || string.IsNullOrEmpty(tag.ToString()))
            {
                return;
            }
            //地方・海外馬の場合は処理を行わない
            string strSyusaisyaKubun = m_HorsePillarData.StHorseList[TitleColumn - 1 - e.ColumnIndex].sensekiList[4 - e.RowIndex].strSyusaisyaKubun;
            // Cells with division code "20" or "30" only show a message instead of opening a
            // result window.
            if (strSyusaisyaKubun == "20" || strSyusaisyaKubun == "30")
            {
                Common.CommonDialog.MSG_Default("地方・海外レースの結果画面を表示することはできません。");
                return;
            }
            //過去成績のレース結果情報を表示する
            m_TotalControl.CreateWindow(CreateWindow.CreateResultWindow.GetInstance(new SearchCondition.ResultSearchCondition(tag.ToString())));
        }

        /// <summary>
        /// 同じレースのセルを選択状態にし、前走拡大画面を表示します
        /// </summary>
        private void dgvHorsePillar_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            List<HorsePillarDataClass.StHorse> horse = this.m_HorsePillarData.StHorseList;
            // Previous highlights are cleared on every enter, so only the current race's cells
            // stay selected.
            this.dgvHorsePillar.ClearSelection();

            // 他の馬の同じレースのセルも選択状態にする
            object target = this.dgvHorsePillar.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag;
            bool hasRace = target != null && !string.IsNullOrEmpty(target.ToString());
            if (hasRace)
            {
                // Tags are compared with Equals across all rows and every column except the
                // hovered one, so the same race ID in other horses' columns is selected too.
                foreach (DataGridViewRow row in this.dgvHorsePillar.Rows)
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        if (cell.ColumnIndex != e.ColumnIndex && target.Equals(cell.Tag))
                        {
                            cell.Selected = true;
                        }
                    }
                }
            }
            // The hovered cell is selected even when it is empty; its white selection colour makes
            // that invisible.
            this.dgvHorsePillar.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
            this.dgvHorsePillar.Cursor = hasRace ? CMN.curHand : Cursors.Default;

            // The title column gives horseUp -1, which the check below catches; otherwise this is
            // the same mapping as in pillerClick.
            int horseUp = TitleColumn - 1 - e.ColumnIndex;
            int raceSp = 4 - e.RowIndex;
            //前走拡大画面を表示します(対象戦績がない、または、その項目が非表示の時は拡大を行わない。）
            if (horseUp < 0 || horse == null || horse.Count <= horseUp ||
                horse[horseUp].sensekiList.Count <= raceSp ||
                !CMN.GmemSensekiLargeFlg ||
                (horse[horseUp].sensekiList[raceSp].typeLayout != CMN.LayoutType.Nomal &&
                horse[horseUp].sensekiList[raceSp].typeLayout != CMN.LayoutType.Kyuyou &&
                horse[horseUp].sensekiList[raceSp].typeLayout != CMN.LayoutType.Torikesi))
            {
                // The window is hidden when the cell has no race, enlargement is off, or the
                // layout is not Nomal, Kyuyou or Torikesi.
                m_LargePillarwindow.Visible = false;
                return;
            }

            // Fills the large window with the race and the row's title text.
            YokoHorsePillarWindow.ShowPastData(m_LargePillarwindow, horse[horseUp].sensekiList[raceSp], this.m_StrPlaceTitle[e.RowIndex]);

            //前走拡大画面はセルの右隣（はみ出す場合は左隣）に、縦は馬柱の中に収めて表示します。
            int x = m_BitmapCounterWidth * (e.ColumnIndex + 1) + 13;
            // If the window would reach past 20 pixels short of the grid's right edge, it moves to
            // the cell's left. E.g. with a 300-wide window, column 10 gives x = 53 × 11 + 13 = 596
            // and fits (896 ≤ 996); column 15 gives 861 and 1161 > 996, so x = 53 × 15 - 300 - 13
            // = 482.
            if (x + m_LargePillarwindow.Width > this.dgvHorsePillar.Width - 20)
            {
                x = m_BitmapCounterWidth * e.ColumnIndex - m_LargePillarwindow.Width - 13;
            }
            // y is the row's top minus the recorded scroll value, clamped so the window stays
            // inside this control's height; e.g. row 3 unscrolled is 405, and with Height 357 and
            // a 200-high window it becomes 157.
            int y = Math.Max(0, Math.Min(m_BitmapCounterHeigth * e.RowIndex - m_ScrollPosition, this.Height - m_LargePillarwindow.Height));
            // 馬柱ウィンドウと前走拡大画面はともにメイン画面上にある
            m_LargePillarwindow.Location = new Point(this.Parent.Left + x, this.Parent.Top + y);
            m_LargePillarwindow.Visible = true;
        }

        /// <summary>
        /// 拡大画面を消す
        /// </summary>
        private void dgvHorsePillar_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the grid undoes everything hovering set: the window, the cursor and the
            // selection.
            this.m_LargePillarwindow.Visible = false;
            this.dgvHorsePillar.Cursor = Cursors.Default;
            this.dgvHorsePillar.ClearSelection();
        }

        /// <summary>
        /// スクロール位置取得
        /// </summary>
        private void dgvHorsePillar_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling makes the shown window's position stale, so it stays hidden until the next
            // cell enter recomputes it.
            this.m_ScrollPosition = e.NewValue;

            //前走拡大画面を消す
            this.m_LargePillarwindow.Visible = false;
        }

        /// <summary>
        /// Disposes resources used by this UserControl.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvHorsePillar = new Com.Solvaza.Common.Forms.CustomGrid();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHorsePillar)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvHorsePillar
            // 
            this.dgvHorsePillar.AllowUserToAddRows = false;
            this.dgvHorsePillar.AllowUserToDeleteRows = false;
            this.dgvHorsePillar.BackgroundColor = System.Drawing.Color.White;
            this.dgvHorsePillar.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvHorsePillar.ColumnHeadersVisible = false;
            // 右から左へ18頭、右端が見出し
            for (int col = 0; col <= TitleColumn; col++)
            {
                DataGridViewImageColumn column = new DataGridViewImageColumn();
                column.Name = "horse" + (TitleColumn - col);
                column.ReadOnly = true;
                column.Resizable = System.Windows.Forms.DataGridViewTriState.False;
                this.dgvHorsePillar.Columns.Add(column);
            }
            this.dgvHorsePillar.Location = new System.Drawing.Point(0, 0);
            this.dgvHorsePillar.Name = "dgvHorsePillar";
            this.dgvHorsePillar.ReadOnly = true;
            this.dgvHorsePillar.RowHeadersVisible = false;
            this.dgvHorsePillar.RowTemplate.ReadOnly = true;
            this.dgvHorsePillar.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvHorsePillar.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvHorsePillar.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvHorsePillar.ShowFocusImage = false;
            this.dgvHorsePillar.Size = new System.Drawing.Size(1016, 357);
            this.dgvHorsePillar.StandardTab = true;
            this.dgvHorsePillar.TabIndex = 3;
            this.dgvHorsePillar.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvHorsePillar_CellMouseEnter);
            this.dgvHorsePillar.CustumCellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.pillerClick);
            this.dgvHorsePillar.MouseLeave += new System.EventHandler(this.dgvHorsePillar_MouseLeave);
            this.dgvHorsePillar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvHorsePillar_Scroll);
            // 
            // TateHorsePillarWindow
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dgvHorsePillar);
            this.Name = "TateHorsePillarWindow";
            this.Size = new System.Drawing.Size(1016, 357);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHorsePillar)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
