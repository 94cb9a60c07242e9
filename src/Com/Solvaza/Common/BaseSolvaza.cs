/*
 * Provides a borderless base window whose title bar is drawn by hand: a logo, clickable text
 * buttons and an optional blinking clock. An invisible, off-screen form owns this window and
 * carries the taskbar entry, so minimize and maximize are applied to that owner. Its SizeChanged
 * event drives changeWindowSize, which grows or shrinks this window's height and resizes the side
 * and bottom panels. Dragging the bottom panel resizes the height between defaultHeight and
 * MaxHeight, and derived forms adjust their content through the ChangeWindowSize and
 * ReSetWindowSize hooks. A derived form must call one Initialize overload after construction,
 * because event wiring, button layout and the owner form are all set up there.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;

namespace Com.Solvaza.Common
{
    /// <summary>
    /// COM-visible and demands full trust. defaultHeight, defaultSidePanelHeight and
    /// defaultBottomPanelLocation are read here but not assigned in this class.
    /// </summary>
    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public class BaseSolvaza : Form
    {
        /// <summary>
        /// Uses the primary working-area height, but never less than 738, the designed client
        /// height. For example, a 1040 px working area gives 1040, and a 700 px one gives 738.
        /// </summary>
        private int MaxHeight = Screen.PrimaryScreen.WorkingArea.Height < 738 ? 738 : Screen.PrimaryScreen.WorkingArea.Height;
        /// <summary>
        /// When true, the logo is painted at (8,3) and left buttons start at x=49; when false, they
        /// start at x=6.
        /// </summary>
        private bool IsLogo = true;
        /// <summary>
        /// System-menu command IDs removed from the owner form's menu; MF_BYCOMMAND makes
        /// RemoveMenu treat its position argument as a command ID.
        /// </summary>
        const uint SC_MOVE = 0xF010;
        const uint SC_SIZE = 0xF000;
        const uint MF_BYCOMMAND = 0x00000000;

        /// <summary>
        /// Hover colour for title buttons. It is static, so every instance shares it.
        /// </summary>
        protected static SolidBrush selectedBrush = new SolidBrush(Color.FromArgb(0xF9, 0xE4, 0x31));
        protected static Brush normalBrush = ClassConst.WhiteBrush;
        protected static Brush blackBrush = ClassConst.BlackBrush;
        /// <summary>
        /// Gap from the right edge at which right-aligned buttons end: 116 leaves room for the
        /// clock label, 72 is used without it.
        /// </summary>
        protected static int rButtonPosTime = 116;
        protected static int rButtonPosNoTime = 72;
        /// <summary>
        /// Number of trailing names laid out right-aligned. Only the six-argument Initialize sets
        /// it; otherwise it stays 0 and every button is left-aligned.
        /// </summary>
        private int buttonRightNumber;

        private System.Windows.Forms.Timer titleTimer;       // 時刻更新用タイマー
        private System.Windows.Forms.Label timeLabel;

        protected bool canResize;
        /// <summary>
        /// True only between a bottom-panel mouse down and mouse up while resizing is allowed. It
        /// keeps the resize cursor when the pointer leaves.
        /// </summary>
        protected bool isClick;
        /// <summary>
        /// Height after the last resize step, used to skip repeated snaps to default or maximum
        /// height.
        /// </summary>
        protected int beforeHeight;
        protected int defaultHeight;
        protected int defaultSidePanelHeight;
        protected int defaultBottomPanelLocation;

        /// <summary>
        /// Index of the last button hit by a click. A click that misses leaves it unchanged, so
        /// check IsSelected first.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                return this.selectedIndex;
            }
        }

        public ArrayList ButtonNameList
        {
            get
            {
                return this.buttonNameList;
            }
        }

        private StringFormat centeringFormat;

        /// <summary>
        /// These three lists are parallel: index i holds the rectangle, name and current brush of
        /// the same button, and SetButton appends to all three together.
        /// </summary>
        private ArrayList buttonList = new ArrayList();
        private ArrayList buttonNameList = new ArrayList();
        private ArrayList buttonBrushList = new ArrayList();
        private Point clientPoint;

        public bool IsSelected
        {
            get
            {
                return this.isSelected;
            }
        }

        private int selectedIndex;
        private bool isSelected;


        /// <summary>
        /// Flips on each timer tick so the clock separator alternates between a colon and a space.
        /// </summary>
        private bool isHalfSec = false;

        /// <summary>
        /// Size and location saved before a maximize or minimize; restored by setWindowSize_Prev.
        /// </summary>
        private Size prevSize;
        private Point prevLocation;
        /// <summary>
        /// State of the owner form as last seen by changeWindowSize, used to tell which transition
        /// just happened.
        /// </summary>
        private System.Windows.Forms.FormWindowState prevWindowState;
        private Form dummyForm;

        private System.ComponentModel.IContainer components;
        protected System.Windows.Forms.Label minLabel;
        protected System.Windows.Forms.Label maxLabel;
        protected System.Windows.Forms.Label closeLabel;
        protected System.Windows.Forms.Panel bottomPanel;
        protected System.Windows.Forms.Panel leftPanel;
        protected System.Windows.Forms.Panel rightPanel;

        [DllImport("USER32.DLL")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, uint bRevert);
        [DllImport("USER32.DLL")]
        private static extern uint RemoveMenu(IntPtr hMenu, uint nPosition, uint wFlags);

        /// <summary>
        /// Starts hidden. The window becomes usable only after a derived constructor calls
        /// Initialize.
        /// </summary>
        public BaseSolvaza()
        {
            this.Visible = false;
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: TimerSet must run before SetButton, because SetButton picks the
        /// right offset by checking whether the clock label exists. buttonRightNumber must also be
        /// set before SetButton reads it.
        /// </summary>
        protected void Initialize(string[] buttonName, bool isTimer, string text, int rightNum, bool canMaximize, bool isLogo)
        {
            SuspendLayout();
            this.IsLogo = isLogo;
            // Width is locked to the designed width, so only the height can change, up to
            // MaxHeight.
            MaximumSize = new Size(this.Width, this.MaxHeight);
            MaximizedBounds = new Rectangle(Screen.PrimaryScreen.WorkingArea.Left, Screen.PrimaryScreen.WorkingArea.Top, this.Width, this.MaxHeight);

            // The owner form is fully transparent and placed far off-screen, so only its taskbar
            // entry, icon and title show. Because it owns this form, minimizing it hides this form
            // too.
            dummyForm = new Form();
            dummyForm.Icon = TorrelinResource.favicon_16_16;
            dummyForm.WindowState = FormWindowState.Normal;
            dummyForm.AddOwnedForm(this);
            dummyForm.Text = text;
            dummyForm.Opacity = 0;
            dummyForm.Location = new System.Drawing.Point(10000, 10000);
            dummyForm.StartPosition = FormStartPosition.Manual;
            dummyForm.MaximizeBox = canMaximize;
            dummyForm.MaximumSize = new Size(Width, MaxHeight);
            dummyForm.Visible = true;
            // Baseline for changeWindowSize: the current size, location and the owner's Normal
            // state.
            prevSize = Size;
            prevLocation = Location;
            prevWindowState = dummyForm.WindowState;
            // Every state change of the owner, whether from the taskbar or from this form's own
            // buttons, reaches changeWindowSize through this handler.
            dummyForm.SizeChanged += new EventHandler(dummyForm_SizeChanged);

            try
            {
                // The owner is invisible, so moving or sizing it would not affect this window.
                // Those menu entries are removed, and the window is dragged through WndProc
                // instead.
                IntPtr handle = GetSystemMenu(dummyForm.Handle, 0);
                RemoveMenu(handle, SC_MOVE, MF_BYCOMMAND);
                RemoveMenu(handle, SC_SIZE, MF_BYCOMMAND);
            }
            catch
            {
                // Dllの関係で例外が発生する場合はシステムメニューをそのままにする
            }

            canResize = canMaximize;
            if (isTimer)
            {
                TimerSet();
            }

            // Double buffering with user painting avoids flicker when the title buttons repaint on
            // every mouse move.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            this.centeringFormat = new StringFormat();
            this.centeringFormat.Alignment = StringAlignment.Center;
            this.centeringFormat.LineAlignment = StringAlignment.Center;

            // Clips the window to the region built from CMN's path over the full current size.
            makeOriginalForm(Width, Height);

            this.buttonRightNumber = rightNum;
            this.SetButton(buttonName);

            Paint += new PaintEventHandler(BaseSolvaza_Paint);
            MouseLeave += new EventHandler(this.BaseSolvaza_MouseLeave);
            MouseMove += new MouseEventHandler(this.BaseSolvaza_MouseMove);
            MouseClick += new MouseEventHandler(this.BaseSolvaza_MouseClick);

            // The timer exists only when TimerSet ran, so wiring its Tick must stay inside this
            // check.
            if (isTimer)
            {
                titleTimer.Tick += new EventHandler(titleTimerTickEventHandler);
                titleTimer.Start();
            }

            // Closes the owner form when this form is disposed, so no invisible taskbar entry
            // remains.
            this.Disposed += new EventHandler(this.BaseSolvaza_Disposed);

            ResumeLayout();

            // ウインドウアニメーションを消す
            dummyForm.WindowState = FormWindowState.Minimized;
            dummyForm.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Same setup as the other overload, but it sets no icon, no MaximizedBounds and no IsLogo
        /// value, so the logo stays on. buttonRightNumber is left as is, which is 0 unless set
        /// elsewhere.
        /// </summary>
        protected void Initialize(string[] buttonName, bool isTimer, string text, bool canMaximize)
        {
            SuspendLayout();
            MaximumSize = new Size(this.Width, this.MaxHeight);

            dummyForm = new Form();
            dummyForm.WindowState = FormWindowState.Normal;
            dummyForm.AddOwnedForm(this);
            dummyForm.Text = text;
            dummyForm.Opacity = 0;
            dummyForm.Location = new System.Drawing.Point(10000, 10000);
            dummyForm.StartPosition = FormStartPosition.Manual;
            dummyForm.MaximizeBox = canMaximize;
            dummyForm.MaximumSize = new Size(Width, MaxHeight);
            dummyForm.Visible = true;
            prevSize = Size;
            prevLocation = Location;
            prevWindowState = dummyForm.WindowState;
            dummyForm.SizeChanged += new EventHandler(dummyForm_SizeChanged);

            try
            {
                IntPtr handle = GetSystemMenu(dummyForm.Handle, 0);
                RemoveMenu(handle, SC_MOVE, MF_BYCOMMAND);
                RemoveMenu(handle, SC_SIZE, MF_BYCOMMAND);
            }
            catch
            {
                // Dllの関係で例外が発生する場合はシステムメニューをそのままにする
            }

            canResize = canMaximize;
            if (isTimer)
            {
                TimerSet();
            }

            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            this.centeringFormat = new StringFormat();
            this.centeringFormat.Alignment = StringAlignment.Center;
            this.centeringFormat.LineAlignment = StringAlignment.Center;

            makeOriginalForm(Width, Height);

            this.SetButton(buttonName);

            Paint += new PaintEventHandler(BaseSolvaza_Paint);
            MouseLeave += new EventHandler(this.BaseSolvaza_MouseLeave);
            MouseMove += new MouseEventHandler(this.BaseSolvaza_MouseMove);
            MouseClick += new MouseEventHandler(this.BaseSolvaza_MouseClick);

            if (isTimer)
            {
                titleTimer.Tick += new EventHandler(titleTimerTickEventHandler);
                titleTimer.Start();
            }

            this.Disposed += new EventHandler(this.BaseSolvaza_Disposed);

            ResumeLayout();

            // ウインドウアニメーションを消す
            dummyForm.WindowState = FormWindowState.Minimized;
            dummyForm.WindowState = FormWindowState.Normal;
        }

        void dummyForm_SizeChanged(object sender, EventArgs e)
        {
            changeWindowSize();
        }

        private void TimerSet()
        {
            // The container is created only here, so Dispose frees the timer only when a clock was
            // requested.
            components = new System.ComponentModel.Container();
            this.titleTimer = new System.Windows.Forms.Timer(this.components);

            timeLabel = new Label();
            timeLabel.BackColor = Color.Transparent;
            timeLabel.Font = ClassConst.FontMS9;
            timeLabel.ForeColor = Color.White;
            // The label spans Width-106 to Width-66, just right of where the right-aligned buttons
            // end at Width-116.
            timeLabel.Location = new System.Drawing.Point(this.Width - 106, 5);
            timeLabel.Name = "timeLabel";
            timeLabel.Size = new System.Drawing.Size(40, 20);
            timeLabel.Text = DateTime.Now.ToString("HH:mm");
            timeLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(timeLabel);

            titleTimer.Interval = 1000;
        }

        //1秒毎に実行されるイベントハンドラ
        private void titleTimerTickEventHandler(Object sender, EventArgs e)
        {
            // Alternating per one-second tick makes the separator blink: colon for one second,
            // space for the next.
            timeLabel.Text = (isHalfSec) ? DateTime.Now.ToString("HH:mm") : DateTime.Now.ToString("HH mm");
            isHalfSec = !isHalfSec;
        }

        private void BaseSolvaza_Disposed(object sender, EventArgs e)
        {
            this.dummyForm.Close();
        }

        private void BaseSolvaza_MouseClick(object sender, MouseEventArgs e)
        {
            // Cleared first, so a click outside every button reports IsSelected false while
            // SelectedIndex keeps its old value.
            isSelected = false;

            // 稼動しているボタン群のクリック判定
            if (e.Y < 5 || e.Y > 25)
            {
                return;
            }

            // Edges are inclusive and the first match wins. Left buttons are 6 px apart, so they
            // never share an edge.
            for (int i = 0; i < buttonList.Count; i++)
            {
                if (e.X >= ((RectangleF)buttonList[i]).Left)
                {
                    if (e.X <= ((RectangleF)buttonList[i]).Right)
                    {
                        this.selectedIndex = i;
                        this.Invalidate(Rectangle.Ceiling((RectangleF)buttonList[i]));
                        isSelected = true;
                        return;
                    }
                }
            }
        }

        protected void BaseSolvaza_MouseMove(object sender, MouseEventArgs e)
        {
            // マウス座標のチェック及びボタン群の色変更
            if (e.Y < 5 || e.Y > 25)
            {
                for (int i = 0; i < buttonList.Count; i++)
                {
                    buttonBrushList[i] = normalBrush;
                    this.Invalidate(Rectangle.Ceiling((RectangleF)buttonList[i]));
                }
                return;
            }
            for (int i = 0; i < buttonList.Count; i++)
            {
                if (e.X >= ((RectangleF)buttonList[i]).Left)
                {
                    if (e.X <= ((RectangleF)buttonList[i]).Right)
                    {
                        // Highlights only when enough buttons are left-aligned. With 3 buttons and
                        // 1 on the right, 2 > 1, so any hovered button turns yellow. With 2
                        // buttons and 1 on the right, only index 1, the right button, does. With a
                        // single left-only button, none does.
                        if (buttonList.Count - this.buttonRightNumber > 1
                            || (buttonList.Count - this.buttonRightNumber == 1 && i > 0))
                        {
                            buttonBrushList[i] = selectedBrush;
                        }
                        else
                        {
                            buttonBrushList[i] = normalBrush;
                        }
                    }
                    else
                    {
                        buttonBrushList[i] = normalBrush;
                    }
                }
                else
                {
                    buttonBrushList[i] = normalBrush;
                }

                // Every button is repainted on every move, not only the one whose brush changed.
                this.Invalidate(Rectangle.Ceiling((RectangleF)buttonList[i]));
            }
        }

        private void BaseSolvaza_MouseLeave(object sender, EventArgs e)
        {
            for (int i = 0; i < buttonList.Count; i++)
            {
                // Every button returns to the normal brush.
                buttonBrushList[i] = (selectedIndex == i) ? normalBrush : normalBrush;
                this.Invalidate(Rectangle.Ceiling((RectangleF)buttonList[i]));
            }

            // An active bottom-panel drag keeps its resize cursor.
            if (!isClick)
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Draws each name centred in its rectangle with the brush chosen by the mouse handlers,
        /// over the logo when enabled.
        /// </summary>
        private void BaseSolvaza_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (IsLogo)
            {
                g.DrawImage(TorrelinResource.logo_solvaza_small, 8, 3);
            }
            for (int i = 0; i < buttonNameList.Count; i++)
            {
                g.DrawString(
                    (string)buttonNameList[i]
                    , ClassConst.FontMS9
                    , (Brush)buttonBrushList[i]
                    , (RectangleF)buttonList[i]
                    , centeringFormat);
            }
        }

        /// <summary>
        /// Left pass: names from index 0 up to Length-buttonRightNumber-1 are placed left to right
        /// at y=4 with 6 px gaps. With widths 40 and 52 starting at 49, the rectangles start at 49
        /// and 95, and the next would start at 153. Right pass: walking from the last name
        /// backwards, each width is subtracted from the right limit, so right buttons touch each
        /// other and the last ends at the limit. With Width 1024, a clock and last two widths 30
        /// and 50, the last spans 858 to 908 and the one before spans 828 to 858. buttonRightNumber
        /// must not exceed the number of names.
        /// </summary>
        private void SetButton(string[] buttonName)
        {
            int defaultxpos = 49;
            if (!IsLogo)
            {
                defaultxpos = 6;
            }
            for (int i = 0; i < buttonName.Length - buttonRightNumber; i++)
            {
                int bufSize = stringSize(buttonName[i]);

                buttonNameList.Add(buttonName[i]);
                buttonBrushList.Add(normalBrush);
                RectangleF bufRect = new RectangleF(
                    new Point(defaultxpos, 4)
                    , new Size(bufSize, 20));
                buttonList.Add(bufRect);
                defaultxpos += (bufSize + 6);
            }

            int rPosition = this.Width - ((timeLabel != null) ? rButtonPosTime : rButtonPosNoTime);
            int[] xPosList = new int[buttonRightNumber];
            int[] widthList = new int[buttonRightNumber];

            for (int i = 0; i < buttonRightNumber; i++)
            {
                int bufSize = stringSize(buttonName[buttonName.Length - 1 - i]);
                rPosition -= bufSize;
                xPosList[buttonRightNumber - i - 1] = rPosition;
                widthList[buttonRightNumber - i - 1] = bufSize;
            }

            for (int i = buttonName.Length - buttonRightNumber, j = 0; i < buttonName.Length; i++, j++)
            {
                buttonNameList.Add(buttonName[i]);
                buttonBrushList.Add(normalBrush);
                RectangleF bufRect = new RectangleF(
                    new Point(xPosList[j], 5)
                    , new Size(widthList[j], 20));
                buttonList.Add(bufRect);
            }
        }

        private int stringSize(string bufString)
        {
            Graphics g1 = this.CreateGraphics();
            // A space on each side pads the measured width; the result is truncated to whole
            // pixels.
            SizeF bufSize = g1.MeasureString(" " + bufString + " ", ClassConst.FontMS9);
            g1.Dispose();

            return (int)bufSize.Width;
        }

        /// <summary>
        /// Double-clicks on the caption area toggle maximize through the owner, or are swallowed
        /// when resizing is off. Non-client presses while maximized are swallowed, so a maximized
        /// window cannot be dragged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == TorrelinWndMsgConst.WM_NCLBUTTONDBLCLK)
            {
                if (!canResize)
                {
                    return;
                }

                changeDummyFormwSize();
                return;
            }
            else if (m.Msg == TorrelinWndMsgConst.WM_NCLBUTTONDOWN)
            {
                if (this.dummyForm.WindowState == FormWindowState.Maximized)
                {
                    return;
                }
            }

            // マウスのクリック位置を特定する
            base.WndProc(ref m);
            // After default hit testing, a client hit in the top 26 px that is not over a button
            // is reported as caption, so Windows drags the window from there.
            if (m.Msg == TorrelinWndMsgConst.WM_NCHITTEST && (int)m.Result == TorrelinWndMsgConst.HTCLIENT)
            {
                // LParam packs screen coordinates: the low 16 bits hold a signed x, and an
                // arithmetic shift gives y. For example, 0x00C80190 gives x=400 and y=200.
                int x = (short)(m.LParam.ToInt32() & 0xFFFF);
                int y = m.LParam.ToInt32() >> 16;
                clientPoint = PointToClient(new Point(x, y));

                if (clientPoint.Y > 26)
                {
                    return;
                }
                for (int i = 0; i < buttonList.Count; i++)
                {
                    // Strict bounds here, unlike the inclusive ones in MouseClick, so a button's
                    // edge pixel still drags the window.
                    if (clientPoint.X > (int)((RectangleF)buttonList[i]).Left)
                    {
                        if (clientPoint.X < (int)((RectangleF)buttonList[i]).Right)
                        {
                            return;
                        }
                    }
                }
                m.Result = (IntPtr)TorrelinWndMsgConst.HTCAPTION;
            }
        }

        protected void makeOriginalForm(int width, int height)
        {
            // The path is disposed once the region has been built from it.
            GraphicsPath path = CMN.CreateGraphicsPath(new Rectangle(0, 0, width, height));
            this.Region = new Region(path);
            path.Dispose();
        }

        protected void bottomPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // A drag can start only on resizable windows.
            if (!canResize)
            {
                return;
            }

            this.isClick = true;
            this.Cursor = Cursors.SizeNS;
        }

        protected void bottomPanel_MouseUp(object sender, MouseEventArgs e)
        {
            this.isClick = false;
            this.Cursor = Cursors.Default;
        }

        protected void bottomPanel_MouseLeave(object sender, EventArgs e)
        {
            if (!this.isClick)
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// e.Location.Y is measured from the bottom panel's top, so it is the height change for
        /// this step: positive when dragging down, negative when dragging up, and 0 for no change.
        /// </summary>
        protected void bottomPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (!canResize)
            {
                return;
            }
            if (this.isClick)
            {
                if (e.Location.Y == 0)
                {
                    return;
                }
                if (this.dummyForm.WindowState == FormWindowState.Maximized)
                {
                    return;
                }
                // Clamps to the lower limit. For example, with Height 900, defaultHeight 738 and
                // Y=-200, the result is 700 < 738, so the window snaps to default once;
                // beforeHeight stops repeated snaps.
                if (this.Height + e.Location.Y < this.defaultHeight)
                {
                    if (this.beforeHeight == this.defaultHeight)
                    {
                        return;
                    }
                    // 縦幅をデフォルトに戻す
                    setWindowSize_Normal();
                    return;
                }
                else if (this.Height + e.Location.Y >= MaxHeight)
                {
                    if (this.beforeHeight == MaxHeight)
                    {
                        return;
                    }
                    // 縦幅を最大化に変更
                    setWindowSize_Maxmize();
                    return;
                }
                else if (e.Location.Y > 0)
                {
                    // 下ドラッグ
                    this.bottomPanel.Anchor = AnchorStyles.Bottom;
                    this.Height = this.Height + e.Location.Y;
                    this.leftPanel.Size = new Size(this.leftPanel.Size.Width, this.leftPanel.Size.Height + e.Location.Y);
                    this.rightPanel.Size = new Size(this.rightPanel.Size.Width, this.rightPanel.Size.Height + e.Location.Y);
                    ChangeWindowSize(new Size(0, e.Location.Y));
                }
                else
                {
                    // 上ドラッグ
                    this.bottomPanel.Anchor = AnchorStyles.Top;
                    this.leftPanel.Size = new Size(this.leftPanel.Size.Width, this.leftPanel.Size.Height + e.Location.Y);
                    this.rightPanel.Size = new Size(this.rightPanel.Size.Width, this.rightPanel.Size.Height + e.Location.Y);
                    this.bottomPanel.Location = new Point(this.bottomPanel.Location.X, this.bottomPanel.Location.Y + e.Location.Y);
                    ChangeWindowSize(new Size(0, e.Location.Y));
                    this.Height = this.Height + e.Location.Y;
                }

                beforeHeight = this.Height;

                makeOriginalForm(Width, Height);

                // Repaints the strip of height Y at the new bottom edge.
                Invalidate(new Rectangle(0, Height - e.Location.Y, Width, e.Location.Y), true);
                Update();
            }
            else
            {
                // Hovering without a drag shows the resize cursor.
                this.Cursor = Cursors.SizeNS;
            }
        }

        /// <summary>
        /// 派生フォーム内部でtableLayoutPanel.AutoScrollをfalseにしたり、
        /// baseTorrelinVscrollPanelのSize、Locationを再設定する。
        /// </summary>
        public virtual void ReSetWindowSize()
        { }

        /// <summary>
        /// 派生フォーム内部でtableLayoutPanel.AutoScrollをfalseにしたり、
        /// baseTorrelinVscrollPanelのSize、Locationを再設定する。
        /// </summary>
        /// <param name="size"></param>
        public virtual void ChangeWindowSize(Size size)
        { }

        private void minLabel_MouseClick(object sender, MouseEventArgs e)
        {
            // Minimizing the owner hides this owned form and saves its size through
            // changeWindowSize.
            this.dummyForm.WindowState = FormWindowState.Minimized;
        }

        private void minLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // The Down, Enter, Leave and Up handlers swap between the active, hover and normal
            // images. Up returns to the normal image even if the pointer is still over the label.
            this.minLabel.Image = TorrelinResource.button_receive_active;
        }

        private void minLabel_MouseEnter(object sender, EventArgs e)
        {
            this.minLabel.Image = TorrelinResource.button_receive_over;
        }

        private void minLabel_MouseLeave(object sender, EventArgs e)
        {
            this.minLabel.Image = TorrelinResource.button_receive;
        }

        private void minLabel_MouseUp(object sender, MouseEventArgs e)
        {
            this.minLabel.Image = TorrelinResource.button_receive;
        }

        private void maxLabel_MouseClick(object sender, MouseEventArgs e)
        {
            if (!(sender is Label))
            {
                return;
            }

            if (!canResize)
            {
                return;
            }

            // The toggle only changes the owner's state; the actual resize happens in
            // changeWindowSize.
            this.changeDummyFormwSize();
        }

        private void maxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            this.maxLabel.Image = TorrelinResource.button_full_active;
        }

        private void maxLabel_MouseEnter(object sender, EventArgs e)
        {
            this.maxLabel.Image = TorrelinResource.button_full_over;
        }

        private void maxLabel_MouseLeave(object sender, EventArgs e)
        {
            this.maxLabel.Image = TorrelinResource.button_full;
        }

        private void maxLabel_MouseUp(object sender, MouseEventArgs e)
        {
            this.maxLabel.Image = TorrelinResource.button_full;
        }

        /// <summary>
        /// Closing a modeless form disposes it, which runs the Disposed handler that Initialize
        /// set.
        /// </summary>
        private void closeLabel_MouseClick(object sender, MouseEventArgs e)
        {
            this.Close();
        }

        private void closeLabel_MouseDown(object sender, MouseEventArgs e)
        {
            this.closeLabel.Image = TorrelinResource.button_close_active;
        }

        private void closeLabel_MouseEnter(object sender, EventArgs e)
        {
            this.closeLabel.Image = TorrelinResource.button_close_over;
        }

        private void closeLabel_MouseLeave(object sender, EventArgs e)
        {
            this.closeLabel.Image = TorrelinResource.button_close;
        }

        private void closeLabel_MouseUp(object sender, MouseEventArgs e)
        {
            this.closeLabel.Image = TorrelinResource.button_close;
        }

        private void changeDummyFormwSize()
        {
            // Toggles Maximized and Normal only; a Minimized owner is left unchanged.
            if (this.dummyForm.WindowState == FormWindowState.Maximized)
            {
                this.dummyForm.WindowState = FormWindowState.Normal;
                return;
            }
            else if (this.dummyForm.WindowState == FormWindowState.Normal)
            {
                this.dummyForm.WindowState = FormWindowState.Maximized;
            }
        }

        private void changeWindowSize()
        {
            // ウインドウモードを切り替え時、ウインドウサイズを保持する
            if (this.dummyForm.WindowState == FormWindowState.Maximized)
            {
                if (this.prevWindowState == FormWindowState.Maximized)
                {
                    return;
                }
                this.prevSize = this.Size;
                this.prevLocation = this.Location;
                setWindowSize_Maxmize();
                // 位置の調整（scrollPositionをセットしてもColumnの位置が正しくない）
                this.Location = new Point(0, Screen.PrimaryScreen.WorkingArea.Top);
            }
            else if (this.dummyForm.WindowState == FormWindowState.Minimized)
            {
                // Minimizing from Maximized returns early, so prevWindowState stays Maximized and
                // prevSize keeps the pre-maximize size for the later restore.
                if (this.prevWindowState == FormWindowState.Maximized)
                {
                    return;
                }
                this.prevSize = this.Size;
                this.prevLocation = this.Location;
            }
            else if (this.prevWindowState != FormWindowState.Normal)
            {
                setWindowSize_Prev();
                this.Location = this.prevLocation;
            }

            this.prevWindowState = this.dummyForm.WindowState;
            return;
        }

        private void setWindowSize_Maxmize()
        {
            // For example, Height 738 and MaxHeight 1040 give 302: both side panels grow by 302,
            // the bottom panel rides the bottom edge, and the new 302 px strip is repainted.
            int heightAdjust = MaxHeight - this.Height;
            this.bottomPanel.Anchor = AnchorStyles.Bottom;
            this.leftPanel.Size = new Size(this.leftPanel.Size.Width, this.leftPanel.Size.Height + heightAdjust);
            this.rightPanel.Size = new Size(this.rightPanel.Size.Width, this.rightPanel.Size.Height + heightAdjust);
            ChangeWindowSize(new Size(0, heightAdjust));
            this.Height = MaxHeight;
            this.beforeHeight = this.Height;
            makeOriginalForm(Width, Height);
            Invalidate(new Rectangle(0, Height - heightAdjust, Width, heightAdjust), true);
            Update();
        }
        private void setWindowSize_Normal()
        {
            // Unlike the other size setters, this uses absolute default values, and
            // ReSetWindowSize runs before the height is reset.
            this.bottomPanel.Anchor = AnchorStyles.Top;
            this.leftPanel.Size = new Size(this.leftPanel.Size.Width, this.defaultSidePanelHeight);
            this.rightPanel.Size = new Size(this.rightPanel.Size.Width, this.defaultSidePanelHeight);
            this.bottomPanel.Location = new Point(this.bottomPanel.Location.X, this.defaultBottomPanelLocation);
            ReSetWindowSize();
            this.Height = this.defaultHeight;
            this.beforeHeight = this.defaultHeight;
            makeOriginalForm(Width, defaultHeight);
        }
        private void setWindowSize_Prev()
        {
            // The adjustment can be negative. For example, prevSize 900 and Height 1040 give -140,
            // which moves the bottom panel up by hand and shrinks the side panels.
            int heightAdjust = this.prevSize.Height - this.Height;
            this.bottomPanel.Anchor = AnchorStyles.Top;
            this.leftPanel.Size = new Size(this.leftPanel.Size.Width, this.leftPanel.Size.Height + heightAdjust);
            this.rightPanel.Size = new Size(this.rightPanel.Size.Width, this.rightPanel.Size.Height + heightAdjust);
            this.bottomPanel.Location = new Point(this.bottomPanel.Location.X, this.bottomPanel.Location.Y + heightAdjust);
            ChangeWindowSize(new Size(0, heightAdjust));
            this.Height += heightAdjust;
            this.beforeHeight = this.Height;
            makeOriginalForm(Width, Height);
            Invalidate(new Rectangle(0, Height - heightAdjust, Width, heightAdjust), true);
            Update();
        }

        private void BaseSolvaza_Shown(object sender, EventArgs e)
        {
            // Raises this form above others once it is first shown.
            BringToFront();
        }

        private void BaseSolvaza_VisibleChanged(object sender, System.EventArgs e)
        {
            // 配下フォームから親フォームの処理を実行したい場合、以下の記述は必要
            if (this.Visible && this.dummyForm.WindowState == FormWindowState.Minimized)
            {
                // Becoming visible while the owner is minimized restores it: to Maximized only
                // when prevWindowState is Maximized, otherwise to Normal.
                this.dummyForm.WindowState =
                    (this.prevWindowState != FormWindowState.Maximized)
                    ? FormWindowState.Normal
                    : this.prevWindowState;

            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is non-null only after TimerSet, so the clock timer is freed here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 1024 by 738 client: three 17 px caption images at x 963, 982 and 1001; 4 px
        /// side panels from y 100 to 730; and an 8 px bottom panel at y 730. The form has no border
        /// and no taskbar button; the owner form supplies the taskbar entry.
        /// </summary>
        private void InitializeComponent()
        {
            this.minLabel = new System.Windows.Forms.Label();
            this.maxLabel = new System.Windows.Forms.Label();
            this.closeLabel = new System.Windows.Forms.Label();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.leftPanel = new System.Windows.Forms.Panel();
            this.rightPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // minLabel
            // 
            this.minLabel.BackColor = System.Drawing.SystemColors.Control;
            this.minLabel.Image = TorrelinResource.button_receive;
            this.minLabel.Location = new System.Drawing.Point(963, 4);
            this.minLabel.Name = "minLabel";
            this.minLabel.Size = new System.Drawing.Size(17, 17);
            this.minLabel.TabIndex = 5;
            this.minLabel.MouseLeave += new System.EventHandler(this.minLabel_MouseLeave);
            this.minLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.minLabel_MouseDown);
            this.minLabel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.minLabel_MouseClick);
            this.minLabel.MouseEnter += new System.EventHandler(this.minLabel_MouseEnter);
            this.minLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.minLabel_MouseUp);
            // 
            // maxLabel
            // 
            this.maxLabel.BackColor = System.Drawing.SystemColors.Control;
            this.maxLabel.Image = TorrelinResource.button_full;
            this.maxLabel.Location = new System.Drawing.Point(982, 4);
            this.maxLabel.Name = "maxLabel";
            this.maxLabel.Size = new System.Drawing.Size(17, 17);
            this.maxLabel.TabIndex = 4;
            this.maxLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.maxLabel.MouseLeave += new System.EventHandler(this.maxLabel_MouseLeave);
            this.maxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.maxLabel_MouseDown);
            this.maxLabel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.maxLabel_MouseClick);
            this.maxLabel.MouseEnter += new System.EventHandler(this.maxLabel_MouseEnter);
            this.maxLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.maxLabel_MouseUp);
            // 
            // closeLabel
            // 
            this.closeLabel.BackColor = System.Drawing.SystemColors.Control;
            this.closeLabel.Image = TorrelinResource.button_close;
            this.closeLabel.Location = new System.Drawing.Point(1001, 4);
            this.closeLabel.Name = "closeLabel";
            this.closeLabel.Size = new System.Drawing.Size(17, 17);
            this.closeLabel.TabIndex = 3;
            this.closeLabel.MouseLeave += new System.EventHandler(this.closeLabel_MouseLeave);
            this.closeLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.closeLabel_MouseDown);
            this.closeLabel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.closeLabel_MouseClick);
            this.closeLabel.MouseEnter += new System.EventHandler(this.closeLabel_MouseEnter);
            this.closeLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.closeLabel_MouseUp);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.bottomPanel.BackgroundImage = TorrelinResource.bg_b1024_bottom;
            this.bottomPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.bottomPanel.Location = new System.Drawing.Point(0, 730);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(0);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(1024, 8);
            this.bottomPanel.TabIndex = 8;
            this.bottomPanel.MouseLeave += new System.EventHandler(this.bottomPanel_MouseLeave);
            this.bottomPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bottomPanel_MouseDown);
            this.bottomPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bottomPanel_MouseMove);
            this.bottomPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bottomPanel_MouseUp);
            // 
            // leftPanel
            // 
            this.leftPanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.leftPanel.BackgroundImage = TorrelinResource.bg_b1024_left;
            this.leftPanel.Location = new System.Drawing.Point(0, 100);
            this.leftPanel.Margin = new System.Windows.Forms.Padding(0);
            this.leftPanel.Name = "leftPanel";
            this.leftPanel.Size = new System.Drawing.Size(4, 630);
            this.leftPanel.TabIndex = 6;
            // 
            // rightPanel
            // 
            this.rightPanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.rightPanel.BackgroundImage = TorrelinResource.bg_b1024_right;
            this.rightPanel.Location = new System.Drawing.Point(1020, 100);
            this.rightPanel.Margin = new System.Windows.Forms.Padding(0);
            this.rightPanel.Name = "rightPanel";
            this.rightPanel.Size = new System.Drawing.Size(4, 630);
            this.rightPanel.TabIndex = 7;
            // 
            // BaseSolvaza
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackgroundImage = TorrelinResource.bg_b1024_head;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1024, 738);
            this.ControlBox = false;
            this.Controls.Add(this.rightPanel);
            this.Controls.Add(this.leftPanel);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.closeLabel);
            this.Controls.Add(this.maxLabel);
            this.Controls.Add(this.minLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaseSolvaza";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "BaseSolvaza";
            this.Shown += new System.EventHandler(this.BaseSolvaza_Shown);
            this.VisibleChanged += new System.EventHandler(this.BaseSolvaza_VisibleChanged);
            this.ResumeLayout(false);
        }
    }

}
