/*
 * Shows a 19-row by 5-column grid of horses' past races and a hover popup with one race's details.
 * Row 0 holds the column titles and rows 1 to 18 hold one horse each. Column 0 is five races back
 * and column 4 is the last race. SetData takes a HorsePillarDataClass, rebuilds the grid through
 * GridInit and draws each race into a reused HorsePillarBitmap. It stores the race ID in the cell
 * Tag and colours the cell with GetSensekiColor. Mouse handlers then read that data and the Tags:
 * hovering highlights other cells with the same race ID and places the shared popup, using the
 * scroll offset kept by the Scroll handler, and a left click asks the total control to open a
 * result window, so SetData must run before the grid gets mouse events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.Solvaza.Common;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.DataClass;
using Com.Solvaza.Common.Forms;


namespace Com.Solvaza.HorsePillar
{
    /// <summary>
    /// Horse柱Windowのクラスです。
    /// </summary>
    public class YokoHorsePillarWindow : UserControl, BaseInterface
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

        //Bitmapクラス配列
        private HorsePillarBitmap[,] m_DispBitmapList = new HorsePillarBitmap[19, 5];

        /// <summary>
        /// Pixel width of every past-race column. GridInit uses it for the column and bitmap width,
        /// and CellMouseEnter multiplies it by the column index to place the popup.
        /// </summary>
        private int m_BitmapCounterWidth = 180;             //パラの幅
        /// <summary>
        /// Pixel height of a horse row. The title row is 2 pixels taller with a bitmap 1 pixel
        /// taller, and the popup's vertical position is derived from this value.
        /// </summary>
        private int m_BitmapCounterHeigth = 32;            //パラの高さ
        //上から5走前・4走前・3走前・2走前・前走とする
        private string[] m_StrPlaceTitle = new string[5] { "５走前", "４走前", "３走前", "２走前", "前走" };

        // スクロールバーの位置
        private int m_ScrollPosition;
        private System.ComponentModel.IContainer components = null;
        private CustomGrid dgvHorsePillar;
        /// <summary>
        /// Columns are added left to right in this order, so pastRace5 is column index 0 and
        /// pastRace1 is column index 4, matching m_StrPlaceTitle.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn pastRace5;
        private System.Windows.Forms.DataGridViewImageColumn pastRace4;
        private System.Windows.Forms.DataGridViewImageColumn pastRace3;
        private System.Windows.Forms.DataGridViewImageColumn pastRace2;
        private System.Windows.Forms.DataGridViewImageColumn pastRace1;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="control">親ウィンドウのinterface</param>
        /// <param name="windowSize">表示するウィンドウのサイズ</param>
        public YokoHorsePillarWindow(ITotalControl control, Size windowSize)
        {
            // Stored first because the next line reads the popup through it.
            m_TotalControl = control;
            // The popup is one shared instance obtained from the total control; this panel only
            // moves and shows it. It is needed before InitializeComponent, whose layout can
            // already raise the grid's Scroll event.
            this.m_LargePillarwindow = this.m_TotalControl.GetLargePillar();
            InitializeComponent();
            // The panel starts hidden.
            Visible = false;
            // Runs after InitializeComponent because it reaches dgvHorsePillar, which only exists
            // from then on, and it replaces the designer's 647x628 size.
            this.SetParam(windowSize);
        }

        /// <summary>
        /// 画面初期表示時のパラメータを設定します。
        /// </summary>
        private void SetParam(Size a)
        {
            this.Size = a;
            this.Location = new Point(0, 0);
            // Fill docking makes the grid follow the control's size, so the grid Width and Height
            // used for popup placement change with the window.
            this.dgvHorsePillar.Dock = DockStyle.Fill;

        }

        /// <summary>
        /// 画面表示時の初期化

        /// Horse柱ウィンドウでのグリッドビュー表示状態を初期化します。
        /// </summary>
        private void GridInit()
        {
            // Drops the rows left from an earlier SetData call before the fixed row count is
            // applied again.
            if (this.dgvHorsePillar.Rows.Count > 0)
            {
                this.dgvHorsePillar.Rows.Clear();
            }
            // Row 0 is the title row and rows 1 to 18 take one horse each.
            this.dgvHorsePillar.RowCount = 19;
            this.dgvHorsePillar.GridColor = ClassConst.RunHorseBorderColor;

            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 19; j++)
                {
                    this.dgvHorsePillar.Columns[i].Width = m_BitmapCounterWidth;
                    // Disposes the bitmap left in this slot by the previous call before the slot
                    // is overwritten.
                    if (m_DispBitmapList[j, i] != null)
                    {
                        m_DispBitmapList[j, i].Dispose();
                    }
                    // Title row: 34 pixels high with a 33-pixel bitmap carrying the column title,
                    // e.g. column 0 gets "５走前".
                    if (j == 0)
                    {
                        this.dgvHorsePillar.Rows[j].Height = m_BitmapCounterHeigth + 2;
                        m_DispBitmapList[j, i] = new HorsePillarBitmap(false, dgvHorsePillar.Columns[i].Width, m_BitmapCounterHeigth + 1);
                        m_DispBitmapList[j, i].DrawPillarTitle(m_StrPlaceTitle[i]);
                    }
                    else
                    {
                        this.dgvHorsePillar.Rows[j].Height = m_BitmapCounterHeigth;
                        m_DispBitmapList[j, i] = new HorsePillarBitmap(false, dgvHorsePillar.Columns[i].Width, m_BitmapCounterHeigth);
                        this.dgvHorsePillar.Rows[j].Cells[i].Style.Padding = new Padding(2, 2, 2, 2);
                    }
                    // The cell shows the bitmap's image; later drawing goes into the same
                    // HorsePillarBitmap, and the Value is assigned again afterwards.
                    this.dgvHorsePillar.Rows[j].Cells[i].Value = m_DispBitmapList[j, i].dispBitmap;
                    // White for both normal and selected state, so an empty cell looks the same
                    // when hover selection reaches it.
                    this.dgvHorsePillar.Rows[j].Cells[i].Style.BackColor = System.Drawing.Color.White;
                    this.dgvHorsePillar.Rows[j].Cells[i].Style.SelectionBackColor = System.Drawing.Color.White;
                }
            }
            // Paints the blank white image on every horse cell; j + 1 skips the title row.
            for (int j = 0; j < 18; j++)
            {
                for (int i = 0; i < 5; i++)
                {
                    m_DispBitmapList[j + 1, i].DrawInitImage(System.Drawing.Color.White);
                }
            }

            // Leaves no current or selected cell, so nothing is highlighted before the mouse
            // enters.
            this.dgvHorsePillar.CurrentCell = null;
            this.dgvHorsePillar.ClearSelection();

        }

        /// <summary>
        /// 状態を設定します。
        /// </summary>
        /// <param name="Data">データを含むクラス</param>
        public void SetData(IBaseDataClass Data)
        {
            m_HorsePillarData = null;
            // The cast throws InvalidCastException when Data is another IBaseDataClass type.
            m_HorsePillarData = (HorsePillarDataClass)Data;

            // グリッドビューを初期化
            this.GridInit();

            //登録
            for (int i = 0; i < m_HorsePillarData.StHorseList.Count; i++)
            {
                // Column j shows sensekiList[4 - j], so sensekiList[0] (the last race) lands in
                // column 4 and sensekiList[4] in column 0.
                for (int j = 0; j < 5; j++)
                {
                    // Skips cells whose race does not exist: with Count 3, j = 0 needs 5 and j = 1
                    // needs 4, so both stay blank; j = 2 needs 3 and shows sensekiList[2]. Skipped
                    // cells keep a null Tag.
                    if (m_HorsePillarData.StHorseList[i].sensekiList.Count < 5 - j)
                        continue;
                    // The race ID in Tag is what hover highlighting and the click handler test; a
                    // null or empty Tag means no race.
                    this.dgvHorsePillar.Rows[i + 1].Cells[j].Tag = m_HorsePillarData.StHorseList[i].sensekiList[4 - j].strPastRaceID;
                    System.Drawing.Color backColor = GetSensekiColor(m_HorsePillarData.StHorseList[i].sensekiList[4 - j]);
                    //着色
                    this.dgvHorsePillar.Rows[i + 1].Cells[j].Style.BackColor = backColor;
                    this.dgvHorsePillar.Rows[i + 1].Cells[j].Style.SelectionBackColor = backColor;
                    // Draws into the cell's existing bitmap with the chosen colour; the next line
                    // assigns the image again so the grid shows the new drawing.
                    m_DispBitmapList[i + 1, j].DrawHorsePillar(m_HorsePillarData.StHorseList[i].sensekiList[4 - j], backColor);
                    this.dgvHorsePillar.Rows[i + 1].Cells[j].Value = m_DispBitmapList[i + 1, j].dispBitmap;

                    // Layouts other than None get dark orange when selected, which is the colour
                    // CellMouseEnter's selection of same-race cells shows.
                    if (m_HorsePillarData.StHorseList[i].sensekiList[4 - j].typeLayout != CMN.LayoutType.None)
                    {
                        this.dgvHorsePillar.Rows[i + 1].Cells[j].Style.SelectionBackColor = System.Drawing.Color.DarkOrange;
                    }

                }
            }

            // Brings column 4, the last race, into view in the horizontal scroll.
            this.dgvHorsePillar.FirstDisplayedCell = this.dgvHorsePillar.Rows[0].Cells[4];
        }


        /// <summary>
        /// 終了処理
        /// </summary>
        public void OwnClose()
        {

        }

        /// <summary>
        /// ウィンドウ拡大縮小処理
        /// </summary>
        /// <param name="size">拡大サイズ</param>
        /// 派生Userコントロールクラス用処理
        public void ChangeWindowSize(Size size)
        {
            //今回はメインと連動して拡大縮小する対象がないので処理なし
        }

        /// <summary>
        /// Windowサイズ再設定
        /// </summary>
        /// サイズ拡大縮小をしない場合は、基本クラス側で呼び出すだけ
        /// クラス固有の設定が必要ならオーバーライドして処理追加
        public void ReSetWindowSize()
        {
            //今回はメインと連動して拡大縮小する対象がないので処理なし
        }

        /// <summary>
        /// 戦績の色を取得
        /// </summary>
        /// <param name="sense">戦績</param>
        /// <returns>着順に対する色情報</returns>
        /// 目的：戦績の色を取得します
        /// 概要：対象の戦績の色を以下のルールで取得します
        /// 　　　　・馬色カラーの基準や評価を馬柱に適用の設定がオンになっていれば
        /// 　　　　　対象の戦績の着順に対して馬色カラーの色を取得します
        /// 　　　　　その他の場合や、設定を取得できない場合は、白を取得します
        internal static System.Drawing.Color GetSensekiColor(HorsePillarDataClass.StHorseSenseki sense)
        {
            // White is returned whenever no rule applies. Finish-position colouring wins over
            // finishing-time colouring because the second is only checked in the else branch.
            System.Drawing.Color resultColor = System.Drawing.Color.White;

            //馬色カラーの表示設定に応じて着順または独自指数相当に着色する
            if (Common.SetUp.data.isColoredResult)
            {
                //従来通り着順に着色する

                //Horse柱の前走の場合は、公開済み前走の項目に着色する
                if ((sense.typeLayout == CMN.LayoutType.Nomal || sense.typeLayout == CMN.LayoutType.Kyuyou) && string.IsNullOrEmpty(sense.strJyuniList[1]) && sense.ijyoCD == CMN.IjyoCD.Nomal)
                {
                    // Only the texts "1着", "2着" and "3着" map to indexes 0 to 2, e.g. "2着" picks
                    // ResultColoredList[1]; any other text keeps -1 and the colour stays white.
                    int resultIndex = -1;
                    //文言チェックはそのまま利用
                    if (sense.strJyuniList[0].Equals("1着"))
                    {
                        resultIndex = 0;
                    }
                    else if (sense.strJyuniList[0].Equals("2着"))
                    {
                        resultIndex = 1;
                    }
                    else if (sense.strJyuniList[0].Equals("3着"))
                    {
                        resultIndex = 2;
                    }

                    //前走結果色情報を取得できた場合
                    if (resultIndex != -1)
                    {
                        //着色する
                        if (Common.SetUp.data.ResultColoredList[resultIndex].isColored)
                        {
                            // The colour is taken only when that entry's isColored is set,
                            // converted from the stored setting by CMN.GetSensekiColor.
                            resultColor = CMN.GetSensekiColor(Common.SetUp.data.ResultColoredList[resultIndex].color);
                        }
                    }
                }
            }
            else if (Common.SetUp.data.isColoredTime)
            {
                //勝馬の旗順位でなく、個々の戦績毎で上がり順位を判断する。

                //上がり順位が1～3であれば着色する
                if (sense.typeLayout == CMN.LayoutType.Nomal || sense.typeLayout == CMN.LayoutType.Kyuyou)
                {
                    // Uses this race's own final-stretch rank: rank 3 maps to TimeColoredList[2],
                    // and any rank outside 1 to 3, including 0, stays white.
                    if (sense.iAgariRanking == 1 || sense.iAgariRanking == 2 || sense.iAgariRanking == 3)
                    {
                        int index = sense.iAgariRanking - 1;
                        //着色する
                        if (Common.SetUp.data.TimeColoredList[index].isColored)
                        {
                            resultColor = CMN.GetSensekiColor(Common.SetUp.data.TimeColoredList[index].color);
                        }
                    }
                }
            }

            return resultColor;
        }

        /// <summary>
        /// 詳細画面を表示する
        /// </summary>
        /// 詳細画面を表示します
        private void pillerClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only the left button opens anything.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            // Row 0 is the title row and has no race behind it.
            if (e.RowIndex != 0)
            {
                if (dgvHorsePillar.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null && !string.IsNullOrEmpty(dgvHorsePillar.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString()))
                {
                    //地方・海外馬の場合は処理を行わない
                    string strSyusaisyaKubun = m_HorsePillarData.StHorseList[e.RowIndex - 1].sensekiList[4 - e.ColumnIndex].strSyusaisyaKubun;
                    // Races whose organiser code is "20" or "30" get a message box instead of a
                    // result window.
                    if (strSyusaisyaKubun == "20" || strSyusaisyaKubun == "30")
                    {
                        Common.CommonDialog.MSG_Default("地方・海外レースの結果画面を表示することはできません。");
                        return;
                    }
                    //過去成績のレース結果情報を表示する
                    SearchCondition.ResultSearchCondition cond = new SearchCondition.ResultSearchCondition(dgvHorsePillar.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString());

                    // The race ID from the Tag becomes the search condition, and the total control
                    // opens the window built from it.
                    ICreateWindow win = CreateWindow.CreateResultWindow.GetInstance(cond);
                    m_TotalControl.CreateWindow(win);
                }
            }
        }


        /// <summary>
        /// 拡大画面を表示する・選択状態・非選択状態
        /// </summary>
        /// 前走拡大画面を表示します
        private void dgvHorsePillar_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Reads m_HorsePillarData without a null check, so SetData has to have run before the
            // grid raises mouse events.
            List<HorsePillarDataClass.StHorse> horse = this.m_HorsePillarData.StHorseList;
            // Clears the previous hover's highlight before the new one is selected.
            this.dgvHorsePillar.ClearSelection();

            //いったんすべて解除しておく
            object Taget = this.dgvHorsePillar.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag;
            // When the hovered cell holds a race, every cell in other rows with the same race ID
            // is selected, marking horses that ran in that race.
            if (Taget != null && !string.IsNullOrEmpty(Taget.ToString()))
            {
                for (int i = 0; i < dgvHorsePillar.Rows.Count; i++)
                {
                    if (e.RowIndex != i && e.RowIndex !=0)
                    {
                        for (int j = 0; j < dgvHorsePillar.ColumnCount; j++)
                        {
                            object tagInCell = this.dgvHorsePillar.Rows[i].Cells[j].Tag;
                            if (tagInCell != null && !string.IsNullOrEmpty(tagInCell.ToString()))
                            {
                                if (tagInCell.Equals(Taget))
                                {
                                    this.dgvHorsePillar.Rows[i].Cells[j].Selected = true;
                                }
                            }
                        }
                    }
                }
            }

            //マウスが乗っているセルを選択状態にする
            this.dgvHorsePillar.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
            // Inverse of SetData's mapping: row 1, column 4 gives horse 0 and sensekiList[0].
            int horseUp = e.RowIndex - 1;
            int columnSp = 4 - e.ColumnIndex;

            // Hand cursor only over cells that hold a race.
            if (this.dgvHorsePillar.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag == null || string.IsNullOrEmpty(this.dgvHorsePillar.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString()))
            {
                this.dgvHorsePillar.Cursor = Cursors.Default;
            }
            else
            {
                this.dgvHorsePillar.Cursor = CMN.curHand;
            }

            //前走拡大画面を表示します(対象戦績がない、または、その項目が非表示の時は拡大を行わない。）
            if (e.RowIndex == 0 ||
                horse == null ||
                horse.Count <= horseUp ||
                horse[horseUp].sensekiList.Count <= columnSp ||
                !CMN.GmemSensekiLargeFlg ||
                (horse[horseUp].sensekiList[columnSp].typeLayout != CMN.LayoutType.Nomal &&
                horse[horseUp].sensekiList[columnSp].typeLayout != CMN.LayoutType.Kyuyou &&
                horse[horseUp].sensekiList[columnSp].typeLayout != CMN.LayoutType.Torikesi))
            {
                // Hides the popup for the title row, missing data, indexes past a list's end, the
                // popup flag off, or layouts other than Nomal, Kyuyou and Torikesi.
                m_LargePillarwindow.Visible = false;
                return;
            }

            HorsePillarDataClass.StHorseSenseki sense = horse[horseUp].sensekiList[columnSp];
            // Fills the shared popup, titled with the hovered column's heading.
            ShowPastData(m_LargePillarwindow, sense, this.m_StrPlaceTitle[e.ColumnIndex]);

            //前走拡大画面を表示する場所を計算して表示します。
            int horsePos = m_BitmapCounterHeigth * e.RowIndex + m_BitmapCounterHeigth + 13;
            // Vertical position starts at 32 × row + 32 + 13, e.g. row 3 gives 141. If the popup
            // would pass 18 pixels above the grid's bottom, it moves up by its own height + 52 so
            // it sits above the row.
            if ((horsePos + m_LargePillarwindow.Height) > (dgvHorsePillar.Height - 18))
            {
                horsePos -= m_LargePillarwindow.Height + m_BitmapCounterHeigth + 20;
            }
            // Added after the flip check, so it applies whether the popup sits below or above the
            // row.
            horsePos += 100;

            // Horizontal position follows the column and the stored scroll offset, e.g. column 2
            // with offset 100 gives 180 × 2 − 100 + 20 = 280.
            int horseVer = m_BitmapCounterWidth * e.ColumnIndex - m_ScrollPosition + 20;

            // Clamped so the popup stays 20 pixels inside the grid's right edge or at least 20
            // pixels from its left.
            if ((horseVer + m_LargePillarwindow.Width) > (dgvHorsePillar.Width - 20))
            {
                horseVer = this.dgvHorsePillar.Location.X + this.dgvHorsePillar.Width - m_LargePillarwindow.Width - 20;

            }
            else if (horseVer < 20)
            {
                horseVer = this.dgvHorsePillar.Location.X + 20;

            }
            // Adds 364 plus a width from CMN, chosen by LightUser and GmemSpecialFlg.
            if ((CMN.LightUser == true) && (CMN.GmemSpecialFlg == 0))
            {
                horseVer = horseVer + 364 + CMN.GetChangeWindowSizeSpecial(false);
            }
            else
            {
                horseVer = horseVer + 364 + CMN.GetChangeWindowSize(false);
            }

            m_LargePillarwindow.Location = new Point(horseVer, horsePos);
            m_LargePillarwindow.Visible = true;

        }

        /// <summary>
        /// 前走拡大画面に戦績を設定します（縦・横の馬柱で共通）
        /// </summary>
        /// <param name="window">前走拡大画面</param>
        /// <param name="sense">戦績</param>
        /// <param name="title">走前の見出し</param>
        internal static void ShowPastData(LargeHorsePillarWindow window, HorsePillarDataClass.StHorseSenseki sense, string title)
        {
            // Each index is a fixed slot handed to SetPastData; moving a value to another index
            // changes what the window receives there.
            string[] dat = new string[29];

            dat[0] = sense.strRaceName;
            // A grade is wrapped in full-width parentheses; no grade gives an empty slot.
            dat[1] = string.IsNullOrEmpty(sense.strGrade) ? "" : "（" + sense.strGrade + "）";
            dat[2] = sense.strKai + sense.strPlace + sense.strDay;
            dat[3] = sense.strRaceDate + sense.strWeek;
            dat[4] = sense.strBaba + sense.strCourseKyori + " " + sense.strInOutCourse;
            dat[5] = sense.strBabaCondition;
            dat[6] = sense.strRaceTime;
            // A time like "1:34.5" becomes "1分34秒5" followed by the time difference; an empty time
            // leaves the difference out too.
            if (!string.IsNullOrEmpty(dat[6]))
            {
                dat[6] = dat[6].Replace(":", "分");
                dat[6] = dat[6].Replace(".", "秒");
                dat[6] += sense.strDiffTime;
            }
            dat[7] = sense.strHorseWeight + " " + sense.strWeightZougen;
            dat[8] = sense.strHorseCount + " " + sense.strWakuNo + " " + sense.strHorseNo + " ";
            dat[9] = sense.strNinki + " " + sense.strOdds;
            dat[10] = sense.strJockeyFull;
            dat[11] = Convert.ToString(sense.iChangeJocky);
            // For a non-handicap race slot 12 starts null and the += yields strFutan alone; a
            // handicap race gets "ハンデ" in front of it.
            if (sense.iHandicap == 1)
            {
                dat[12] = "ハンデ";
            }
            dat[12] += sense.strFutan;
            dat[13] = sense.strFirstHalf;
            dat[14] = sense.strPace;
            dat[15] = sense.strSecondHalf;
            dat[16] = sense.strAgariFirst + sense.strDiffFH;
            dat[17] = sense.strPosition;
            dat[18] = sense.strAgariSecond + sense.strDiffSH;
            dat[19] = sense.strPassRanking;
            dat[20] = sense.strComment;
            dat[21] = sense.strWinHorseName;
            dat[22] = sense.strJyuniList[0];
            dat[23] = sense.strJyuniList[1];
            dat[24] = sense.strRunHorseName;
            dat[25] = title;

            dat[26] = sense.strClassJyoken1 + sense.strClassJyoken2;
            dat[27] = sense.strFuriFlag;

            // Stays empty unless the finish is one of the three abnormal codes below.
            dat[28] = "";
            //異常着順の場合、戦績欄に異常区分理由を表示し、賞金、コメント、上がり、位置取りを非表示とする
            //※上がり、位置取りは元から表示していない
            if(sense.ijyoCD == CMN.IjyoCD.HasoJyogai || sense.ijyoCD == CMN.IjyoCD.Tyusi || sense.ijyoCD == CMN.IjyoCD.Torikesi)
            {
                // Slot 28 takes the reason text, and slots 19 and 20 are blanked.
                dat[28] = sense.strIjyoRiyu;
                dat[19] = "";
                dat[20] = "";
            }

            // Uses the same colour as the grid cell, so the popup's rank background matches it.
            window.JyuniBackColor = new SolidBrush(GetSensekiColor(sense));
            window.SetPastData(dat, sense.typeLayout);
        }

        /// <summary>
        /// 拡大画面を消す
        /// </summary>
        /// 前走拡大画面を消す
        private void dgvHorsePillar_MouseLeave(object sender, EventArgs e)
        {
            //前走拡大画面を消す
            this.m_LargePillarwindow.Visible = false;
            // Also drops the hand cursor and the same-race highlight when the mouse leaves the
            // grid.
            this.dgvHorsePillar.Cursor = Cursors.Default;
            this.dgvHorsePillar.ClearSelection();

        }

        /// <summary>
        /// スクロール位置取得
        /// </summary>
        /// 前走拡大画面を消す
        private void dgvHorsePillar_Scroll(object sender, ScrollEventArgs e)
        {
            // The grid has only a horizontal scrollbar, so this is the horizontal offset
            // CellMouseEnter subtracts when placing the popup.
            this.m_ScrollPosition = e.NewValue;

            //前走拡大画面を消す
            this.m_LargePillarwindow.Visible = false;
        }

        /// <summary>
        /// On load the selection is cleared and the popup, when one was obtained, is hidden.
        /// </summary>
        private void YokoHorsePillarWindow_Load(object sender, EventArgs e)
        {
            // 選択状態解除
            this.dgvHorsePillar.ClearSelection();

            // 拡大ポップアップ非表示
            if (this.m_LargePillarwindow != null)
            {
                m_LargePillarwindow.Visible = false;
            }
        }

        /// <summary>
        /// Disposes resources used by this UserControl.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; false to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's container is disposed here, and only when called with disposing
            // set.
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
            this.pastRace5 = new System.Windows.Forms.DataGridViewImageColumn();
            this.pastRace4 = new System.Windows.Forms.DataGridViewImageColumn();
            this.pastRace3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.pastRace2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.pastRace1 = new System.Windows.Forms.DataGridViewImageColumn();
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
            this.dgvHorsePillar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pastRace5,
            this.pastRace4,
            this.pastRace3,
            this.pastRace2,
            this.pastRace1});
            this.dgvHorsePillar.Location = new System.Drawing.Point(0, 0);
            this.dgvHorsePillar.Name = "dgvHorsePillar";
            this.dgvHorsePillar.ReadOnly = true;
            this.dgvHorsePillar.RowHeadersVisible = false;
            this.dgvHorsePillar.RowTemplate.Height = 21;
            this.dgvHorsePillar.RowTemplate.ReadOnly = true;
            this.dgvHorsePillar.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvHorsePillar.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.dgvHorsePillar.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvHorsePillar.ShowFocusImage = false;
            this.dgvHorsePillar.Size = new System.Drawing.Size(647, 628);
            this.dgvHorsePillar.StandardTab = true;
            this.dgvHorsePillar.TabIndex = 3;
            this.dgvHorsePillar.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvHorsePillar_CellMouseEnter);
            this.dgvHorsePillar.CustumCellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.pillerClick);
            this.dgvHorsePillar.MouseLeave += new System.EventHandler(this.dgvHorsePillar_MouseLeave);
            this.dgvHorsePillar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgvHorsePillar_Scroll);
            // 
            // pastRace5
            // 
            this.pastRace5.HeaderText = "pastRace5";
            this.pastRace5.Name = "pastRace5";
            this.pastRace5.ReadOnly = true;
            this.pastRace5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // pastRace4
            // 
            this.pastRace4.HeaderText = "pastRace4";
            this.pastRace4.Name = "pastRace4";
            this.pastRace4.ReadOnly = true;
            this.pastRace4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // pastRace3
            // 
            this.pastRace3.HeaderText = "pastRace3";
            this.pastRace3.Name = "pastRace3";
            this.pastRace3.ReadOnly = true;
            this.pastRace3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // pastRace2
            // 
            this.pastRace2.HeaderText = "pastRace2";
            this.pastRace2.Name = "pastRace2";
            this.pastRace2.ReadOnly = true;
            this.pastRace2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // pastRace1
            // 
            this.pastRace1.HeaderText = "pastRace1";
            this.pastRace1.Name = "pastRace1";
            this.pastRace1.ReadOnly = true;
            this.pastRace1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // YokoHorsePillarWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dgvHorsePillar);
            this.Name = "YokoHorsePillarWindow";
            this.Size = new System.Drawing.Size(647, 628);
            this.Load += new System.EventHandler(this.YokoHorsePillarWindow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHorsePillar)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
