/*
 * Shows a one-race header strip. Two combo boxes pick a venue and a race, two arrow buttons step
 * to the neighbouring race, and the panel paints the race's details from the data object. SetData
 * fills both combos from StKaisaiList and selects the entries whose IDs match StRace. The combo
 * handlers and arrow buttons then work out a race ID from the same list and pass it to
 * ChangeRaceName, which checks the licence limit and asks CreateCurrentWindow to refresh. m_Date,
 * m_iPlaceSelectIndex and m_iRaceSelectIndex are shared by all of these, so SetData has to run
 * before any handler fires.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Com.Solvaza.CreateWindow;
using Com.Solvaza.Common;
using Com.Solvaza.DataClass;
using Com.Solvaza.Common.Forms;
using Com.Solvaza.TorrelinInterface;

namespace Com.Solvaza.RaceName
{
    /// <summary>
    /// The BaseInterface members OwnClose, ChangeWindowSize and ReSetWindowSize are implemented
    /// with empty bodies, so the control keeps its designer size of 994 by 37.
    /// </summary>
    public class RaceNameWindow : UserControl, BaseInterface
    {
        #region プライベート変数

        /// <summary>
        /// Set by SetData and null until then. The paint handler returns early while it is null.
        /// </summary>
        private RaceNameDataClass m_Date;  // データクラス

        /// <summary>
        /// Supplied by the constructor and used in ChangeRaceName, both for the licence check and
        /// to create windows.
        /// </summary>
        private ITotalControl m_Control;   // コントロールクラス

        /// <summary>
        /// Centres text in both directions, for the labels inside the pace and comment badges.
        /// </summary>
        private StringFormat m_ArrowStringFormat;
        /// <summary>
        /// Centres text vertically only, so the panel's plain text fields start at the left edge of
        /// their rectangles.
        /// </summary>
        private StringFormat m_DrawStringFormat;
        private SolidBrush m_BlackSolidBrush;

        /// <summary>
        /// Index into m_Date.StKaisaiList, which matches the venue combo's item order because
        /// SetData adds the items in list order.
        /// </summary>
        private int m_iPlaceSelectIndex;
        /// <summary>
        /// Index into the chosen venue's RaceList, which matches the race combo's item order for
        /// the same reason.
        /// </summary>
        private int m_iRaceSelectIndex;

        /// <summary>
        /// Owns both image lists and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CustomComboBox m_cmbRaceNo;
        private CustomComboBox m_cmbPlace;
        private Panel m_pnlRaceName;
        private ImageList m_imgListLastAllow;
        private CustomButton m_btnNextRace;
        private CustomButton m_btnBeforeRace;
        private ImageList m_imgListNextAllow;
        #endregion

        #region プレビューメソッド

        //---------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        //---------------------------------
        public RaceNameWindow(ITotalControl control)
        {
            m_Control = control;

            // Must run before Init, because Init clears the items of combo boxes that are only
            // created here.
            InitializeComponent();

            // 非表示にしておく
            this.Visible = false;

            // 初期化
            Init();

            m_ArrowStringFormat = new StringFormat();
            m_ArrowStringFormat.LineAlignment = StringAlignment.Center;
            m_ArrowStringFormat.Alignment = StringAlignment.Center;

            m_DrawStringFormat = new StringFormat();
            m_DrawStringFormat.LineAlignment = StringAlignment.Center;

            // The brush comes from ClassConst, and its Color is reused below as the text colour of
            // both combos.
            m_BlackSolidBrush = ClassConst.BlackBrush;

            //JV-Linkデータ表示時の文字色を変えた為、そちらに合わせて黒で表示する様元に戻す
            m_cmbPlace.ForeColor      = ClassConst.BlackBrush.Color;
            m_cmbRaceNo.ForeColor = ClassConst.BlackBrush.Color;
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// 初期化
        /// </summary>
        //--------------------------------------------------------------------
        private void Init()
        {
            // Both indices go back to zero, so the first entry becomes the default when SetData
            // finds no matching ID.
            m_cmbPlace.Items.Clear();
            m_cmbRaceNo.Items.Clear();
            m_iPlaceSelectIndex = 0;
            m_iRaceSelectIndex = 0;
        }
        #endregion

        #region パブリックメソッド

        /// <summary>
        /// データクラスの設定
        /// </summary>
        /// <param name="Data">
        /// データクラス</param>
        public void SetData(IBaseDataClass Data)
        {
            // Any exception from here to the end is caught and discarded, which leaves the
            // controls in whatever state they had reached.
            try
            {
                // A null argument leaves the previous data and display untouched.
                if (Data == null)
                {
                    return;
                }

                m_Date = null;

                // If Data is not a RaceNameDataClass, the cast throws and the empty catch swallows
                // it. m_Date has already been cleared, so the panel then paints nothing.
                m_Date = (RaceNameDataClass)Data;
                List<CMN.StKaisai_Ex> list = m_Date.StKaisaiList;

                //初期化 必要かどうかは微妙
                Init();

                //回数の設定
                if (m_Date.StKaisaiList.Count <= 0)
                {
                    // With no meetings, all four inputs are disabled. The panel is still repainted
                    // so the StRace text fields stay visible.
                    m_cmbPlace.Enabled = false;
                    m_cmbRaceNo.Enabled = false;
                    m_btnBeforeRace.Enabled = false;
                    m_btnNextRace.Enabled = false;

                    // Passing false repaints the panel itself but not its child controls.
                    m_pnlRaceName.Invalidate(false);

                    return;
                }

                //開催情報を設定する
                m_cmbPlace.BeginUpdate();
                // There is no break, so the last matching venue wins. If entries 0 and 2 both
                // match JyoCD, the index ends at 2; if none match, it stays at 0.
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].JyoCD.Equals(m_Date.StRace.strJyoId))
                    {
                        m_iPlaceSelectIndex = i;
                    }
                    m_cmbPlace.Items.Add(list[i].JyoName);
                }
                m_cmbPlace.EndUpdate();
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so
                // filling the combo here does not trigger a race change.
                m_cmbPlace.SelectedIndex = m_iPlaceSelectIndex;

                //コンボボックス選択不可の解除
                if (m_cmbPlace.Enabled == false)
                {
                    m_cmbPlace.Enabled = true;
                }

                //開催日の設定
                m_cmbRaceNo.BeginUpdate();

                // The race combo is filled only from the selected venue's RaceList. As with
                // venues, the last RaceID match wins and no match keeps index 0.
                for(int i=0;i<list[m_iPlaceSelectIndex].RaceList.Count;i++)
                {
                    m_cmbRaceNo.Items.Add(list[m_iPlaceSelectIndex].RaceList[i].RaceName);

                    if (list[m_iPlaceSelectIndex].RaceList[i].RaceID.Equals(m_Date.StRace.strRaceId))
                    {
                        m_iRaceSelectIndex = i;
                    }

                }

                m_cmbRaceNo.EndUpdate();
                m_cmbRaceNo.SelectedIndex = m_iRaceSelectIndex;

                //コンボボックス選択不可の解除
                if (m_cmbRaceNo.Enabled == false)
                {
                    m_cmbRaceNo.Enabled = true;
                }

                // ボタンの設定取得
                if (list[m_iPlaceSelectIndex].RaceList.Count > 1)
                {
                    // These two assignments are overridden at once by the checks below. For 12
                    // races with index 11 selected, Before ends enabled and Next ends disabled.
                    m_btnNextRace.Enabled = true;
                    m_btnBeforeRace.Enabled = true;

                    if (m_cmbRaceNo.SelectedIndex > 0)
                    {
                        m_btnBeforeRace.Enabled = true;
                    }
                    else
                    {
                        m_btnBeforeRace.Enabled = false;
                    }

                    if (m_cmbRaceNo.SelectedIndex < m_cmbRaceNo.Items.Count - 1)
                    {
                        m_btnNextRace.Enabled = true;
                    }
                    else
                    {
                        m_btnNextRace.Enabled = false;
                    }
                }
                else
                {
                    // A venue with one race, or none, leaves nothing to step to.
                    m_btnBeforeRace.Enabled = false;
                    m_btnNextRace.Enabled = false;
                }


                m_pnlRaceName.Invalidate(false);
            }

            catch
            {
            }

        }

        #endregion

        #region インターフェースメソッド

        /// <summary>
        /// An empty interface member; closing needs no extra work here.
        /// </summary>
        public void OwnClose()
        {
            
        }

        /// <summary>
        /// An empty interface member, so the control ignores size change requests.
        /// </summary>
        public void ChangeWindowSize(Size size)
        {

        }

        /// <summary>
        /// An empty interface member; there is no size to restore.
        /// </summary>
        public void ReSetWindowSize()
        {
            
        }

        #endregion

        #region コンボボックスチェンジイベント

        //---------------------------------
        /// <summary>
        /// 開催場選択コンボボックス
        /// </summary>
        //---------------------------------
        private void cmbPlace_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // 選択しなおされた場合
            if (m_cmbPlace.SelectedIndex != m_iPlaceSelectIndex)
            {
                
                //レース数の取得
                int iCount = m_Date.StKaisaiList[m_cmbPlace.SelectedIndex].RaceList.Count;
                // The race number is the last two characters of the race ID currently selected in
                // the old venue. It is compared as text with the new venue's first and last race
                // numbers, which orders like numbers only when both are two-digit, e.g. "09" sorts
                // before "10".
                string curr = m_Date.StKaisaiList[m_iPlaceSelectIndex].RaceList[m_cmbRaceNo.SelectedIndex].RaceID;
                string currRaceNo = curr.Substring(curr.Length - 2, 2);

                // First and last race numbers of the newly chosen venue, used as bounds for the
                // fallback choice below.
                string firstRace = m_Date.StKaisaiList[m_cmbPlace.SelectedIndex].RaceList[0].RaceID;
                string firstRaceNo = firstRace.Substring(firstRace.Length - 2, 2);

                string lastRace = m_Date.StKaisaiList[m_cmbPlace.SelectedIndex].RaceList[iCount - 1].RaceID;
                string lastRaceNo = lastRace.Substring(lastRace.Length - 2, 2);

                if (currRaceNo.CompareTo(firstRaceNo) < 0)
                {
                    // If the current race number is before the new venue's first race, this falls
                    // back to the first entry. If it is after the last race, it falls back to the
                    // final entry. Otherwise m_iRaceSelectIndex keeps its old value, limited to
                    // the new venue's last entry, unless the loop below finds an exact match.
                    m_iRaceSelectIndex = 0;
                }
                else if (currRaceNo.CompareTo(lastRaceNo) > 0)
                {
                    m_iRaceSelectIndex = iCount - 1;
                }
                else if (m_iRaceSelectIndex >= iCount)
                {
                    m_iRaceSelectIndex = iCount - 1;
                }

                // An exact race-number match replaces any fallback, and the first match found is
                // kept. Example: old race "…07" and new venue races "01" to "12" select index 6.
                for (int i = 0; i < iCount; i++)
                {
                    string tempRace = m_Date.StKaisaiList[m_cmbPlace.SelectedIndex].RaceList[i].RaceID;
                    if (currRaceNo.Equals(tempRace.Substring(tempRace.Length - 2, 2)))
                    {
                        m_iRaceSelectIndex = i;
                        break;
                    }
                }

                // The race is taken from the newly chosen venue, but this handler does not itself
                // change m_iPlaceSelectIndex or refill the race combo.
                string raceID = m_Date.StKaisaiList[m_cmbPlace.SelectedIndex].RaceList[m_iRaceSelectIndex].RaceID;

                ChangeRaceName(raceID);
            }
        }

        //---------------------------------
        /// <summary>
        /// レース選択コンボボックス
        /// </summary>
        //---------------------------------
        private void cmbRaceName_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // 選択しなおされた場合の処理
            if (m_iRaceSelectIndex != m_cmbRaceNo.SelectedIndex)
            {
                // The index is stored before the lookup, and the race is looked up within the
                // venue at m_iPlaceSelectIndex.
                m_iRaceSelectIndex = m_cmbRaceNo.SelectedIndex;

                // 次画面を作成する為に選択しなおされたレースにあった次画面切替
                string raceID = m_Date.StKaisaiList[m_iPlaceSelectIndex].RaceList[m_iRaceSelectIndex].RaceID;

                ChangeRaceName(raceID);
            }
        }

        //---------------------------------
        /// <summary>
        /// 前レースボタン
        /// </summary>
        //---------------------------------
        private void btnBeforeRace_Click(object sender, System.EventArgs e)
        {
            // SetData enables this button only when the selected index is above 0, so while that
            // state holds the result is at least 0.
            m_iRaceSelectIndex = m_cmbRaceNo.SelectedIndex - 1;

            // 次画面を作成する為に選択しなおされたレースにあった次画面切替
            string raceID = m_Date.StKaisaiList[m_iPlaceSelectIndex].RaceList[m_iRaceSelectIndex].RaceID;

            ChangeRaceName(raceID);
        }

        //---------------------------------
        /// <summary>
        /// 次レースボタンクリック
        /// </summary>
        //---------------------------------
        private void btnNextRace_Click(object sender, System.EventArgs e)
        {
            // SetData enables this button only when the selected index is below the last item, so
            // while that state holds the result stays inside RaceList.
            m_iRaceSelectIndex = m_cmbRaceNo.SelectedIndex + 1;

            // 次画面を作成する為に選択しなおされたレースにあった次画面切替
            string raceID = m_Date.StKaisaiList[m_iPlaceSelectIndex].RaceList[m_iRaceSelectIndex].RaceID;

            ChangeRaceName(raceID);
        }

        //--------------------------------------------------------------------
        /// <summary>
        /// 表示レースが変更された場合の処理
        /// </summary>
        /// <param name="strRaceID"></param>
        //--------------------------------------------------------------------
        protected virtual void ChangeRaceName(string strRaceID)
        {
            // 非契約中は画面を作成しない。
            if (m_Control.License.IsRaceLimit())
            {
                // Under a race limit, an ID that Search does not find only opens the top window
                // with CanGotoNextPage off. The current race and display are left unchanged.
                if (!m_Date.RaceLimit.Search(strRaceID))
                {
                    // ページ内容はそのまま
                    ICreateWindow window = CreateTopWindow.GetInstance();
                    ((CreateTopWindow)window).CanGotoNextPage = false;
                    m_Control.CreateWindow(window);
                    return;
                }
            }

            // 選択したレースが次のレースの場合（③次のレース表示画面）
            ClassConst.RaceStateType curr = CMN.GetRaceState(strRaceID);
            // mem is the state of the race stored in CMN.GmemRaceId, and is compared with the
            // newly selected race.
            ClassConst.RaceStateType mem  = CMN.GetRaceState(CMN.GmemRaceId);
            // The display type is kept when the new race is a fixed card, a fixed result or a
            // running registration table, when the stored race is a running registration table, or
            // when both states are equal. Example: curr equal to RaceResult_Fix takes this branch.
            if (curr == ClassConst.RaceStateType.RaceCard_Fix ||
                curr == ClassConst.RaceStateType.RaceResult_Fix ||
                curr == ClassConst.RaceStateType.RunningRegistrationTable ||
                mem == ClassConst.RaceStateType.RunningRegistrationTable ||
                mem == curr)        
            {
                // Each call builds a fresh CreateCurrentWindow and asks for a RaceChange refresh
                // with the new ID.
                CreateCurrentWindow currentCreate = new CreateCurrentWindow(m_Control);
                currentCreate.RefreshWindow(CreateCurrentWindow.ParamType.RaceChange, strRaceID);
            }
            else
            {
                // In every other case the display type becomes HorsePillar, and it is assigned
                // before the refresh runs.
                CMN.GmemCurrentMainDisplayType = DisplayType.HorsePillar;
                CreateCurrentWindow currentCreate = new CreateCurrentWindow(m_Control);
                currentCreate.RefreshWindow(CreateCurrentWindow.ParamType.RaceChange, strRaceID);
            }
        }

        #endregion 

        #region レースワーニング描画

        /// <summary>
        /// Each field is drawn only when its fixed pixel rectangle meets the clip rectangle and its
        /// text is non-empty. The top-left text sits at y 1, above the combos that start at y 15.
        /// </summary>
        private void m_pnlRaceName_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                // データがない場合は、終了
                if (m_Date == null)
                {
                    return;
                }

                // 日時
                if (e.ClipRectangle.IntersectsWith(new Rectangle(3, 1, 100, 12)) &&
                    !string.IsNullOrEmpty(m_Date.StRace.strRaceDate))
                {
                    // The date box spans x 3 to 103 and overlaps the condition box that starts at
                    // x 93.
                    e.Graphics.DrawString(m_Date.StRace.strRaceDate, ClassConst.FontMSP8, m_BlackSolidBrush,
                        new RectangleF(3, 1, 100, 12), m_DrawStringFormat);
                }

                // 発走条件
                if (e.ClipRectangle.IntersectsWith(new Rectangle(93, 1, 70, 12)) &&
                    !string.IsNullOrEmpty(m_Date.StRace.strCondition))
                {
                    e.Graphics.DrawString(m_Date.StRace.strCondition, ClassConst.FontMSP8, m_BlackSolidBrush,
                        new RectangleF(93, 1, 70, 12), m_DrawStringFormat);
                }

                //発表時間 発走時間は次か予想ページで決まる。
                if (e.ClipRectangle.IntersectsWith(new Rectangle(163, 1, 90, 12)) &&
                    !string.IsNullOrEmpty(m_Date.StRace.strStartTime))
                {
                    // The start time is shown with a fixed prefix in front of it.
                    e.Graphics.DrawString("発走 " + m_Date.StRace.strStartTime, ClassConst.FontMSP8, m_BlackSolidBrush,
                        new RectangleF(163, 1, 90, 12), m_DrawStringFormat);
                }

                // レース名 コース
                if (e.ClipRectangle.IntersectsWith(new Rectangle(349, 1, 218, 15)))
                {
                    // Two spaces follow the race name only when the name is non-empty, so a lone
                    // course string has no leading gap.
                    string raceNameStr = (m_Date.StRace.strRaceName.Length == 0) ? "" : m_Date.StRace.strRaceName + "  ";
                    e.Graphics.DrawString(raceNameStr + m_Date.StRace.strCourse, ClassConst.FontMSP8, m_BlackSolidBrush,
                        new RectangleF(349, 1, 218, 15), m_DrawStringFormat);
                }

                // 条件 重賞　Ｇ３
                if (e.ClipRectangle.IntersectsWith(new Rectangle(349, 18, 218, 15))
                    && !string.IsNullOrEmpty(m_Date.StRace.strJyoken))
                {
                    // The conditions line uses FontMS9, unlike the other fields, and sits on the
                    // second row at y 18.
                    e.Graphics.DrawString(m_Date.StRace.strJyoken, ClassConst.FontMS9, m_BlackSolidBrush,
                        new RectangleF(349, 18, 218, 15), m_DrawStringFormat);
                }

                // 賞金1 本賞金
                if (e.ClipRectangle.IntersectsWith(new Rectangle(562, 1, 150, 15)) &&
                    !string.IsNullOrEmpty(m_Date.StRace.strPrize1))
                {
                    // The main prize gets a label prefix; the second prize below it is drawn as
                    // is.
                    e.Graphics.DrawString("本賞金：" + m_Date.StRace.strPrize1, ClassConst.FontMSP8, m_BlackSolidBrush,
                        new RectangleF(562, 1, 150, 15), m_DrawStringFormat);
                }

                // 賞金2 加賞金
                if (e.ClipRectangle.IntersectsWith(new Rectangle(604, 18, 116, 15)) &&
                    !string.IsNullOrEmpty(m_Date.StRace.strPrize2))
                {
                    e.Graphics.DrawString(m_Date.StRace.strPrize2, ClassConst.FontMSP8, m_BlackSolidBrush,
                        new RectangleF(604, 18, 116, 15), m_DrawStringFormat);
                }

                // レコード1
                if (e.ClipRectangle.IntersectsWith(new Rectangle(720, 1, 203, 15)) &&
                    !string.IsNullOrEmpty(m_Date.StRace.strRecordRace))
                {
                    // Record race and record horse share one column and are drawn on the two rows.
                    e.Graphics.DrawString("レコード ：" + m_Date.StRace.strRecordRace, ClassConst.FontMSP8,
                        m_BlackSolidBrush, new RectangleF(720, 1, 203, 15), m_DrawStringFormat);
                }

                // レコード2
                if (e.ClipRectangle.IntersectsWith(new Rectangle(720, 18, 203, 15)) &&
                    !string.IsNullOrEmpty(m_Date.StRace.strRecordHorse))
                {
                    e.Graphics.DrawString(m_Date.StRace.strRecordHorse, ClassConst.FontMSP8, m_BlackSolidBrush,
                        new RectangleF(720, 18, 203, 15), m_DrawStringFormat);
                }

                // ペース
                if (e.ClipRectangle.IntersectsWith(new Rectangle(932, 1, 60, 15)) &&
                    !string.IsNullOrEmpty(m_Date.StRace.strPace))
                {
                    // Only the three full-width letters handled in DrawPaceImage draw anything.
                    // Any other pace text draws no badge.
                    DrawPaceImage(e.Graphics, m_Date.StRace.strPace);
                }

                // Commentbar
                if (e.ClipRectangle.IntersectsWith(new Rectangle(932, 19, 60, 15)) &&
                    !string.IsNullOrEmpty(m_Date.StRace.strComment))
                {
                    // The comment badge sits directly below the pace badge, and its fill colour
                    // depends on iCommentKind.
                    DrawCommentbarImage(e.Graphics, m_Date.StRace.iCommentKind,
                                        m_Date.StRace.strComment);
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// ペースマーク作成
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pace"></param>
        private void DrawPaceImage(Graphics g, string pace)
        {
            SolidBrush brush;
            // Eight points outline a rectangle with its corners cut off by 2 pixels.
            Point[] polygon = new Point[8];

            try
            {
                // Full-width H, M and S select red, green and blue. Any other value returns before
                // anything is drawn.
                switch (pace)
                {
                    case "Ｈ":
                        brush = new SolidBrush(Color.FromArgb(238, 48, 48));
                        break;
                    case "Ｍ":
                        brush = new SolidBrush(Color.FromArgb(52, 202, 51));
                        break;
                    case "Ｓ":
                        brush = new SolidBrush(Color.FromArgb(48, 48, 238));
                        break;
                    default:
                        return;
                }

                // The badge spans x 932 to 990 and y 1 to 16; for example, the top edge runs from
                // (934,1) to (988,1) before the corner cut to (990,3).
                polygon[0] = new Point(934, 1);
                polygon[1] = new Point(988, 1);
                polygon[2] = new Point(990, 3);
                polygon[3] = new Point(990, 14);
                polygon[4] = new Point(988, 16);
                polygon[5] = new Point(934, 16);
                polygon[6] = new Point(932, 14);
                polygon[7] = new Point(932, 3);

                // The hint is back to SystemDefault by the time the label text is drawn after the
                // fill.
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

                g.FillPolygon(brush, polygon);
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;

                // White text centred in a 55 by 15 box over the badge, e.g. "Ｈペース".
                g.DrawString(pace + "ペース", ClassConst.FontMSP8, Brushes.White, 
                             new RectangleF(934, 1, 55, 15), m_ArrowStringFormat);

            }
            catch
            {
            }
        }

        /// <summary>
        /// コメントバーマーク作成
        /// </summary>
        /// <param name="g"></param>
        /// <param name="kind"></param>
        /// <param name="comment"></param>
        private void DrawCommentbarImage(Graphics g, int kind, string comment)
        {
            SolidBrush brush;
            Point[] polygon = new Point[8];

            try
            {
                // Kind 0 gives red and kind 1 gives blue. Any other value gives a white fill.
                switch (kind)
                {
                    case 0:
                        brush = new SolidBrush(Color.FromArgb(238, 48, 48));
                        break;
                    case 1:
                        brush = new SolidBrush(Color.FromArgb(48, 48, 238));
                        break;
                    default:
                        brush = new SolidBrush(Color.White);
                        break;
                }

                // The same cut-corner shape as the pace badge, moved 18 pixels down to y 19 to 34.
                polygon[0] = new Point(934, 19);
                polygon[1] = new Point(988, 19);
                polygon[2] = new Point(990, 21);
                polygon[3] = new Point(990, 32);
                polygon[4] = new Point(988, 34);
                polygon[5] = new Point(934, 34);
                polygon[6] = new Point(932, 32);
                polygon[7] = new Point(932, 21);
                
                // The caller already skips empty comments, so this check only matters for other
                // callers.
                if (!string.IsNullOrEmpty(comment))
                {
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                    g.FillPolygon(brush, polygon);
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;

                    g.DrawString(comment, ClassConst.FontMSP8, Brushes.White,
                                 new RectangleF(934, 19, 55, 15), m_ArrowStringFormat);
                }   

            }
            catch
            {
            }
        }

        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// Disposing components frees the two image lists. The base call disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the strip. The place combo is at x 4, the back arrow at 66, the race combo at
        /// 84 and the next arrow at 324, all on a panel that fills the control. It also wires the
        /// two SelectionChangeCommitted handlers, both button clicks and the panel's Paint.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RaceNameWindow));
            this.m_cmbRaceNo = new CustomComboBox();
            this.m_cmbPlace = new CustomComboBox();
            this.m_pnlRaceName = new Panel();
            this.m_btnNextRace = new CustomButton();
            this.m_imgListNextAllow = new ImageList(this.components);
            this.m_btnBeforeRace = new CustomButton();
            this.m_imgListLastAllow = new ImageList(this.components);
            this.m_pnlRaceName.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cmbRaceNo
            // 
            this.m_cmbRaceNo.BackColor = Color.White;
            this.m_cmbRaceNo.DropDownHeight = 147;
            this.m_cmbRaceNo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cmbRaceNo.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.m_cmbRaceNo.FormattingEnabled = true;
            this.m_cmbRaceNo.IntegralHeight = false;
            this.m_cmbRaceNo.Location = new Point(84, 15);
            this.m_cmbRaceNo.Name = "cmbRaceNo";
            this.m_cmbRaceNo.Size = new Size(240, 20);
            this.m_cmbRaceNo.TabIndex = 3;
            this.m_cmbRaceNo.SelectionChangeCommitted += new System.EventHandler(this.cmbRaceName_SelectionChangeCommitted);
            // 
            // m_cmbPlace
            // 
            this.m_cmbPlace.BackColor = Color.White;
            this.m_cmbPlace.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cmbPlace.Font = new Font("ＭＳ Ｐゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.m_cmbPlace.FormattingEnabled = true;
            this.m_cmbPlace.IntegralHeight = false;
            this.m_cmbPlace.Location = new Point(4, 15);
            this.m_cmbPlace.Name = "cmbPlace";
            this.m_cmbPlace.Size = new Size(51, 20);
            this.m_cmbPlace.TabIndex = 2;
            this.m_cmbPlace.SelectionChangeCommitted += new System.EventHandler(this.cmbPlace_SelectionChangeCommitted);
            // 
            // m_pnlRaceName
            // 
            this.m_pnlRaceName.BackColor = Color.White;
            this.m_pnlRaceName.Controls.Add(this.m_btnNextRace);
            this.m_pnlRaceName.Controls.Add(this.m_btnBeforeRace);
            this.m_pnlRaceName.Controls.Add(this.m_cmbRaceNo);
            this.m_pnlRaceName.Controls.Add(this.m_cmbPlace);
            this.m_pnlRaceName.Dock = DockStyle.Fill;
            this.m_pnlRaceName.Location = new Point(0, 0);
            this.m_pnlRaceName.Name = "pnlRaceName";
            this.m_pnlRaceName.Size = new Size(994, 37);
            this.m_pnlRaceName.TabIndex = 1;
            this.m_pnlRaceName.Paint += new PaintEventHandler(this.m_pnlRaceName_Paint);
            // 
            // m_btnNextRace
            // 
            this.m_btnNextRace.FlatAppearance.BorderColor = Color.White;
            this.m_btnNextRace.FlatAppearance.BorderSize = 0;
            this.m_btnNextRace.FlatAppearance.MouseDownBackColor = Color.White;
            this.m_btnNextRace.FlatAppearance.MouseOverBackColor = Color.White;
            this.m_btnNextRace.FlatStyle = FlatStyle.Flat;
            this.m_btnNextRace.ImageIndex = 0;
            this.m_btnNextRace.ImageList = this.m_imgListNextAllow;
            this.m_btnNextRace.Location = new Point(324, 16);
            this.m_btnNextRace.Name = "btnNextRace";
            this.m_btnNextRace.ShowFocusImage = false;
            this.m_btnNextRace.Size = new Size(17, 17);
            this.m_btnNextRace.TabIndex = 5;
            this.m_btnNextRace.UseVisualStyleBackColor = true;
            this.m_btnNextRace.Click += new System.EventHandler(this.btnNextRace_Click);
            // 
            // m_imgListNextAllow
            // 
            this.m_imgListNextAllow.ImageStream = ((ImageListStreamer)(resources.GetObject("imgListNextAllow.ImageStream")));
            this.m_imgListNextAllow.TransparentColor = Color.Transparent;
            this.m_imgListNextAllow.Images.SetKeyName(0, "arrow_right.gif");
            // 
            // m_btnBeforeRace
            // 
            this.m_btnBeforeRace.FlatAppearance.BorderColor = Color.White;
            this.m_btnBeforeRace.FlatAppearance.BorderSize = 0;
            this.m_btnBeforeRace.FlatAppearance.MouseDownBackColor = Color.White;
            this.m_btnBeforeRace.FlatAppearance.MouseOverBackColor = Color.White;
            this.m_btnBeforeRace.FlatStyle = FlatStyle.Flat;
            this.m_btnBeforeRace.ImageIndex = 0;
            this.m_btnBeforeRace.ImageList = this.m_imgListLastAllow;
            this.m_btnBeforeRace.Location = new Point(66, 16);
            this.m_btnBeforeRace.Name = "btnBeforeRace";
            this.m_btnBeforeRace.ShowFocusImage = false;
            this.m_btnBeforeRace.Size = new Size(17, 17);
            this.m_btnBeforeRace.TabIndex = 4;
            this.m_btnBeforeRace.UseVisualStyleBackColor = true;
            this.m_btnBeforeRace.Click += new System.EventHandler(this.btnBeforeRace_Click);
            // 
            // m_imgListLastAllow
            // 
            this.m_imgListLastAllow.ImageStream = ((ImageListStreamer)(resources.GetObject("imgListLastAllow.ImageStream")));
            this.m_imgListLastAllow.TransparentColor = Color.Transparent;
            this.m_imgListLastAllow.Images.SetKeyName(0, "arrow_left.gif");
            // 
            // RaceNameWindow
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.m_pnlRaceName);
            this.Location = new Point(16, 30);
            this.Name = "RaceNameWindow";
            this.Size = new Size(994, 37);
            this.m_pnlRaceName.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
