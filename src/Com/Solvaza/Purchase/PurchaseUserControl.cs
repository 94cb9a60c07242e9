/*
 * Lets the user build bet combinations for one race, list them in a grid, give them stake amounts,
 * keep them in per-race files and pack them into fixed-width records for sending or for adding to
 * a result record. SetData is the entry point for each race: it saves the old race's rows,
 * rebuilds the bet type list from the odds or the field size, reloads the saved rows and turns any
 * Kaime entries into rows. Row state is held in the BetData items of the BindingSource bs.
 * selectedIndexList and sendIPATList hold row indices into bs, so every insert or removal must
 * keep them in step. The send path runs MakeSendIPATData, then MakeSendIPATWindow, then
 * TermSendIPAT or _sendIPATWindow_Disposed. When isMyPageAdd is set, the control runs in add mode,
 * which uses the add button and a separate ".s" file.
 */
using Com.Solvaza.Common;
using Com.Solvaza.Common.Forms;
using Com.Solvaza.DataClass;
using Com.Solvaza.Purchase.Bet;
using Com.Solvaza.Purchase.Method;
using Com.Solvaza.Purchase.Method.Box;
using Com.Solvaza.Purchase.Method.Formation;
using Com.Solvaza.Purchase.Method.Nagasi;
using Com.Solvaza.Purchase.Sikibetu;
using Com.Solvaza.SearchCondition;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace Com.Solvaza.Purchase
{
    /// <summary>
    /// Every grid row is a BetData in bs. A parent row can own Child rows that are shown under it
    /// while it is open; ChildNumber is 0 for top-level rows and 1..n for the child rows shown
    /// under a parent.
    /// </summary>
    public class PurchaseUserControl : UserControl
    {
        /// <summary>
        /// The owning window. Its License decides which features and alerts appear, and its Enabled
        /// and IsIPATSend flags are switched while the send window is open.
        /// </summary>
        private PurchaseWindow _parentWindow;

        /// <summary>
        /// Called by RecastButtonClickedEventHandler with the combination count of the eligible
        /// selected rows and the odds-released flag. It is called without a null check, so it must
        /// be assigned before the recast button can be clicked.
        /// </summary>
        public PurchaseUserControl.ShowAllocateFormDelegate ShowAllocateForm;

        /// <summary>
        /// Called with no arguments when the result button is clicked. Like ShowAllocateForm, it
        /// must be assigned before that click.
        /// </summary>
        public PurchaseUserControl.ShowMyPageDelegate ShowMyPage;

        /// <summary>
        /// The bet types offered in sikibetuComboBox. Entry 0 is always a plain Sikibetu
        /// placeholder; SetData rebuilds the rest from the odds flags or the field size.
        /// </summary>
        private List<Com.Solvaza.Purchase.Sikibetu.Sikibetu> sikibetuList;

        private CustomComboBox sikibetuComboBox;

        private CustomComboBox methodComboBox;

        private CheckBox multiCheckBox;

        /// <summary>
        /// The horse/frame number picker. It reports the current combination count through
        /// ShowMessage, which feeds SetKumiCount, and GetButtonState/GetCombNumber give the picks
        /// when a bet is set.
        /// </summary>
        private NumberButtons umakumiControl;

        /// <summary>
        /// Amount entry. GetKingaku returning 0 blocks any allocation other than "this bet only".
        /// </summary>
        private InputNumber inputNumber;

        /// <summary>
        /// Holds the BetData rows shown in BetDataGridView, so a bs index is also a grid row index.
        /// Rows are appended by SetKaime, inserted when a parent is opened, and removed by
        /// DeleteKaime and AllDelButtonClickedEventHandler.
        /// </summary>
        private BindingSource bs = new BindingSource();

        /// <summary>
        /// Taken in the constructor after the designer layout has run, so InitialSizeChange can
        /// undo every SizeChange delta.
        /// </summary>
        private Rectangle initialPanelBounds;

        private Rectangle initialUnderPanelBounds;

        private Rectangle initialLeftPanelBounds;

        private Rectangle initialRightPanelBounds;

        /// <summary>
        /// The two-row strip of user marks (top) and win popularity (bottom) drawn in OnPaint: 18
        /// cells, 30 px apart, starting at x 184.
        /// </summary>
        private Rectangle NINKI_AREA = new Rectangle(184, 14, 538, 35);

        /// <summary>
        /// The upper, mark-row half of the strip. It is painted white and covered by
        /// lblUserMarkLink when the license does not allow user marks.
        /// </summary>
        private Rectangle NINKI_HALF_AREA = new Rectangle(184, 11, 539, 20);

        /// <summary>
        /// Per-horse cancel flags passed to NumberButtons.SetPattern. When odds are released,
        /// SetData and the odds button replace the array itself with the loaded Torikeshi array.
        /// </summary>
        private bool[] _cancel = new bool[18];

        /// <summary>
        /// Per-horse user mark values. OnPaint draws them as mark symbols, and SetData derives
        /// _mark from them (non-zero means marked).
        /// </summary>
        private int[] _markValue = new int[18];

        private bool[] _mark = new bool[18];

        /// <summary>
        /// Horse count passed to SetPattern when the bet method changes; SetData sets it to the
        /// field size.
        /// </summary>
        private int _maxHorse = 18;

        /// <summary>
        /// The next row number. It is passed to GetBetData as the first number for new rows, and
        /// ReNumbering sets it to one past the last unsent row.
        /// </summary>
        private int _count = 1;

        /// <summary>
        /// The combination count last reported by the picker. SetKaimeClickedEventHandler does
        /// nothing while it is 0 or less, and changing the method or pressing clear resets it to 0.
        /// </summary>
        private int _kumiCount;

        /// <summary>
        /// Sum of ColKumisu over the top-level rows, worked out again by every SumTotal call.
        /// </summary>
        private int _totalKumiCount;

        /// <summary>
        /// Sum of Goukei over the top-level rows. SumTotal also subtracts it from each row's
        /// payback to get PL.
        /// </summary>
        private int _totalKingaku;

        /// <summary>
        /// bs indices of the selected rows, in the order they were clicked. The last entry decides
        /// what the detail pane shows, and delete and recast sort the list in descending order
        /// before removing rows.
        /// </summary>
        private List<int> selectedIndexList = new List<int>();

        /// <summary>
        /// bs indices of the rows to send or add. Each send path fills it, and it is cleared on
        /// error, in TermSendIPAT, in _sendIPATWindow_Disposed or at the end of the add handler.
        /// </summary>
        private List<int> sendIPATList = new List<int>();

        /// <summary>
        /// The race key. Characters 4-5 are read as the venue code and characters 10-11 as the race
        /// number. It also names the ".b" and ".s" files, and while it is empty, LoadKaime and
        /// SaveKaime do nothing.
        /// </summary>
        private string _raceID = "";

        private string _kaisaiDate = "";

        /// <summary>
        /// Official odds time as "Ji:Fun", shown in the under panel. It is empty when odds are not
        /// released.
        /// </summary>
        private string _happyoTime = "";

        /// <summary>
        /// True when the loaded odds record has a non-empty RecordSyubetsu. It controls GetOdds,
        /// whether the allocation radio buttons are shown, how the bet type list is built and which
        /// notices are painted.
        /// </summary>
        private bool isOddsRelease;

        /// <summary>
        /// Add mode: the add button replaces the send, recast, odds and result buttons, and rows
        /// are stored in the ".s" file instead of ".b".
        /// </summary>
        private bool isMyPageAdd;

        /// <summary>
        /// The button image arrays below each hold three states: index 0 normal, 1 mouse over, 2
        /// pressed, matching the ImageIndex values set by the Button*EventHandler methods.
        /// </summary>
        private Image[] setKaimeImages = new Image[3];

        private Image[] allClearImages = new Image[3];

        private Image[] sendAllIPATImages = new Image[3];

        private Image[] sendIPATImages = new Image[3];

        private Image[] blueButtonImages = new Image[3];

        private Image[] addButtonImages = new Image[3];

        private Image[] syushiButtonImages = new Image[3];

        /// <summary>
        /// Field size from the race data. In SetData it sets which bet types are offered when no
        /// odds exist.
        /// </summary>
        private int _tosu = 18;

        /// <summary>
        /// Set by CheckWarning when the selection includes a child row or an open parent. Deleting
        /// such a row splits the parent's set, so DelButtonClickedEventHandler asks for
        /// confirmation first.
        /// </summary>
        private bool unsetWarningForDelete;

        /// <summary>
        /// Set by CheckWarning only when a child row is selected. Sending it splits its parent's
        /// set, so sendIPATButtonClickedEventHandler asks for confirmation first.
        /// </summary>
        private bool unsetWarningForIPAT;

        private PurchaseDataClass _purchaseData;

        /// <summary>
        /// Non-null while the send window is open. SetData returns at once in that state, so the
        /// rows it indexes are not replaced mid-send.
        /// </summary>
        private PurchaseSendIPAT _sendIPATWindow;

        private AlertCourseWindow2 linkAlert;

        /// <summary>
        /// Message texts indexed by (int)DialogMessage, so their order must match the enum values 0
        /// to 14.
        /// </summary>
        private string[] dlgMsg = new string[] { "セットが解除されます", "金額未入力のデータが存在します", "金額を入力してください", "再計算する買い目を選択してください", "削除する買い目を選択してください", "送信可能なデータがありません", "送信対象が255件を超えています", "送信対象データを選択して下さい", "追加可能なデータがありません", "削除するとセットが解除されますがよろしいですか", "収支の追加に失敗しました", "未送信の買い目が全て削除されますがよろしいですか", "INET-IDをご確認ください", "選択した買い目の中にオッズ0.0倍が含まれているため、\n「同じ払戻金額になるよう配分」は出来ません。ご了承下さい。", "選択した買い目の中にオッズ0.0倍が含まれているため、\n「同じ利益になるように配分」は出来ません。ご了承下さい。" };

        /// <summary>
        /// One text record per send slot, filled alongside the packed payload by MakeSendIPATData
        /// and passed to the send window. After the padding step it always has 255 entries.
        /// </summary>
        private List<string> ipatSendData = new List<string>();

        /// <summary>
        /// Popup shown over the result button when the license does not allow result display.
        /// SetData recreates it when the license page number changes.
        /// </summary>
        private AlertWindow alertSyushi;

        private AlertWindow alert;

        /// <summary>
        /// Created only when the license does not allow user marks; OnPaint shows or hides it as
        /// the bet type changes.
        /// </summary>
        private Label lblUserMarkLink;

        private IContainer components;

        private RadioButton allocateByPayback;

        private RadioButton allocateOnly;

        private RadioButton allocateByProfit;

        private RichTextBox betDetail;

        private ImageList allClearImageList;

        private ImageList sendAllIPATImageList;

        private ImageList sendIPATImageList;

        private ImageList buttonImageList;

        private Label totalKingakuLabel;

        private Label totalKumisuLabel;

        private Label kumiCount;

        private Label allClearButton;

        private Label setKaimeButton;

        private Label sendAllIPATButton;

        private Label sendIPATButton;

        private Label recastButton;

        private Label oddsButton;

        private Label delButton;

        private Label allDelButton;

        /// <summary>
        /// Column order sets the cell indices used in code: 0 is kensu, which carries the expand
        /// and child markers, and 7 is pl, whose colour SumTotal sets.
        /// </summary>
        public Com.Solvaza.Common.Forms.CustomGrid BetDataGridView;

        private DataGridViewTextBoxColumn kensu;

        private DataGridViewTextBoxColumn sikibetu;

        private DataGridViewTextBoxColumn housiki;

        private DataGridViewTextBoxColumn umakumi;

        private DataGridViewTextBoxColumn odds;

        private DataGridViewTextBoxColumn kingaku;

        private DataGridViewTextBoxColumn payback;

        private DataGridViewTextBoxColumn pl;

        internal ImageList setKaimeImageList;

        private Panel underPanel;

        private Panel leftPanel;

        private Panel rightPanel;

        private ImageList addButtonImageList;

        private Label addButton;

        private Label lblPayLink;

        private ImageList syushiButtonImageList;

        private Label syushiButton;

        /// <summary>
        /// Runs only InitializeComponent. Fields set by the other constructor, such as
        /// _parentWindow, the combo boxes and the number picker, stay unset here.
        /// </summary>
        public PurchaseUserControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Builds the runtime parts of the control. _parentWindow must be set before any License
        /// lookup, and InitializeComponent must run before anything touches the designer controls.
        /// </summary>
        public PurchaseUserControl(PurchaseWindow parent, bool isMyPageAdd)
        {
            this._parentWindow = parent;
            this.isMyPageAdd = isMyPageAdd;
            this.InitializeComponent();
            // The alert page comes from the license. SetData compares DispPage with the license
            // again and rebuilds the popup if it changed.
            this.alertSyushi = new AlertWindow((int)this._parentWindow.totalControl.License.PurchaseSyushiAlert);
            this.SetResourse();
            // Bounds are captured only after InitializeComponent has laid out the designer
            // controls, so they hold the designed size.
            this.initialPanelBounds = new Rectangle(base.Location, base.Size);
            this.initialUnderPanelBounds = new Rectangle(this.underPanel.Location, this.underPanel.Size);
            this.initialLeftPanelBounds = new Rectangle(this.leftPanel.Location, this.leftPanel.Size);
            this.initialRightPanelBounds = new Rectangle(this.rightPanel.Location, this.rightPanel.Size);
            this.underPanel.Paint += new PaintEventHandler(this.underPanel_Paint);
            // A full list for start-up. SetData replaces it with the types valid for the loaded
            // race.
            this.sikibetuList = new List<Com.Solvaza.Purchase.Sikibetu.Sikibetu>();
            this.sikibetuList.Add(new Com.Solvaza.Purchase.Sikibetu.Sikibetu());
            this.sikibetuList.Add(new Tansyo());
            this.sikibetuList.Add(new Fukusyo());
            this.sikibetuList.Add(new Wakuren());
            this.sikibetuList.Add(new Umaren());
            this.sikibetuList.Add(new Wide());
            this.sikibetuList.Add(new Umatan());
            this.sikibetuList.Add(new Sanren());
            this.sikibetuList.Add(new Santan());

            // methodComboBox is created before the bet type combo, but its items are added only
            // after the type list is in place, from entry 0's GetMethod.
            this.methodComboBox = new CustomComboBox();
            this.methodComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.methodComboBox.Font = ClassConst.FontMSP9;
            this.methodComboBox.ForeColor = ClassConst.BlackBrush.Color;
            this.methodComboBox.Location = new Point(17, 86);
            this.methodComboBox.Width = 116;

            // 種別選択
            this.sikibetuComboBox = new CustomComboBox();
            this.sikibetuComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.sikibetuComboBox.Font = ClassConst.FontMSP9;
            this.sikibetuComboBox.ForeColor = ClassConst.BlackBrush.Color;
            this.sikibetuComboBox.Location = new Point(17, 36);
            this.sikibetuComboBox.Width = 116;
            this.sikibetuComboBox.Items.AddRange(this.sikibetuList.ToArray());
            // The first item is selected before the handler is attached, so this start-up
            // selection does not clear and refill methodComboBox.
            this.sikibetuComboBox.SelectedIndex = 0;
            this.sikibetuComboBox.SelectedIndexChanged += new EventHandler(this.sikibetuComboBoxSelectedIndexChangedEventHandler);
            base.Controls.Add(this.sikibetuComboBox);

            // 方式選択
            this.methodComboBox.Items.AddRange(this.sikibetuList[0].GetMethod().ToArray());
            // Index 0 is also selected before its handler is attached. The picker keeps the
            // neutral pattern set further down until the user changes the method.
            this.methodComboBox.SelectedIndex = 0;
            this.methodComboBox.SelectedIndexChanged += new EventHandler(this.methodComboBoxSelectedIndexChangedEventHandler);
            base.Controls.Add(this.methodComboBox);

            // マルチチェックボックス
            this.multiCheckBox = new CheckBox();
            this.multiCheckBox.AutoSize = true;
            this.multiCheckBox.BackColor = Color.Transparent;
            this.multiCheckBox.Visible = false;
            this.multiCheckBox.Font = ClassConst.FontMSP9;
            this.multiCheckBox.ForeColor = ClassConst.BlackBrush.Color;
            this.multiCheckBox.Location = new Point(63, 119);
            this.multiCheckBox.Text = "マルチあり";
            this.multiCheckBox.CheckedChanged += new EventHandler(this.MultiCheckBoxCheckedChangedEventHandler);
            base.Controls.Add(this.multiCheckBox);

            // 馬番レイアウト
            for (int i = 0; i < 18; i++)
            {
                this._cancel[i] = false;
                this._mark[i] = false;
            }
            this.umakumiControl = new NumberButtons(false);
            this.umakumiControl.BackColor = Color.FromArgb(184, 184, 191);
            this.umakumiControl.Location = new Point(139, 62);
            // Crops the part of the control's background image that lies under the picker and uses
            // it as the picker's background, so both line up visually; the full copy is disposed
            // once the crop is taken.
            Bitmap bitmap = new Bitmap(this.BackgroundImage);
            Bitmap image = bitmap.Clone(new Rectangle(this.umakumiControl.Location, this.umakumiControl.Size), PixelFormat.DontCare);
            this.umakumiControl.BackgroundImage = image;
            bitmap.Dispose();
            // Neutral pattern: no bet type, method or nagasi kind, multi off, 18 horses.
            this.umakumiControl.SetPattern(ClassConst.SikibetuType.none, ClassConst.HousikiType.none, ClassConst.NagasiType.none, false, this._maxHorse, this._cancel, this._mark);
            // Every change in the picker's picks reports the new combination count here, which
            // updates kumiCount and _kumiCount.
            this.umakumiControl.ShowMessage += new NumberButtons.ShowMessageDelegate(this.SetKumiCount);
            base.Controls.Add(this.umakumiControl);

            // 金額レイアウト
            this.inputNumber = new InputNumber();
            base.Controls.Add(this.inputNumber);

            // グリッドビュー
            this.BetDataGridView.AutoGenerateColumns = false;
            this.BetDataGridView.AutoSize = false;
            // Setting a type as the data source lets the columns bind to BetData property names
            // before any row exists.
            this.bs.DataSource = typeof(BetData);
            this.BetDataGridView.DataSource = this.bs;
            this.BetDataGridView.RowHeadersVisible = false;
            this.BetDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.kensu.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.umakumi.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.housiki.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.odds.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.kingaku.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.payback.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.pl.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            // CellFormatting colours rows by their BetData flags, the custom click handler does
            // the selection, and SelectionChanged clears the grid's own selection.
            this.BetDataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(this.BetDataGridViewCellFormattingEventHandler);
            this.BetDataGridView.CustumCellMouseClick += new DataGridViewCellMouseEventHandler(this.CustumCellMouseClickedEventHandler);
            this.BetDataGridView.SelectionChanged += new EventHandler(this.BetDataGridViewSelectionChangedEventHandler);
            if (CMN.ipatUse.Equals("0"))
            {
                this.alert = new AlertWindow(9);
            }
            this.linkAlert = new AlertCourseWindow2();
            // Without user-mark permission, a clickable notice covers the mark row. OnPaint makes
            // it visible only for bet types other than bracket.
            if (!this._parentWindow.totalControl.License.IsUseUserYoso())
            {
                this.lblUserMarkLink = new Label();
                this.lblUserMarkLink.Location = NINKI_HALF_AREA.Location;
                this.lblUserMarkLink.Size = NINKI_HALF_AREA.Size;
                this.lblUserMarkLink.BackColor = Color.White;
                this.lblUserMarkLink.ForeColor = Color.Blue;
                this.lblUserMarkLink.Visible = false;
                this.lblUserMarkLink.Text = "ライセンスキーが入力されていないため、印を入力できません。上部の「設定」よりライセンスを入力下さい。";
                this.lblUserMarkLink.TextAlign = ContentAlignment.MiddleCenter;
                this.lblUserMarkLink.Cursor = Cursors.Hand;
                this.lblUserMarkLink.MouseEnter += new EventHandler(this.lblUserMarkLink_MouseEnter);
                this.lblUserMarkLink.MouseLeave += new EventHandler(this.lblUserMarkLink_MouseLeave);
                this.lblUserMarkLink.Click += new EventHandler(this.lblUserMarkLink_Click);
                base.Controls.Add(this.lblUserMarkLink);
            }

            // 各種ボタンイベント設定
            this.allClearButton.MouseEnter += new EventHandler(this.ButtonMouseEnteredEventHandler);
            this.setKaimeButton.MouseEnter += new EventHandler(this.ButtonMouseEnteredEventHandler);
            this.delButton.MouseEnter += new EventHandler(this.ButtonMouseEnteredEventHandler);
            this.allDelButton.MouseEnter += new EventHandler(this.ButtonMouseEnteredEventHandler);
            this.allClearButton.MouseLeave += new EventHandler(this.ButtonMouseLeftEventHandler);
            this.setKaimeButton.MouseLeave += new EventHandler(this.ButtonMouseLeftEventHandler);
            this.delButton.MouseLeave += new EventHandler(this.ButtonMouseLeftEventHandler);
            this.allDelButton.MouseLeave += new EventHandler(this.ButtonMouseLeftEventHandler);
            this.allClearButton.MouseUp += new MouseEventHandler(this.ButtonMouseUpEventHandler);
            this.setKaimeButton.MouseUp += new MouseEventHandler(this.ButtonMouseUpEventHandler);
            this.delButton.MouseUp += new MouseEventHandler(this.ButtonMouseUpEventHandler);
            this.allDelButton.MouseUp += new MouseEventHandler(this.ButtonMouseUpEventHandler);
            this.allClearButton.MouseDown += new MouseEventHandler(this.ButtonMouseDownEventHandler);
            this.setKaimeButton.MouseDown += new MouseEventHandler(this.ButtonMouseDownEventHandler);
            this.delButton.MouseDown += new MouseEventHandler(this.ButtonMouseDownEventHandler);
            this.allDelButton.MouseDown += new MouseEventHandler(this.ButtonMouseDownEventHandler);
            this.allClearButton.Click += new EventHandler(this.AllClearButtonClickedEventHandler);
            this.setKaimeButton.Click += new EventHandler(this.SetKaimeClickedEventHandler);
            this.delButton.Click += new EventHandler(this.DelButtonClickedEventHandler);
            this.allDelButton.Click += new EventHandler(this.AllDelButtonClickedEventHandler);
            // Full mode wires recast, odds, send and result buttons and hides add; add mode does
            // the reverse.
            if (!this.isMyPageAdd)
            {
                this.recastButton.MouseEnter += new EventHandler(this.ButtonMouseEnteredEventHandler);
                this.oddsButton.MouseEnter += new EventHandler(this.ButtonMouseEnteredEventHandler);
                this.sendAllIPATButton.MouseEnter += new EventHandler(this.ButtonMouseEnteredEventHandler);
                this.sendIPATButton.MouseEnter += new EventHandler(this.ButtonMouseEnteredEventHandler);
                this.syushiButton.MouseEnter += new EventHandler(this.ButtonMouseEnteredEventHandler);
                this.recastButton.MouseLeave += new EventHandler(this.ButtonMouseLeftEventHandler);
                this.oddsButton.MouseLeave += new EventHandler(this.ButtonMouseLeftEventHandler);
                this.sendAllIPATButton.MouseLeave += new EventHandler(this.ButtonMouseLeftEventHandler);
                this.sendIPATButton.MouseLeave += new EventHandler(this.ButtonMouseLeftEventHandler);
                this.syushiButton.MouseLeave += new EventHandler(this.ButtonMouseLeftEventHandler);
                this.recastButton.MouseUp += new MouseEventHandler(this.ButtonMouseUpEventHandler);
                this.oddsButton.MouseUp += new MouseEventHandler(this.ButtonMouseUpEventHandler);
                this.sendAllIPATButton.MouseUp += new MouseEventHandler(this.ButtonMouseUpEventHandler);
                this.sendIPATButton.MouseUp += new MouseEventHandler(this.ButtonMouseUpEventHandler);
                this.syushiButton.MouseUp += new MouseEventHandler(this.ButtonMouseUpEventHandler);
                this.recastButton.MouseDown += new MouseEventHandler(this.ButtonMouseDownEventHandler);
                this.oddsButton.MouseDown += new MouseEventHandler(this.ButtonMouseDownEventHandler);
                this.sendAllIPATButton.MouseDown += new MouseEventHandler(this.ButtonMouseDownEventHandler);
                this.sendIPATButton.MouseDown += new MouseEventHandler(this.ButtonMouseDownEventHandler);
                this.syushiButton.MouseDown += new MouseEventHandler(this.ButtonMouseDownEventHandler);
                this.recastButton.Click += new EventHandler(this.RecastButtonClickedEventHandler);
                this.oddsButton.Click += new EventHandler(this.OddsButtonClickedEventHandler);
                this.sendAllIPATButton.Click += new EventHandler(this.sendAllIPATButtonClickedEventHandler);
                this.sendIPATButton.Click += new EventHandler(this.sendIPATButtonClickedEventHandler);
                this.syushiButton.Click += new EventHandler(this.syushiButtonClickedEventHandler);
                this.syushiButton.MouseEnter += new EventHandler(this.syushiButton_MouseEnter);
                this.syushiButton.MouseLeave += new EventHandler(this.syushiButton_MouseLeave);
                this.addButton.Visible = false;
                // The real send buttons are hidden and two image labels are put in the same spots;
                // clicking or hovering them only shows alerts.
                if (CMN.ipatUse.Equals("0"))
                {
                    this.sendAllIPATButton.Visible = false;
                    this.sendIPATButton.Visible = false;
                    Label sendAllLabel = new Label();
                    Label sendCheckedLabel = new Label();
                    sendAllLabel.Location = new Point(658, 34);
                    sendCheckedLabel.Location = new Point(833, 34);
                    sendAllLabel.Margin = new Padding(0);
                    sendCheckedLabel.Margin = new Padding(0);
                    sendAllLabel.Size = new Size(168, 36);
                    sendCheckedLabel.Size = new Size(168, 36);
                    sendAllLabel.Image = Com.Solvaza.Purchase.Properties.Resources.button_ipat_none;
                    sendCheckedLabel.Image = Com.Solvaza.Purchase.Properties.Resources.button_checkipat_none;
                    sendAllLabel.MouseEnter += new EventHandler(this.notIPATSendingMouseEnterdEventHandler);
                    sendCheckedLabel.MouseEnter += new EventHandler(this.notIPATSendingMouseEnterdEventHandler);
                    sendAllLabel.MouseLeave += new EventHandler(this.notIPATSendingMouseLeftEventHandler);
                    sendCheckedLabel.MouseLeave += new EventHandler(this.notIPATSendingMouseLeftEventHandler);
                    sendAllLabel.Click += new EventHandler(this.notIPATSendingClickedEventHandler2);
                    sendCheckedLabel.Click += new EventHandler(this.notIPATSendingClickedEventHandler2);
                    this.underPanel.Controls.Add(sendAllLabel);
                    this.underPanel.Controls.Add(sendCheckedLabel);
                }
            }
            else
            {
                // Add mode keeps only add, clear, set and delete actions; recast, odds, send,
                // result and the deposit link are hidden.
                this.addButton.MouseEnter += new EventHandler(this.ButtonMouseEnteredEventHandler);
                this.addButton.MouseLeave += new EventHandler(this.ButtonMouseLeftEventHandler);
                this.addButton.MouseUp += new MouseEventHandler(this.ButtonMouseUpEventHandler);
                this.addButton.MouseDown += new MouseEventHandler(this.ButtonMouseDownEventHandler);
                this.addButton.Click += new EventHandler(this.addButtonClickedEventHandler);
                this.recastButton.Visible = false;
                this.sendAllIPATButton.Visible = false;
                this.oddsButton.Visible = false;
                this.sendIPATButton.Visible = false;
                this.syushiButton.Visible = false;
                this.lblPayLink.Visible = false;
            }
            // Hides or shows the allocation radios for the starting state (no odds loaded).
            this.ShowAllocateArea();
        }

        /// <summary>
        /// Hides the result popup, but only if it still exists and has not been disposed.
        /// </summary>
        private void syushiButton_MouseLeave(object sender, EventArgs e)
        {
            if (this.alertSyushi != null && !this.alertSyushi.IsDisposed)
            {
                this.alertSyushi.Hide();
            }
        }

        /// <summary>
        /// Shows the result popup only when the license forbids result display. It is centred 24 px
        /// below the cursor, kept 6 px inside the primary screen's working area and flipped above
        /// the cursor if it would run off the bottom. For example, a 300 px popup with the mouse at
        /// X 100 would start at -50, so it moves to 6.
        /// </summary>
        private void syushiButton_MouseEnter(object sender, EventArgs e)
        {
            if (!this._parentWindow.totalControl.License.CanSyushiDisplay())
            {
                this.alertSyushi.Location = new Point(Control.MousePosition.X - this.alertSyushi.Width / 2, Control.MousePosition.Y + 24);
                if (this.alertSyushi.Left < 0)
                {
                    this.alertSyushi.Left = 6;
                }
                if (this.alertSyushi.Left + this.alertSyushi.Width > Screen.PrimaryScreen.WorkingArea.Width)
                {
                    this.alertSyushi.Left = Screen.PrimaryScreen.WorkingArea.Width - this.alertSyushi.Width - 6;
                }
                if (this.alertSyushi.Top + this.alertSyushi.Height > Screen.PrimaryScreen.WorkingArea.Height)
                {
                    this.alertSyushi.Top = Control.MousePosition.Y - this.alertSyushi.Height - 24;
                }
                this.alertSyushi.StartPosition = FormStartPosition.Manual;
                this.alertSyushi.Show(this);
            }
        }

        /// <summary>
        /// Loads the three-state images for every image button and starts each on index 0.
        /// recastButton, oddsButton, delButton and allDelButton share buttonImageList, so they need
        /// only their index set.
        /// </summary>
        private void SetResourse()
        {
            // すべてクリアボタンリソース設定
            this.allClearImages[0] = Com.Solvaza.Purchase.Properties.Resources.button_all_clear_1;
            this.allClearImages[1] = Com.Solvaza.Purchase.Properties.Resources.button_all_clear_2;
            this.allClearImages[2] = Com.Solvaza.Purchase.Properties.Resources.button_all_clear_3;
            this.allClearImageList.Images.AddRange(this.allClearImages);
            this.allClearButton.ImageIndex = 0;

            // セットボタンリソース設定
            this.setKaimeImages[0] = Com.Solvaza.Purchase.Properties.Resources.button_kaime_1;
            this.setKaimeImages[1] = Com.Solvaza.Purchase.Properties.Resources.button_kaime_2;
            this.setKaimeImages[2] = Com.Solvaza.Purchase.Properties.Resources.button_kaime_3;
            this.setKaimeImageList.Images.AddRange(this.setKaimeImages);
            this.setKaimeButton.ImageIndex = 0;

            // すべてPAT送信ボタンリソース設定
            this.sendAllIPATImages[0] = Com.Solvaza.Purchase.Properties.Resources.button_ipat_1;
            this.sendAllIPATImages[1] = Com.Solvaza.Purchase.Properties.Resources.button_ipat_2;
            this.sendAllIPATImages[2] = Com.Solvaza.Purchase.Properties.Resources.button_ipat_3;
            this.sendAllIPATImageList.Images.AddRange(this.sendAllIPATImages);
            this.sendAllIPATButton.ImageIndex = 0;

            // 選択PAT送信ボタンリソース設定
            this.sendIPATImages[0] = Com.Solvaza.Purchase.Properties.Resources.button_checkipat_1;
            this.sendIPATImages[1] = Com.Solvaza.Purchase.Properties.Resources.button_checkipat_2;
            this.sendIPATImages[2] = Com.Solvaza.Purchase.Properties.Resources.button_checkipat_3;
            this.sendIPATImageList.Images.AddRange(this.sendIPATImages);
            this.sendIPATButton.ImageIndex = 0;

            // 青ボタンリソース設定
            this.blueButtonImages[0] = Com.Solvaza.Purchase.Properties.Resources.button_blue_1;
            this.blueButtonImages[1] = Com.Solvaza.Purchase.Properties.Resources.button_blue_2;
            this.blueButtonImages[2] = Com.Solvaza.Purchase.Properties.Resources.button_blue_3;
            this.buttonImageList.Images.AddRange(this.blueButtonImages);

            // 収支追加ボタンリソース設定
            this.addButtonImages[0] = Com.Solvaza.Purchase.Properties.Resources.button_syuushi_add_1;
            this.addButtonImages[1] = Com.Solvaza.Purchase.Properties.Resources.button_syuushi_add_2;
            this.addButtonImages[2] = Com.Solvaza.Purchase.Properties.Resources.button_syuushi_add_3;
            this.addButtonImageList.Images.AddRange(this.addButtonImages);
            this.addButton.ImageIndex = 0;

            // 収支ボタンリソース設定
            this.syushiButtonImages[0] = Com.Solvaza.Purchase.Properties.Resources.button_syushi_1;
            this.syushiButtonImages[1] = Com.Solvaza.Purchase.Properties.Resources.button_syushi_2;
            this.syushiButtonImages[2] = Com.Solvaza.Purchase.Properties.Resources.button_syushi_3;
            this.syushiButtonImageList.Images.AddRange(this.syushiButtonImages);
            this.syushiButton.ImageIndex = 0;
            this.recastButton.ImageIndex = 0;
            this.oddsButton.ImageIndex = 0;
            this.delButton.ImageIndex = 0;
            this.allDelButton.ImageIndex = 0;
        }

        /// <summary>
        /// Switches the control to a new race. It saves the old rows, loads odds state, cancel
        /// flags and marks, rebuilds the bet type list, reloads saved rows and then turns each
        /// Kaime entry into grid rows.
        /// </summary>
        public void SetData(PurchaseDataClass data)
        {
            // While the send window is open, new race data is ignored, so the rows the pending
            // send refers to stay in bs.
            if (this._sendIPATWindow != null)
            {
                return;
            }
            // Layout of the parent is held back during the rebuild and resumed at the end.
            base.Parent.SuspendLayout();
            if (this.alertSyushi.DispPage != (int)this._parentWindow.totalControl.License.PurchaseSyushiAlert)
            {
                this.alertSyushi = new AlertWindow((int)this._parentWindow.totalControl.License.PurchaseSyushiAlert);
            }
            // Must run before _raceID changes, so the current rows are written to the previous
            // race's file.
            this.SaveKaime();
            this._purchaseData = data;
            this._raceID = data.RaceId;
            this._kaisaiDate = data.KaisaiDate;
            // Odds count as released when the odds header has a record type. Only then are the
            // time string and the loaded cancel flags used; otherwise _cancel keeps its last
            // array.
            if (!string.IsNullOrEmpty(this._purchaseData.OddData.Header.RecordSyubetsu))
            {
                this.isOddsRelease = true;
                this._happyoTime = string.Format("{0}:{1}", this._purchaseData.OddData.OfficialDateTime.Ji, this._purchaseData.OddData.OfficialDateTime.Fun);
                this._cancel = data.Torikeshi;
            }
            else
            {
                this.isOddsRelease = false;
                this._happyoTime = "";
            }
            // Each race starts in "this bet only" mode. ShowAllocateArea then shows or hides the
            // radios for the new odds state.
            this.allocateOnly.Checked = true;
            this.ShowAllocateArea();
            this._tosu = data.Tosu;
            this._maxHorse = this._tosu;
            this._markValue = data.UserMark;
            // Builds the bool mark flags the picker uses: a non-zero mark value means marked.
            // _mark has 18 slots, so the loop depends on UserMark having no more than 18 entries.
            for (int i = 0; i < this._markValue.Length; i++)
            {
                if (this._markValue[i] != 0)
                {
                    this._mark[i] = true;
                }
                else
                {
                    this._mark[i] = false;
                }
            }
            // Race state "50" disables both send buttons; underPanel_Paint checks the same code to
            // show the confirmed-odds text.
            if (this._purchaseData.RaceNameData.StRace.strRaceState.Equals("50"))
            {
                this.sendIPATButton.Enabled = false;
                this.sendAllIPATButton.Enabled = false;
            }
            else
            {
                this.sendIPATButton.Enabled = true;
                this.sendAllIPATButton.Enabled = true;
            }
            // The type list is rebuilt with the placeholder always first.
            this.sikibetuList.Clear();
            this.kumiCount.Text = "0";
            this.sikibetuList.Add(new Com.Solvaza.Purchase.Sikibetu.Sikibetu());
            // With odds released, a type is offered only when its odds flag is "1".
            if (this.isOddsRelease)
            {
                if (data.OddData.Tansyo == "1")
                {
                    this.sikibetuList.Add(new Tansyo());
                }
                if (data.OddData.Fukusyo == "1")
                {
                    this.sikibetuList.Add(new Fukusyo());
                }
                if (data.OddData.Wakuren == "1")
                {
                    this.sikibetuList.Add(new Wakuren());
                }
                if (data.OddData.Umaren == "1")
                {
                    this.sikibetuList.Add(new Umaren());
                }
                if (data.OddData.Wide == "1")
                {
                    this.sikibetuList.Add(new Wide());
                }
                if (data.OddData.Umatan == "1")
                {
                    this.sikibetuList.Add(new Umatan());
                }
                if (data.OddData.Sanrenfuku == "1")
                {
                    this.sikibetuList.Add(new Sanren());
                }
                if (data.OddData.Sanrentan == "1")
                {
                    this.sikibetuList.Add(new Santan());
                }
            }
            else
            {
                // Without odds, the field size decides. For example, with 4 runners: win (2 or
                // more), quinella and exacta (3 or more), and wide, trio and trifecta (4 or more)
                // are offered, while place (5 or more) and bracket (9 or more) are not.
                if (this._tosu >= 2)
                {
                    this.sikibetuList.Add(new Tansyo());
                }
                if (this._tosu >= 5)
                {
                    this.sikibetuList.Add(new Fukusyo());
                }
                if (this._tosu >= 9)
                {
                    this.sikibetuList.Add(new Wakuren());
                }
                if (this._tosu >= 3)
                {
                    this.sikibetuList.Add(new Umaren());
                }
                if (this._tosu >= 4)
                {
                    this.sikibetuList.Add(new Wide());
                }
                if (this._tosu >= 3)
                {
                    this.sikibetuList.Add(new Umatan());
                }
                if (this._tosu >= 4)
                {
                    this.sikibetuList.Add(new Sanren());
                    this.sikibetuList.Add(new Santan());
                }
            }
            // Setting SelectedIndex on the new items raises the type handler, which refills
            // methodComboBox and repaints the mark strip.
            this.sikibetuComboBox.Items.Clear();
            this.sikibetuComboBox.Items.AddRange(this.sikibetuList.ToArray());
            this.sikibetuComboBox.SelectedIndex = 0;
            // Resets the picker to the neutral pattern using the new field size, cancel flags and
            // marks.
            this.umakumiControl.SetPattern(ClassConst.SikibetuType.none, ClassConst.HousikiType.none, ClassConst.NagasiType.none, false, this._tosu, this._cancel, this._mark);
            this.underPanel.Invalidate();
            // Repaints the mark/popularity strip for the new marks and odds.
            base.Invalidate(this.NINKI_AREA);
            // Clears bs and the selection, then adds the rows saved for the new race before the
            // Kaime entries below are added.
            this.LoadKaime();
            // Each Kaime entry keeps its picks per position in Umakumi. The loop builds kumiList,
            // the list of combination keys in the same form as the odds Kumiban values, then lets
            // the matching method build the rows.
            if (this._purchaseData.Kaime != null)
            {
                for (int i = 0; i < this._purchaseData.Kaime.Count; i++)
                {
                    IBetMethod betMethod = null;
                    List<string> kumiList = new List<string>();
                    bool flag = false;
                    if (this._purchaseData.Kaime[i].Sikibetu == ClassConst.SikibetuType.win)
                    {
                        betMethod = new Com.Solvaza.Purchase.Method.Normal.MethodTansyo();
                        // Win and place keep every pick in position 0, so that list is used as the
                        // key list directly.
                        kumiList = this._purchaseData.Kaime[i].Umakumi[0];
                    }
                    else if (this._purchaseData.Kaime[i].Sikibetu == ClassConst.SikibetuType.show)
                    {
                        betMethod = new Com.Solvaza.Purchase.Method.Normal.MethodFukusyo();
                        kumiList = this._purchaseData.Kaime[i].Umakumi[0];
                    }
                    else if (this._purchaseData.Kaime[i].Sikibetu == ClassConst.SikibetuType.bracket)
                    {
                        if (this._purchaseData.Kaime[i].Housiki == ClassConst.HousikiType.normal)
                        {
                            betMethod = new Com.Solvaza.Purchase.Method.Normal.MethodWakuren();
                            // A single bracket bet is the two picks joined as strings, position 0
                            // then position 1.
                            kumiList.Add(this._purchaseData.Kaime[i].Umakumi[0][0] + this._purchaseData.Kaime[i].Umakumi[1][0]);
                        }
                        else if (this._purchaseData.Kaime[i].Housiki == ClassConst.HousikiType.nagasi)
                        {
                            betMethod = new MethodWakurenNagasi();
                            // Bracket nagasi pairs the axis (position 0, item 0) with each
                            // partner, lower number first, and skips repeats. For example, axis 5
                            // with partners 3 and 7 gives 3+5 and 5+7.
                            for (int j = 0; j < this._purchaseData.Kaime[i].Umakumi[1].Count; j++)
                            {
                                string value = null;
                                if (int.Parse(this._purchaseData.Kaime[i].Umakumi[0][0]) > int.Parse(this._purchaseData.Kaime[i].Umakumi[1][j]))
                                {
                                    value = this._purchaseData.Kaime[i].Umakumi[1][j] + this._purchaseData.Kaime[i].Umakumi[0][0];
                                }
                                else
                                {
                                    value = this._purchaseData.Kaime[i].Umakumi[0][0] + this._purchaseData.Kaime[i].Umakumi[1][j];
                                }
                                if (!kumiList.Contains(value))
                                {
                                    kumiList.Add(value);
                                }
                            }
                        }
                        else if (this._purchaseData.Kaime[i].Housiki == ClassConst.HousikiType.box)
                        {
                            betMethod = new MethodWakurenBox();
                            // Box: every pair i<j of the position-0 picks, joined in list order. n
                            // picks give n(n-1)/2 keys.
                            for (int k = 0; k < this._purchaseData.Kaime[i].Umakumi[0].Count; k++)
                            {
                                for (int l = k + 1; l < this._purchaseData.Kaime[i].Umakumi[0].Count; l++)
                                {
                                    kumiList.Add(this._purchaseData.Kaime[i].Umakumi[0][k] + this._purchaseData.Kaime[i].Umakumi[0][l]);
                                }
                            }
                        }
                        else if (this._purchaseData.Kaime[i].Housiki == ClassConst.HousikiType.form)
                        {
                            betMethod = new MethodWakurenFormation();
                            // Formation: every position-0 pick with every position-1 pick, lower
                            // number first, and duplicate keys skipped; a pair picked on both
                            // sides (such as 2 and 3, then 3 and 2) yields one key.
                            for (int m = 0; m < this._purchaseData.Kaime[i].Umakumi[0].Count; m++)
                            {
                                for (int n = 0; n < this._purchaseData.Kaime[i].Umakumi[1].Count; n++)
                                {
                                    string value = null;
                                    if (int.Parse(this._purchaseData.Kaime[i].Umakumi[0][m]) > int.Parse(this._purchaseData.Kaime[i].Umakumi[1][n]))
                                    {
                                        value = this._purchaseData.Kaime[i].Umakumi[1][n] + this._purchaseData.Kaime[i].Umakumi[0][m];
                                    }
                                    else
                                    {
                                        value = this._purchaseData.Kaime[i].Umakumi[0][m] + this._purchaseData.Kaime[i].Umakumi[1][n];
                                    }
                                    if (!kumiList.Contains(value))
                                    {
                                        kumiList.Add(value);
                                    }
                                }
                            }
                        }
                    }
                    else if (this._purchaseData.Kaime[i].Sikibetu == ClassConst.SikibetuType.quinella)
                    {
                        // Quinella uses the same four key rules as bracket: pair, axis pairs, box
                        // pairs and formation pairs, each with the lower number first.
                        if (this._purchaseData.Kaime[i].Housiki == ClassConst.HousikiType.normal)
                        {
                            betMethod = new Com.Solvaza.Purchase.Method.Normal.MethodUmaren();
                            kumiList.Add(this._purchaseData.Kaime[i].Umakumi[0][0] + this._purchaseData.Kaime[i].Umakumi[1][0]);
                        }
                        else if (this._purchaseData.Kaime[i].Housiki == ClassConst.HousikiType.nagasi)
                        {
                            betMethod = new MethodUmarenNagasi();
                            for (int j = 0; j < this._purchaseData.Kaime[i].Umakumi[1].Count; j++)
                            {
                                string value = null;
                                if (int.Parse(this._purchaseData.Kaime[i].Umakumi[0][0]) > int.Parse(this._purchaseData.Kaime[i].Umakumi[1][j]))
                                {
                                    value = this._purchaseData.Kaime[i].Umakumi[1][j] + this._purchaseData.Kaime[i].Umakumi[0][0];
                                }
                                else
                                {
                                    value = this._purchaseData.Kaime[i].Umakumi[0][0] + this._purchaseData.Kaime[i].Umakumi[1][j];
                                }
                                if (!kumiList.Contains(value))
                                {
                                    kumiList.Add(value);
                                }
                            }
                        }
                        else if (this._purchaseData.Kaime[i].Housiki == ClassConst.HousikiType.box)
                        {
                            betMethod = new MethodUmarenBox();
                            for (int k = 0; k < this._purchaseData.Kaime[i].Umakumi[0].Count; k++)
                            {
                                for (int l = k + 1; l < this._purchaseData.Kaime[i].Umakumi[0].Count; l++)
                                {
                                    kumiList.Add(this._purchaseData.Kaime[i].Umakumi[0][k] + this._purchaseData.Kaime[i].Umakumi[0][l]);
                                }
                            }
                        }
                        else if (this._purchaseData.Kaime[i].Housiki == ClassConst.HousikiType.form)
                        {
                            betMethod = new MethodUmarenFormation();
                            for (int m = 0; m < this._purchaseData.Kaime[i].Umakumi[0].Count; m++)
                            {
                                for (int n = 0; n < this._purchaseData.Kaime[i].Umakumi[1].Count; n++)
                                {
                                    string value = null;
                                    if (int.Parse(this._purchaseData.Kaime[i].Umakumi[0][m]) > int.Parse(this._purchaseData.Kaime[i].Umakumi[1][n]))
                                    {
                                        value = this._purchaseData.Kaime[i].Umakumi[1][n] + this._purchaseData.Kaime[i].Umakumi[0][m];
                                    }
                                    else
                                    {
                                        value = this._purchaseData.Kaime[i].Umakumi[0][m] + this._purchaseData.Kaime[i].Umakumi[1][n];
                                    }
                                    if (!kumiList.Contains(value))
                                    {
                                        kumiList.Add(value);
                                    }
                                }
                            }
                        }
                    }
                    else if (this._purchaseData.Kaime[i].Sikibetu == ClassConst.SikibetuType.quiPlace)
                    {
                        // Wide uses the same key rules as quinella; only the method classes
                        // differ.
                        if (this._purchaseData.Kaime[i].Housiki == ClassConst.HousikiType.normal)
                        {
                            betMethod = new Com.Solvaza.Purchase.Method.Normal.MethodWide();
                            kumiList.Add(this._purchaseData.Kaime[i].Umakumi[0][0] + this._purchaseData.Kaime[i].Umakumi[1][0]);
                        }
                        else if (this._purchaseData.Kaime[i].Housiki == ClassConst.HousikiType.nagasi)
                        {
                            betMethod = new MethodWideNagasi();
                            for (int j = 0; j < this._purchaseData.Kaime[i].Umakumi[1].Count; j++)
                            {
                                string value = null;
                                if (int.Parse(this._purchaseData.Kaime[i].Umakumi[0][0]) > int.Parse(this._purchaseData.Kaime[i].Umakumi[1][j]))
                                {
                                    value = this._purchaseData.Kaime[i].Umakumi[1][j] + this._purchaseData.Kaime[i].Umakumi[0][0];
                                }
                                else
                                {
                                    value = this._purchaseData.Kaime[i].Umakumi[0][0] + this._purchaseData.Kaime[i].Umakumi[1][j];
                                }
                                if (!kumiList.Contains(value))
                                {
                                    kumiList.Add(value);
                                }
                            }
                        }
                        else if (this._purchaseData.Kaime[i].Housiki == ClassConst.HousikiType.box)
                        {
                            betMethod = new MethodWideBox();
                            for (int k = 0; k < this._purchaseData.Kaime[i].Umakumi[0].Count; k++)
                            {
                                for (int l = k + 1; l < this._purchaseData.Kaime[i].Umakumi[0].Count; l++)
                                {
                                    kumiList.Add(this._purchaseData.Kaime[i].Umakumi[0][k] + this._purchaseData.Kaime[i].Umakumi[0][l]);
                                }
                            }
                        }
                        else if (this._purchaseData.Kaime[i].Housiki == ClassConst.HousikiType.form)
                        {
                            betMethod = new MethodWideFormation();
                            for (int m = 0; m < this._purchaseData.Kaime[i].Umakumi[0].Count; m++)
                            {
                                for (int n = 0; n < this._purchaseData.Kaime[i].Umakumi[1].Count; n++)
                                {
                                    string value = null;
                                    if (int.Parse(this._purchaseData.Kaime[i].Umakumi[0][m]) > int.Parse(this._purchaseData.Kaime[i].Umakumi[1][n]))
                                    {
                                        value = this._purchaseData.Kaime[i].Umakumi[1][n] + this._purchaseData.Kaime[i].Umakumi[0][m];
                                    }
                                    else
                                    {
                                        value = this._purchaseData.Kaime[i].Umakumi[0][m] + this._purchaseData.Kaime[i].Umakumi[1][n];
                                    }
                                    if (!kumiList.Contains(value))
                                    {
                                        kumiList.Add(value);
                                    }
                                }
                            }
                        }
                    }
                    else if (this._purchaseData.Kaime[i].Sikibetu == ClassConst.SikibetuType.exacta)
                    {
                        // Exacta keys are ordered, so the picks are joined in finishing order with
                        // no sorting by number.
                        if (this._purchaseData.Kaime[i].Housiki == ClassConst.HousikiType.normal)
                        {
                            betMethod = new Com.Solvaza.Purchase.Method.Normal.MethodUmatan();
                            kumiList.Add(this._purchaseData.Kaime[i].Umakumi[0][0] + this._purchaseData.Kaime[i].Umakumi[1][0]);
                        }
                        else if (this._purchaseData.Kaime[i].Housiki == ClassConst.HousikiType.nagasi)
                        {
                            // Nagasi first puts the axis first (axis+partner); second puts the
                            // axis second (partner+axis).
                            if (this._purchaseData.Kaime[i].Nagasi == ClassConst.NagasiType.first)
                            {
                                betMethod = new MethodUmatanNagasi1();
                                for (int j = 0; j < this._purchaseData.Kaime[i].Umakumi[1].Count; j++)
                                {
                                    kumiList.Add(this._purchaseData.Kaime[i].Umakumi[0][0] + this._purchaseData.Kaime[i].Umakumi[1][j]);
                                }
                            }
                            else if (this._purchaseData.Kaime[i].Nagasi == ClassConst.NagasiType.second)
                            {
                                betMethod = new MethodUmatanNagasi2();
                                for (int j = 0; j < this._purchaseData.Kaime[i].Umakumi[1].Count; j++)
                                {
                                    kumiList.Add(this._purchaseData.Kaime[i].Umakumi[1][j] + this._purchaseData.Kaime[i].Umakumi[0][0]);
                                }
                            }
                            else if (this._purchaseData.Kaime[i].Nagasi == ClassConst.NagasiType.multi1)
                            {
                                // Multi adds both orders for each partner, so 3 partners give 6
                                // keys. The flag is passed to GetBetData as the multi setting.
                                betMethod = new MethodUmatanNagasi1();
                                flag = true;
                                for (int j = 0; j < this._purchaseData.Kaime[i].Umakumi[1].Count; j++)
                                {
                                    kumiList.Add(this._purchaseData.Kaime[i].Umakumi[0][0] + this._purchaseData.Kaime[i].Umakumi[1][j]);
                                    kumiList.Add(this._purchaseData.Kaime[i].Umakumi[1][j] + this._purchaseData.Kaime[i].Umakumi[0][0]);
                                }
                            }
                        }
                        else if (this._purchaseData.Kaime[i].Housiki == ClassConst.HousikiType.box)
                        {
                            betMethod = new MethodUmatanBox();
                            // Exacta box adds both orders of every pair: 3 picks give 6 keys.
                            for (int k = 0; k < this._purchaseData.Kaime[i].Umakumi[0].Count; k++)
                            {
                                for (int l = k + 1; l < this._purchaseData.Kaime[i].Umakumi[0].Count; l++)
                                {
                                    kumiList.Add(this._purchaseData.Kaime[i].Umakumi[0][k] + this._purchaseData.Kaime[i].Umakumi[0][l]);
                                    kumiList.Add(this._purchaseData.Kaime[i].Umakumi[0][l] + this._purchaseData.Kaime[i].Umakumi[0][k]);
                                }
                            }
                        }
                        else if (this._purchaseData.Kaime[i].Housiki == ClassConst.HousikiType.form)
                        {
                            betMethod = new MethodUmatanFormation();
                            // Ordered formation pairs, skipping pairs where the same number is in
                            // both positions and skipping repeated keys.
                            for (int m = 0; m < this._purchaseData.Kaime[i].Umakumi[0].Count; m++)
                            {
                                for (int n = 0; n < this._purchaseData.Kaime[i].Umakumi[1].Count; n++)
                                {
                                    string value = null;
                                    if (!this._purchaseData.Kaime[i].Umakumi[0][m].Equals(this._purchaseData.Kaime[i].Umakumi[1][n]))
                                    {
                                        value = this._purchaseData.Kaime[i].Umakumi[0][m] + this._purchaseData.Kaime[i].Umakumi[1][n];
                                        if (!kumiList.Contains(value))
                                        {
                                            kumiList.Add(value);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (this._purchaseData.Kaime[i].Sikibetu == ClassConst.SikibetuType.trio)
                    {
                        // Trio keys list the three numbers lowest first. The single-bet case joins
                        // positions 0, 1 and 2 as given.
                        if (this._purchaseData.Kaime[i].Housiki == ClassConst.HousikiType.normal)
                        {
                            betMethod = new Com.Solvaza.Purchase.Method.Normal.MethodSanren();
                            kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[0][0], this._purchaseData.Kaime[i].Umakumi[1][0], this._purchaseData.Kaime[i].Umakumi[2][0]));
                        }
                        else if (this._purchaseData.Kaime[i].Housiki == ClassConst.HousikiType.nagasi)
                        {
                            // One axis: for each partner pair j<k, the axis is placed where it
                            // falls in number order. For example, axis 5 with partners 3 and 8
                            // gives 3, 5, 8. This relies on the partner list being in ascending
                            // order.
                            if (this._purchaseData.Kaime[i].Nagasi == ClassConst.NagasiType.axisOne)
                            {
                                betMethod = new MethodSanrenNagasi1();
                                int jiku = int.Parse(this._purchaseData.Kaime[i].Umakumi[0][0]);
                                for (int j = 0; j < this._purchaseData.Kaime[i].Umakumi[1].Count; j++)
                                {
                                    int first = int.Parse(this._purchaseData.Kaime[i].Umakumi[1][j]);
                                    for (int k = j + 1; k < this._purchaseData.Kaime[i].Umakumi[1].Count; k++)
                                    {
                                        int second = int.Parse(this._purchaseData.Kaime[i].Umakumi[1][k]);
                                        string value = null;
                                        if (jiku < first)
                                        {
                                            value = this._purchaseData.Kaime[i].Umakumi[0][0] + this._purchaseData.Kaime[i].Umakumi[1][j] + this._purchaseData.Kaime[i].Umakumi[1][k];
                                        }
                                        else if (first < jiku && jiku < second)
                                        {
                                            value = this._purchaseData.Kaime[i].Umakumi[1][j] + this._purchaseData.Kaime[i].Umakumi[0][0] + this._purchaseData.Kaime[i].Umakumi[1][k];
                                        }
                                        else if (second < jiku)
                                        {
                                            value = this._purchaseData.Kaime[i].Umakumi[1][j] + this._purchaseData.Kaime[i].Umakumi[1][k] + this._purchaseData.Kaime[i].Umakumi[0][0];
                                        }
                                        if (!kumiList.Contains(value))
                                        {
                                            kumiList.Add(value);
                                        }
                                    }
                                }
                            }
                            else if (this._purchaseData.Kaime[i].Nagasi == ClassConst.NagasiType.axisTwo)
                            {
                                // Two axes: each partner is placed before, between or after the
                                // two axes by number. For example, axes 2 and 6 with partner 4
                                // give 2, 4, 6.
                                betMethod = new MethodSanrenNagasi2();
                                int jiku1 = int.Parse(this._purchaseData.Kaime[i].Umakumi[0][0]);
                                int jiku2 = int.Parse(this._purchaseData.Kaime[i].Umakumi[0][1]);
                                for (int j = 0; j < this._purchaseData.Kaime[i].Umakumi[1].Count; j++)
                                {
                                    string value = null;
                                    int aite = int.Parse(this._purchaseData.Kaime[i].Umakumi[1][j]);
                                    if (aite < jiku1)
                                    {
                                        value = this._purchaseData.Kaime[i].Umakumi[1][j] + this._purchaseData.Kaime[i].Umakumi[0][0] + this._purchaseData.Kaime[i].Umakumi[0][1];
                                    }
                                    else if (jiku1 < aite && aite < jiku2)
                                    {
                                        value = this._purchaseData.Kaime[i].Umakumi[0][0] + this._purchaseData.Kaime[i].Umakumi[1][j] + this._purchaseData.Kaime[i].Umakumi[0][1];
                                    }
                                    else if (jiku2 < aite)
                                    {
                                        value = this._purchaseData.Kaime[i].Umakumi[0][0] + this._purchaseData.Kaime[i].Umakumi[0][1] + this._purchaseData.Kaime[i].Umakumi[1][j];
                                    }
                                    if (!kumiList.Contains(value))
                                    {
                                        kumiList.Add(value);
                                    }
                                }
                            }
                        }
                        else if (this._purchaseData.Kaime[i].Housiki == ClassConst.HousikiType.box)
                        {
                            // Trio box: every triple k<l<m of the position-0 picks, joined in list
                            // order. n picks give n(n-1)(n-2)/6 keys.
                            betMethod = new MethodSanrenBox();
                            for (int k = 0; k < this._purchaseData.Kaime[i].Umakumi[0].Count; k++)
                            {
                                for (int l = k + 1; l < this._purchaseData.Kaime[i].Umakumi[0].Count; l++)
                                {
                                    for (int m = l + 1; m < this._purchaseData.Kaime[i].Umakumi[0].Count; m++)
                                    {
                                        kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[0][k], this._purchaseData.Kaime[i].Umakumi[0][l], this._purchaseData.Kaime[i].Umakumi[0][m]));
                                    }
                                }
                            }
                        }
                        else if (this._purchaseData.Kaime[i].Housiki == ClassConst.HousikiType.form)
                        {
                            // Trio formation: takes one pick from each position, skips triples
                            // that repeat a number, and writes the three numbers in ascending
                            // order using the six cases below. For example, 7, 2, 5 falls in the
                            // "second < third < first" case and gives 2, 5, 7. Repeated keys are
                            // dropped.
                            betMethod = new MethodSanrenFormation();
                            for (int n = 0; n < this._purchaseData.Kaime[i].Umakumi[0].Count; n++)
                            {
                                int first = int.Parse(this._purchaseData.Kaime[i].Umakumi[0][n]);
                                for (int j = 0; j < this._purchaseData.Kaime[i].Umakumi[1].Count; j++)
                                {
                                    int second = int.Parse(this._purchaseData.Kaime[i].Umakumi[1][j]);
                                    if (first != second)
                                    {
                                        for (int k = 0; k < this._purchaseData.Kaime[i].Umakumi[2].Count; k++)
                                        {
                                            string value = null;
                                            int third = int.Parse(this._purchaseData.Kaime[i].Umakumi[2][k]);
                                            if (first != third && second != third)
                                            {
                                                if (first < second && second < third)
                                                {
                                                    value = this._purchaseData.Kaime[i].Umakumi[0][n] + this._purchaseData.Kaime[i].Umakumi[1][j] + this._purchaseData.Kaime[i].Umakumi[2][k];
                                                }
                                                else if (first < third && third < second)
                                                {
                                                    value = this._purchaseData.Kaime[i].Umakumi[0][n] + this._purchaseData.Kaime[i].Umakumi[2][k] + this._purchaseData.Kaime[i].Umakumi[1][j];
                                                }
                                                else if (second < first && first < third)
                                                {
                                                    value = this._purchaseData.Kaime[i].Umakumi[1][j] + this._purchaseData.Kaime[i].Umakumi[0][n] + this._purchaseData.Kaime[i].Umakumi[2][k];
                                                }
                                                else if (second < third && third < first)
                                                {
                                                    value = this._purchaseData.Kaime[i].Umakumi[1][j] + this._purchaseData.Kaime[i].Umakumi[2][k] + this._purchaseData.Kaime[i].Umakumi[0][n];
                                                }
                                                else if (third < first && first < second)
                                                {
                                                    value = this._purchaseData.Kaime[i].Umakumi[2][k] + this._purchaseData.Kaime[i].Umakumi[0][n] + this._purchaseData.Kaime[i].Umakumi[1][j];
                                                }
                                                else if (third < second && second < first)
                                                {
                                                    value = this._purchaseData.Kaime[i].Umakumi[2][k] + this._purchaseData.Kaime[i].Umakumi[1][j] + this._purchaseData.Kaime[i].Umakumi[0][n];
                                                }
                                                if (!kumiList.Contains(value))
                                                {
                                                    kumiList.Add(value);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (this._purchaseData.Kaime[i].Sikibetu == ClassConst.SikibetuType.trifecta)
                    {
                        // Trifecta keys are in finishing order; the single bet joins positions 0,
                        // 1 and 2.
                        if (this._purchaseData.Kaime[i].Housiki == ClassConst.HousikiType.normal)
                        {
                            betMethod = new Com.Solvaza.Purchase.Method.Normal.MethodSantan();
                            kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[0][0], this._purchaseData.Kaime[i].Umakumi[1][0], this._purchaseData.Kaime[i].Umakumi[2][0]));
                        }
                        else if (this._purchaseData.Kaime[i].Housiki == ClassConst.HousikiType.nagasi)
                        {
                            // Axis-first nagasi: the axis is first and each partner pair fills
                            // second and third in both orders, so 3 partners give 6 keys. The
                            // second- and third-place variants below move the axis to the middle
                            // or to the end.
                            if (this._purchaseData.Kaime[i].Nagasi == ClassConst.NagasiType.first)
                            {
                                betMethod = new MethodSantanNagasi1();
                                for (int l = 0; l < this._purchaseData.Kaime[i].Umakumi[1].Count; l++)
                                {
                                    for (int m = l + 1; m < this._purchaseData.Kaime[i].Umakumi[1].Count; m++)
                                    {
                                        kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[0][0], this._purchaseData.Kaime[i].Umakumi[1][l], this._purchaseData.Kaime[i].Umakumi[1][m]));
                                        kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[0][0], this._purchaseData.Kaime[i].Umakumi[1][m], this._purchaseData.Kaime[i].Umakumi[1][l]));
                                    }
                                }
                            }
                            else if (this._purchaseData.Kaime[i].Nagasi == ClassConst.NagasiType.second)
                            {
                                betMethod = new MethodSantanNagasi2();
                                for (int l = 0; l < this._purchaseData.Kaime[i].Umakumi[1].Count; l++)
                                {
                                    for (int m = l + 1; m < this._purchaseData.Kaime[i].Umakumi[1].Count; m++)
                                    {
                                        kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[1][l], this._purchaseData.Kaime[i].Umakumi[0][0], this._purchaseData.Kaime[i].Umakumi[1][m]));
                                        kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[1][m], this._purchaseData.Kaime[i].Umakumi[0][0], this._purchaseData.Kaime[i].Umakumi[1][l]));
                                    }
                                }
                            }
                            else if (this._purchaseData.Kaime[i].Nagasi == ClassConst.NagasiType.third)
                            {
                                betMethod = new MethodSantanNagasi3();
                                for (int l = 0; l < this._purchaseData.Kaime[i].Umakumi[1].Count; l++)
                                {
                                    for (int m = l + 1; m < this._purchaseData.Kaime[i].Umakumi[1].Count; m++)
                                    {
                                        kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[1][l], this._purchaseData.Kaime[i].Umakumi[1][m], this._purchaseData.Kaime[i].Umakumi[0][0]));
                                        kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[1][m], this._purchaseData.Kaime[i].Umakumi[1][l], this._purchaseData.Kaime[i].Umakumi[0][0]));
                                    }
                                }
                            }
                            else if (this._purchaseData.Kaime[i].Nagasi == ClassConst.NagasiType.place1_2)
                            {
                                // Two fixed places: 1_2 fixes first and second and varies third;
                                // 1_3 and 2_3 vary the place that is not fixed.
                                betMethod = new MethodSantanNagasi12();
                                for (int l = 0; l < this._purchaseData.Kaime[i].Umakumi[2].Count; l++)
                                {
                                    kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[0][0], this._purchaseData.Kaime[i].Umakumi[1][0], this._purchaseData.Kaime[i].Umakumi[2][l]));
                                }
                            }
                            else if (this._purchaseData.Kaime[i].Nagasi == ClassConst.NagasiType.place1_3)
                            {
                                betMethod = new MethodSantanNagasi13();
                                for (int l = 0; l < this._purchaseData.Kaime[i].Umakumi[1].Count; l++)
                                {
                                    kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[0][0], this._purchaseData.Kaime[i].Umakumi[1][l], this._purchaseData.Kaime[i].Umakumi[2][0]));
                                }
                            }
                            else if (this._purchaseData.Kaime[i].Nagasi == ClassConst.NagasiType.place2_3)
                            {
                                betMethod = new MethodSantanNagasi23();
                                for (int l = 0; l < this._purchaseData.Kaime[i].Umakumi[0].Count; l++)
                                {
                                    kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[0][l], this._purchaseData.Kaime[i].Umakumi[1][0], this._purchaseData.Kaime[i].Umakumi[2][0]));
                                }
                            }
                            else if (this._purchaseData.Kaime[i].Nagasi == ClassConst.NagasiType.multi1)
                            {
                                // One-axis multi: every arrangement of the axis with each partner
                                // pair, 6 keys per pair.
                                betMethod = new MethodSantanNagasi1();
                                flag = true;
                                for (int l = 0; l < this._purchaseData.Kaime[i].Umakumi[1].Count; l++)
                                {
                                    for (int m = l + 1; m < this._purchaseData.Kaime[i].Umakumi[1].Count; m++)
                                    {
                                        kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[0][0], this._purchaseData.Kaime[i].Umakumi[1][l], this._purchaseData.Kaime[i].Umakumi[1][m]));
                                        kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[0][0], this._purchaseData.Kaime[i].Umakumi[1][m], this._purchaseData.Kaime[i].Umakumi[1][l]));
                                        kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[1][l], this._purchaseData.Kaime[i].Umakumi[0][0], this._purchaseData.Kaime[i].Umakumi[1][m]));
                                        kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[1][m], this._purchaseData.Kaime[i].Umakumi[0][0], this._purchaseData.Kaime[i].Umakumi[1][l]));
                                        kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[1][l], this._purchaseData.Kaime[i].Umakumi[1][m], this._purchaseData.Kaime[i].Umakumi[0][0]));
                                        kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[1][m], this._purchaseData.Kaime[i].Umakumi[1][l], this._purchaseData.Kaime[i].Umakumi[0][0]));
                                    }
                                }
                            }
                            else if (this._purchaseData.Kaime[i].Nagasi == ClassConst.NagasiType.multi2)
                            {
                                // Two-axis multi: the two fixed picks and each third pick in all 6
                                // arrangements.
                                betMethod = new MethodSantanNagasi12();
                                flag = true;
                                for (int l = 0; l < this._purchaseData.Kaime[i].Umakumi[2].Count; l++)
                                {
                                    kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[0][0], this._purchaseData.Kaime[i].Umakumi[1][0], this._purchaseData.Kaime[i].Umakumi[2][l]));
                                    kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[1][0], this._purchaseData.Kaime[i].Umakumi[0][0], this._purchaseData.Kaime[i].Umakumi[2][l]));
                                    kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[0][0], this._purchaseData.Kaime[i].Umakumi[2][l], this._purchaseData.Kaime[i].Umakumi[1][0]));
                                    kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[1][0], this._purchaseData.Kaime[i].Umakumi[2][l], this._purchaseData.Kaime[i].Umakumi[0][0]));
                                    kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[2][l], this._purchaseData.Kaime[i].Umakumi[0][0], this._purchaseData.Kaime[i].Umakumi[1][0]));
                                    kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[2][l], this._purchaseData.Kaime[i].Umakumi[1][0], this._purchaseData.Kaime[i].Umakumi[0][0]));
                                }
                            }
                        }
                        else if (this._purchaseData.Kaime[i].Housiki == ClassConst.HousikiType.box)
                        {
                            // Trifecta box: all 6 orders of each triple, so n picks give
                            // n(n-1)(n-2) keys. For example, 4 picks give 24.
                            betMethod = new MethodSantanBox();
                            for (int l = 0; l < this._purchaseData.Kaime[i].Umakumi[0].Count; l++)
                            {
                                for (int m = l + 1; m < this._purchaseData.Kaime[i].Umakumi[0].Count; m++)
                                {
                                    for (int n = m + 1; n < this._purchaseData.Kaime[i].Umakumi[0].Count; n++)
                                    {
                                        kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[0][l], this._purchaseData.Kaime[i].Umakumi[0][m], this._purchaseData.Kaime[i].Umakumi[0][n]));
                                        kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[0][l], this._purchaseData.Kaime[i].Umakumi[0][n], this._purchaseData.Kaime[i].Umakumi[0][m]));
                                        kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[0][m], this._purchaseData.Kaime[i].Umakumi[0][l], this._purchaseData.Kaime[i].Umakumi[0][n]));
                                        kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[0][m], this._purchaseData.Kaime[i].Umakumi[0][n], this._purchaseData.Kaime[i].Umakumi[0][l]));
                                        kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[0][n], this._purchaseData.Kaime[i].Umakumi[0][l], this._purchaseData.Kaime[i].Umakumi[0][m]));
                                        kumiList.Add(string.Concat(this._purchaseData.Kaime[i].Umakumi[0][n], this._purchaseData.Kaime[i].Umakumi[0][m], this._purchaseData.Kaime[i].Umakumi[0][l]));
                                    }
                                }
                            }
                        }
                        else if (this._purchaseData.Kaime[i].Housiki == ClassConst.HousikiType.form)
                        {
                            betMethod = new MethodSantanFormation();
                            // Trifecta formation: ordered triples with three different numbers,
                            // repeated keys dropped.
                            for (int n = 0; n < this._purchaseData.Kaime[i].Umakumi[0].Count; n++)
                            {
                                int first = int.Parse(this._purchaseData.Kaime[i].Umakumi[0][n]);
                                for (int j = 0; j < this._purchaseData.Kaime[i].Umakumi[1].Count; j++)
                                {
                                    int second = int.Parse(this._purchaseData.Kaime[i].Umakumi[1][j]);
                                    if (first != second)
                                    {
                                        for (int k = 0; k < this._purchaseData.Kaime[i].Umakumi[2].Count; k++)
                                        {
                                            string value = null;
                                            int third = int.Parse(this._purchaseData.Kaime[i].Umakumi[2][k]);
                                            if (first != third && second != third)
                                            {
                                                value = this._purchaseData.Kaime[i].Umakumi[0][n] + this._purchaseData.Kaime[i].Umakumi[1][j] + this._purchaseData.Kaime[i].Umakumi[2][k];
                                                if (!kumiList.Contains(value))
                                                {
                                                    kumiList.Add(value);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Sorted with the default string comparer before the rows are built.
                    kumiList.Sort();
                    // A type/method pair not handled above leaves betMethod null. The method then
                    // returns at once, and later Kaime entries are not added.
                    if (betMethod == null)
                    {
                        return;
                    }
                    // Numbering starts at _count, the amount starts at 0 and the multi flag is
                    // passed through. Odds are then filled in, the rows are appended, the list is
                    // renumbered and the totals are updated for each entry.
                    List<BetData> betData = betMethod.GetBetData(this._count, this._purchaseData.Kaime[i].Umakumi, 0, kumiList, kumiList.Count, flag);
                    betData.ForEach(new Action<BetData>(this.GetOdds));
                    betData.ForEach(new Action<BetData>(this.SetKaime));
                    this.ReNumbering();
                    this.SumTotal();
                }
            }
            base.Parent.ResumeLayout();
        }

        /// <summary>
        /// Draws the odds-state caption: "confirmed" for race state "50", the official time when
        /// odds are released, and "before release" otherwise.
        /// </summary>
        private void underPanel_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            if (this.isOddsRelease)
            {
                if (!string.IsNullOrEmpty(this._happyoTime))
                {
                    if (this._purchaseData.RaceNameData.StRace.strRaceState.Equals("50"))
                    {
                        graphics.DrawString("オッズ・人気確定", ClassConst.FontMSP9, Brushes.White, new PointF(12f, 5f));
                        return;
                    }
                    string s = string.Format("オッズ・人気は {0} 現在。", this._happyoTime);
                    graphics.DrawString(s, ClassConst.FontMSP9, Brushes.White, new PointF(12f, 5f));
                    return;
                }
            }
            else
            {
                graphics.DrawString("オッズ・人気発表前", ClassConst.FontMSP9, Brushes.White, new PointF(12f, 5f));
            }
        }

        /// <summary>
        /// Draws the static captions, the notice that allocation is unavailable before odds
        /// release, the right-edge divider stretched by any extra height, and the mark/popularity
        /// strip.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            graphics.DrawString("組数：", ClassConst.FontMSP9, ClassConst.BlackBrush, new Point(643, 189));
            if (!this.isMyPageAdd)
            {
                graphics.DrawString("資金配分", ClassConst.FontMSP9, ClassConst.BlackBrush, new Point(386, 151));
            }
            if (!this.isOddsRelease && !this.isMyPageAdd)
            {
                graphics.DrawString("オッズ発表前につき、資金配分はできません。", ClassConst.FontMSP9B, Brushes.Red, new Point(460, 151));
            }
            // The divider starts at y 418 and grows by however much the control is taller than its
            // initial height. For example, 100 px of extra height makes it run from 418 to 518.
            int num = base.Bounds.Height - this.initialPanelBounds.Height;
            graphics.DrawLine(new Pen(Color.FromArgb(187, 187, 187)), 758, 418, 758, 418 + num);
            graphics.DrawLine(new Pen(Color.FromArgb(131, 131, 136)), 759, 418, 759, 418 + num);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            // Marks and popularity are not shown for bracket bets: the strip is filled white with
            // a notice, and the license notice is hidden.
            if ((this.sikibetuComboBox.SelectedItem as Com.Solvaza.Purchase.Sikibetu.Sikibetu).SikibetuType == ClassConst.SikibetuType.bracket)
            {
                if (this.lblUserMarkLink != null)
                {
                    this.lblUserMarkLink.Visible = false;
                }
                graphics.FillRectangle(Brushes.White, this.NINKI_AREA);
                graphics.DrawString("枠連選択時は、馬印・人気は反映されません", ClassConst.FontMSP9, Brushes.Red, this.NINKI_AREA, stringFormat);
            }
            else
            {
                SolidBrush solidBrush = new SolidBrush(Color.FromArgb(187, 187, 187));
                graphics.FillRectangle(solidBrush, this.NINKI_AREA);
                Size size = new Size(29, 17);
                // 18 columns by 2 rows of 29x17 cells, 30 px apart across and 18 px down. Index i
                // + 18j is column i, row j; for example, horse 3 (i = 2) has its top cell at x
                // 244.
                Rectangle[] array = new Rectangle[36];
                for (int i = 0; i < 18; i++)
                {
                    for (int j = 0; j < 2; j++)
                    {
                        array[i + 18 * j] = new Rectangle(new Point(184 + 30 * i, 14 + 18 * j), size);
                    }
                }
                graphics.FillRectangles(Brushes.White, array);
                for (int k = 0; k < 18; k++)
                {
                    graphics.DrawString(CMN.GetUserShirushi(this._markValue[k]), ClassConst.FontMS9, ClassConst.BlackBrush, new Rectangle(new Point(185 + 30 * k, 15), size), stringFormat);
                    int value;
                    // Popularity is drawn only when odds are released and the win odds entry for
                    // that slot has a Ninki value that parses.
                    if (this.isOddsRelease && int.TryParse(this._purchaseData.OddData.TansyoOdds[k].Ninki, out value))
                    {
                        graphics.DrawString(value.ToString(), ClassConst.FontMSP9, ClassConst.BlackBrush, new Rectangle(new Point(184 + 30 * k, 32), size), stringFormat);
                    }
                }
                // Same condition as the one that creates lblUserMarkLink in the constructor, so
                // the label exists whenever this branch runs.
                if (!this._parentWindow.totalControl.License.IsUseUserYoso())
                {
                    graphics.FillRectangle(Brushes.White, this.NINKI_HALF_AREA);
                    this.lblUserMarkLink.Visible = true;
                }
            }
        }

        /// <summary>
        /// Passes the multi checkbox state to the picker, which recalculates its combination count.
        /// </summary>
        private void MultiCheckBoxCheckedChangedEventHandler(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (checkBox == null)
            {
                return;
            }
            this.umakumiControl.SetMulti(checkBox.Checked);
        }

        /// <summary>
        /// Adds up the combination counts of the selected rows that are neither sent nor
        /// user-added. If none qualify, it shows the "select rows" message; otherwise it opens the
        /// allocation form through ShowAllocateForm.
        /// </summary>
        private void RecastButtonClickedEventHandler(object sender, EventArgs e)
        {
            if (this.selectedIndexList.Count == 0)
            {
                this.commonMessage(PurchaseUserControl.DialogMessage.SELECTRC);
                return;
            }
            int num = 0;
            foreach (int index in this.selectedIndexList)
            {
                BetData betData = this.bs[index] as BetData;
                if (!betData.IsUserAdded && !betData.IsIPAT)
                {
                    num += betData.ColKumisu;
                }
            }
            if (num == 0)
            {
                this.commonMessage(PurchaseUserControl.DialogMessage.SELECTRC);
                return;
            }
            this.ShowAllocateForm(num, this.isOddsRelease);
        }

        /// <summary>
        /// Colours are chosen in order of priority: selected, then sent, then user-added, then
        /// every second row striped. The red or green row-number colour is set on the row's cell
        /// style, so it stays on that row.
        /// </summary>
        private void BetDataGridViewCellFormattingEventHandler(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;
            BetData betData = this.bs[e.RowIndex] as BetData;
            if (betData.IsSelected)
            {
                e.CellStyle.BackColor = Color.FromArgb(185, 219, 226);
                return;
            }
            if (betData.IsIPAT)
            {
                e.CellStyle.BackColor = Color.FromArgb(248, 198, 198);
                dataGridView.Rows[e.RowIndex].Cells[0].Style.ForeColor = Color.Red;
                return;
            }
            if (betData.IsUserAdded)
            {
                e.CellStyle.BackColor = Color.FromArgb(198, 248, 200);
                dataGridView.Rows[e.RowIndex].Cells[0].Style.ForeColor = Color.FromArgb(0, 102, 51);
                return;
            }
            if (e.RowIndex % 2 == 1)
            {
                e.CellStyle.BackColor = Color.FromArgb(237, 237, 237);
            }
        }

        /// <summary>
        /// A click on column 0 opens or closes a parent's child rows. A click anywhere else toggles
        /// that row's selection, and a parent and its shown children are never selected together.
        /// Either way, the detail pane, the warning flags and the totals are refreshed from the new
        /// selection.
        /// </summary>
        private void CustumCellMouseClickedEventHandler(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (!(sender is DataGridView))
            {
                return;
            }
            BetData betData = this.bs[e.RowIndex] as BetData;
            if (betData == null)
            {
                return;
            }
            int num;
            if (e.ColumnIndex == 0)
            {
                // Opening inserts each child directly under the parent, numbers it 1..n with
                // ColKensu "(n)", and adds a selected child's new row index to the selection.
                if (betData.Child.Count > 0)
                {
                    if (!betData.IsOpened)
                    {
                        int childIndex = 0;
                        foreach (BetData child in betData.Child)
                        {
                            childIndex++;
                            child.ChildNumber = childIndex;
                            child.ColKensu = string.Format("({0})", childIndex);
                            this.bs.Insert(e.RowIndex + childIndex, child);
                            if (child.IsSelected)
                            {
                                this.selectedIndexList.Add(e.RowIndex + childIndex);
                            }
                        }
                        betData.IsOpened = true;
                        // Every stored index past the parent's row is moved down by the child
                        // count, so the stored indices follow the rows pushed down by the insert.
                        for (int i = 0; i < this.selectedIndexList.Count; i++)
                        {
                            if (this.selectedIndexList[i] > e.RowIndex)
                            {
                                this.selectedIndexList[i] = this.selectedIndexList[i] + betData.Child.Count;
                            }
                        }
                    }
                    else
                    {
                        // Closing removes the row just under the parent once per child, clearing
                        // each child's selection. Stored indices past the removed block are then
                        // moved up by the child count.
                        for (int i = 0; i < betData.Child.Count; i++)
                        {
                            BetData childData = this.bs[e.RowIndex + 1] as BetData;
                            if (childData.IsSelected)
                            {
                                this.selectedIndexList.Remove(e.RowIndex + 1 + i);
                            }
                            childData.IsSelected = false;
                            this.bs.RemoveAt(e.RowIndex + 1);
                        }
                        betData.IsOpened = false;
                        for (int i = 0; i < this.selectedIndexList.Count; i++)
                        {
                            if (this.selectedIndexList[i] > e.RowIndex + betData.Child.Count)
                            {
                                this.selectedIndexList[i] = this.selectedIndexList[i] - betData.Child.Count;
                            }
                        }
                    }
                }
            }
            else
            {
                this.betDetail.Clear();
                if (betData.IsSelected)
                {
                    betData.IsSelected = false;
                    this.selectedIndexList.Remove(e.RowIndex);
                    this.bs.ResetItem(e.RowIndex);
                }
                else
                {
                    betData.IsSelected = true;
                    this.selectedIndexList.Add(e.RowIndex);
                    this.bs.ResetItem(e.RowIndex);
                    // Selecting a top-level parent that is open deselects its shown children.
                    if (betData.ChildNumber == 0)
                    {
                        if (betData.IsOpened)
                        {
                            for (int i = 0; i < betData.Child.Count; i++)
                            {
                                betData.Child[i].IsSelected = false;
                                if (this.selectedIndexList.Contains(e.RowIndex + 1 + i))
                                {
                                    this.selectedIndexList.Remove(e.RowIndex + 1 + i);
                                    this.bs.ResetItem(e.RowIndex + 1 + i);
                                }
                            }
                        }
                    }
                    else if (this.selectedIndexList.Contains(e.RowIndex - betData.ChildNumber))
                    {
                        this.selectedIndexList.Remove(e.RowIndex - betData.ChildNumber);
                        (this.bs[e.RowIndex - betData.ChildNumber] as BetData).IsSelected = false;
                        this.bs.ResetItem(e.RowIndex - betData.ChildNumber);
                    }
                }
            }
            // The detail pane shows the most recently selected row: its status (sent, added, or
            // its row number without "+" and "-"), the venue name from race key characters 4-5,
            // the weekday, the race number from characters 10-11 and the row's detail text,
            // followed by its amount text in bold.
            if (this.selectedIndexList.Count == 0)
            {
                num = -1;
                this.betDetail.Clear();
            }
            else
            {
                num = this.selectedIndexList[this.selectedIndexList.Count - 1];
                string status = null;
                BetData lastData = this.bs[num] as BetData;
                if (lastData != null)
                {
                    if (lastData.IsIPAT)
                    {
                        status = "送信済";
                    }
                    else if (lastData.IsUserAdded)
                    {
                        status = "追加済";
                    }
                    else
                    {
                        status = string.Format("{0}件目", lastData.ColKensu.Replace("+", "").Replace("-", ""));
                    }
                    this.betDetail.Text = string.Format("{0}/{1}({2}){3}R\n{4}", new object[]
                    {
                        status,
                        CMN.GetJyoName(this._raceID.Substring(4, 2)),
                        this._purchaseData.RaceNameData.StRace.strYoubi,
                        this._raceID.Substring(10, 2),
                        lastData.DetailString
                    });
                    this.betDetail.SelectionStart = this.betDetail.Text.Length;
                    this.betDetail.SelectionFont = ClassConst.FontMSP9B;
                    this.betDetail.AppendText(lastData.KingakuString);
                }
                else
                {
                    this.betDetail.Clear();
                }
            }
            // The warning flags are worked out again from the whole selection after every click.
            this.unsetWarningForDelete = false;
            this.unsetWarningForIPAT = false;
            this.selectedIndexList.ForEach(new Action<int>(this.CheckWarning));
            this.SumTotal();
        }

        /// <summary>
        /// After confirmation, removes every row that is neither sent nor user-added. Going from
        /// the end keeps the remaining indices valid while rows are removed. Numbering restarts at
        /// 1 because no unsent rows remain.
        /// </summary>
        private void AllDelButtonClickedEventHandler(object sender, EventArgs e)
        {
            if (this.commonMessage(PurchaseUserControl.DialogMessage.ALLCLEAR) == DialogResult.Cancel)
            {
                return;
            }
            for (int i = this.bs.Count - 1; i >= 0; i--)
            {
                BetData betData = this.bs[i] as BetData;
                if (!betData.IsIPAT && !betData.IsUserAdded)
                {
                    this.bs.RemoveAt(i);
                }
            }
            this._count = 1;
            this.SumTotal();
            this.unsetWarningForDelete = false;
            this.unsetWarningForIPAT = false;
            this.selectedIndexList.Clear();
            this.betDetail.Clear();
        }

        /// <summary>
        /// Deletes the selected unsent, non-added rows. It copies the selection first, because sent
        /// and added indices are removed from the list inside the loop.
        /// </summary>
        private void DelButtonClickedEventHandler(object sender, EventArgs e)
        {
            int[] array = new int[this.selectedIndexList.Count];
            this.selectedIndexList.CopyTo(array);
            for (int i = 0; i < array.Length; i++)
            {
                BetData betData = this.bs[array[i]] as BetData;
                if (betData.IsIPAT || betData.IsUserAdded)
                {
                    this.selectedIndexList.Remove(array[i]);
                }
            }
            // If only sent or added rows were selected, nothing is left to delete and the "select
            // rows to delete" message is shown.
            if (this.selectedIndexList.Count == 0)
            {
                this.commonMessage(PurchaseUserControl.DialogMessage.SELECTDL);
                return;
            }
            if (this.unsetWarningForDelete && this.commonMessage(PurchaseUserControl.DialogMessage.RESETCANCEL) == DialogResult.Cancel)
            {
                return;
            }
            // Descending order: removing the highest index first leaves the lower pending indices
            // unchanged. For example, [2, 5] removes row 5 and then row 2.
            this.selectedIndexList.Sort((int x, int y) => y - x);
            this.selectedIndexList.ForEach(new Action<int>(this.DeleteKaime));
            this.unsetWarningForDelete = false;
            this.unsetWarningForIPAT = false;
            this.selectedIndexList.Clear();
            // A second pass removes parents that DeleteKaime marked Deletable after their children
            // became standalone rows. They are collected from the bottom up, so they too are
            // removed highest index first.
            for (int i = this.bs.Count - 1; i >= 0; i--)
            {
                BetData betData = this.bs[i] as BetData;
                betData.IsSelected = false;
                if (betData.Deletable)
                {
                    this.selectedIndexList.Add(i);
                }
            }
            if (this.selectedIndexList.Count > 0)
            {
                this.selectedIndexList.ForEach(new Action<int>(this.DeleteKaime));
                this.selectedIndexList.Clear();
            }
            this.betDetail.Clear();
            this.ReNumbering();
            this.SumTotal();
        }

        /// <summary>
        /// A selected child sets both warnings, because deleting or sending it splits the set; an
        /// open parent sets only the delete warning.
        /// </summary>
        protected void CheckWarning(int rowIndex)
        {
            BetData betData = this.bs[rowIndex] as BetData;
            if (betData.ChildNumber > 0)
            {
                this.unsetWarningForDelete = true;
                this.unsetWarningForIPAT = true;
                return;
            }
            if (betData.IsOpened)
            {
                this.unsetWarningForDelete = true;
            }
        }

        /// <summary>
        /// Removes one unsent, non-added row. If it is a child, all its siblings become standalone
        /// rows (ChildNumber 0), and the parent loses its Child list and is marked for removal. If
        /// it is an open parent, its shown children become standalone rows.
        /// </summary>
        protected void DeleteKaime(int rowIndex)
        {
            BetData betData = this.bs[rowIndex] as BetData;
            if (betData.IsIPAT || betData.IsUserAdded)
            {
                return;
            }
            if (betData.ChildNumber != 0)
            {
                int parentIndex = rowIndex - betData.ChildNumber;
                BetData parentData = this.bs[parentIndex] as BetData;
                for (int i = 0; i < parentData.Child.Count; i++)
                {
                    betData = (this.bs[parentIndex + 1 + i] as BetData);
                    betData.ChildNumber = 0;
                }
                parentData.Child.Clear();
                parentData.Deletable = true;
            }
            else if (betData.IsOpened)
            {
                for (int i = 0; i < betData.Child.Count; i++)
                {
                    (this.bs[rowIndex + 1 + i] as BetData).ChildNumber = 0;
                }
            }
            this.bs.RemoveAt(rowIndex);
        }

        /// <summary>
        /// Clears the grid's built-in selection; selection is shown only through BetData.IsSelected
        /// and the CellFormatting colours.
        /// </summary>
        private void BetDataGridViewSelectionChangedEventHandler(object sender, EventArgs e)
        {
            this.BetDataGridView.ClearSelection();
        }

        /// <summary>
        /// Turns the picker's current picks into rows. The chosen method builds the rows in "this
        /// bet only" mode. In either allocation mode, the bet type's Normal method builds them
        /// instead, the amount must be non-zero and the amounts are then reallocated.
        /// </summary>
        private void SetKaimeClickedEventHandler(object sender, EventArgs e)
        {
            List<BetData> list = new List<BetData>();
            if (this._kumiCount <= 0)
            {
                return;
            }
            List<string>[] array = new List<string>[3];
            array = this.umakumiControl.GetButtonState();
            IBetMethod betMethod;
            if (this.allocateOnly.Checked)
            {
                betMethod = (this.methodComboBox.SelectedItem as IBetMethod);
            }
            else
            {
                if (this.inputNumber.GetKingaku() == 0)
                {
                    this.commonMessage(PurchaseUserControl.DialogMessage.NOMONEY2);
                    return;
                }
                betMethod = ((this.sikibetuComboBox.SelectedItem as Com.Solvaza.Purchase.Sikibetu.Sikibetu).Normal as IBetMethod);
            }
            // The picker's per-position picks, the entered amount, its combination list, the count
            // and the multi flag go to GetBetData. GetOdds then fills each new row's odds before
            // any allocation.
            list = betMethod.GetBetData(this._count, array, this.inputNumber.GetKingaku(), this.umakumiControl.GetCombNumber(), this._kumiCount, this.multiCheckBox.Checked);
            list.ForEach(new Action<BetData>(this.GetOdds));
            if (this.allocateByPayback.Checked || this.allocateByProfit.Checked)
            {
                foreach (BetData betData in list)
                {
                    // Allocation divides by the odds, so any row whose odds are "0.0" or empty
                    // stops the whole set with the message for the chosen mode.
                    if (betData.ColOdds.Equals("0.0") || string.IsNullOrEmpty(betData.ColOdds))
                    {
                        if (this.allocateByPayback.Checked)
                        {
                            this.commonMessage(PurchaseUserControl.DialogMessage.CANNOTALLOCATE);
                            return;
                        }
                        this.commonMessage(PurchaseUserControl.DialogMessage.CANNOTALLOCATE2);
                        return;
                    }
                }
            }
            if (this.allocateByPayback.Checked)
            {
                this.AllocateBySamePayback(list, this.inputNumber.GetKingaku());
            }
            else if (this.allocateByProfit.Checked)
            {
                this.AllocateByThisProfit(list, this.inputNumber.GetKingaku());
            }
            list.ForEach(new Action<BetData>(this.SetKaime));
            this.ReNumbering();
            this.SumTotal();
        }

        protected void SetKaime(BetData betData)
        {
            this.bs.Add(betData);
        }

        /// <summary>
        /// Gives each row an amount proportional to 1/odds so every row pays back about the same.
        /// total is the sum of 1/odds; each amount is kingaku/(total*odds), rounded down to 100
        /// with a floor of 100. For example, 1000 on odds 2.0 and 4.0: total 0.75, amounts
        /// 666.7→600 and 333.3→300, paying back 1200 each.
        /// </summary>
        protected void AllocateBySamePayback(List<BetData> list, int kingaku)
        {
            if (list.Count == 0)
            {
                return;
            }
            double total = 0d;
            double amount;
            double oddsValue;
            foreach (BetData betData in list)
            {
                double.TryParse(betData.ColOdds, out amount);
                if (amount != 0d)
                {
                    total += 1d / amount;
                }
            }
            foreach (BetData betData in list)
            {
                double.TryParse(betData.ColOdds, out oddsValue);
                // The division is done in double, because total is a double.
                amount = kingaku / (total * oddsValue);
                if (amount < 100d)
                {
                    amount = 100d;
                }
                else
                {
                    amount = Math.Truncate(amount / 100d) * 100d;
                }
                betData.SetKingaku((int)amount);
            }
        }

        /// <summary>
        /// Gives each row kingaku/(odds-1), so its win minus its own stake is about kingaku,
        /// rounded down to 100 with a floor of 100. For example, 1000 at odds 3.0 gives 500 (1500
        /// back, 1000 profit); at 5.5 it gives 222.2→200.
        /// </summary>
        protected void AllocateByThisProfit(List<BetData> list, int kingaku)
        {
            if (list.Count == 0)
            {
                return;
            }
            double amount;
            double oddsValue;
            foreach (BetData betData in list)
            {
                double.TryParse(betData.ColOdds, out oddsValue);
                amount = kingaku / (oddsValue - 1d);
                if (amount < 100d)
                {
                    amount = 100d;
                }
                else
                {
                    amount = Math.Truncate(amount / 100d) * 100d;
                }
                betData.SetKingaku((int)amount);
            }
        }

        /// <summary>
        /// Looks up each row's odds in the loaded odds tables and stores them in ColOdds. A parent
        /// gets no value of its own; its children are looked up instead.
        /// </summary>
        protected void GetOdds(BetData betData)
        {
            List<BetData> list = new List<BetData>();
            if (betData.Child.Count != 0)
            {
                list = betData.Child;
            }
            else
            {
                list.Add(betData);
            }
            int umaban;
            float oddsValue;
            foreach (BetData item in list)
            {
                oddsValue = 0f;
                // Before odds are released, the method returns without touching ColOdds.
                if (!this.isOddsRelease)
                {
                    return;
                }
                switch (item.SikibetuCode)
                {
                    // Win and place look up by horse number formatted to two digits against the
                    // row's Umakumi. Place and wide use SaiteiOdds from their tables, and the
                    // other types use Odds.
                    case PurchaseCode.Sikibetu.Tansyo:
                        for (int i = 0; i < this._purchaseData.OddData.TansyoOdds.Length; i++)
                        {
                            int.TryParse(this._purchaseData.OddData.TansyoOdds[i].Umaban, out umaban);
                            if (umaban.ToString("00").Equals(item.Umakumi))
                            {
                                float.TryParse(this._purchaseData.OddData.TansyoOdds[i].Odds, out oddsValue);
                                break;
                            }
                        }
                        break;
                    case PurchaseCode.Sikibetu.Fukusyo:
                        for (int i = 0; i < this._purchaseData.OddData.FukusyoOdds.Length; i++)
                        {
                            int.TryParse(this._purchaseData.OddData.FukusyoOdds[i].Umaban, out umaban);
                            if (umaban.ToString("00").Equals(item.Umakumi))
                            {
                                float.TryParse(this._purchaseData.OddData.FukusyoOdds[i].SaiteiOdds, out oddsValue);
                                break;
                            }
                        }
                        break;
                    case PurchaseCode.Sikibetu.Wakuren:
                        for (int i = 0; i < this._purchaseData.OddData.WakurenOdds.Length; i++)
                        {
                            if (this._purchaseData.OddData.WakurenOdds[i].Kumiban.Equals(item.Umakumi))
                            {
                                float.TryParse(this._purchaseData.OddData.WakurenOdds[i].Odds, out oddsValue);
                                break;
                            }
                        }
                        break;
                    case PurchaseCode.Sikibetu.Umaren:
                        for (int i = 0; i < this._purchaseData.OddData.UmarenOdds.Length; i++)
                        {
                            if (this._purchaseData.OddData.UmarenOdds[i].Kumiban.Equals(item.Umakumi))
                            {
                                float.TryParse(this._purchaseData.OddData.UmarenOdds[i].Odds, out oddsValue);
                                break;
                            }
                        }
                        break;
                    case PurchaseCode.Sikibetu.Wide:
                        for (int i = 0; i < this._purchaseData.OddData.WideOdds.Length; i++)
                        {
                            if (this._purchaseData.OddData.WideOdds[i].Kumiban.Equals(item.Umakumi))
                            {
                                float.TryParse(this._purchaseData.OddData.WideOdds[i].SaiteiOdds, out oddsValue);
                                break;
                            }
                        }
                        break;
                    case PurchaseCode.Sikibetu.Umatan:
                        for (int i = 0; i < this._purchaseData.OddData.UmatanOdds.Length; i++)
                        {
                            if (this._purchaseData.OddData.UmatanOdds[i].Kumiban.Equals(item.Umakumi))
                            {
                                float.TryParse(this._purchaseData.OddData.UmatanOdds[i].Odds, out oddsValue);
                                break;
                            }
                        }
                        break;
                    case PurchaseCode.Sikibetu.Sanren:
                        for (int i = 0; i < this._purchaseData.OddData.SanrenfukuOdds.Length; i++)
                        {
                            if (this._purchaseData.OddData.SanrenfukuOdds[i].Kumiban.Equals(item.Umakumi))
                            {
                                float.TryParse(this._purchaseData.OddData.SanrenfukuOdds[i].Odds, out oddsValue);
                                break;
                            }
                        }
                        break;
                    case PurchaseCode.Sikibetu.Santan:
                        for (int i = 0; i < this._purchaseData.OddData.SanrentanOdds.Length; i++)
                        {
                            if (this._purchaseData.OddData.SanrentanOdds[i].Kumiban.Equals(item.Umakumi))
                            {
                                float.TryParse(this._purchaseData.OddData.SanrentanOdds[i].Odds, out oddsValue);
                                break;
                            }
                        }
                        break;
                }
                // The raw value is divided by 10 and shown with one decimal: "35" becomes "3.5". A
                // key that is not found, or a value that does not parse, leaves 0 and shows "0.0",
                // which both allocation paths refuse.
                item.ColOdds = string.Format("{0:0.0}", oddsValue / 10f);
            }
        }

        /// <summary>
        /// The allocation radios are shown only with released odds in full mode. The area where
        /// OnPaint draws the "not before odds release" notice is repainted to match.
        /// </summary>
        protected void ShowAllocateArea()
        {
            if (!this.isOddsRelease || this.isMyPageAdd)
            {
                this.allocateOnly.Visible = false;
                this.allocateByPayback.Visible = false;
                this.allocateByProfit.Visible = false;
            }
            else
            {
                this.allocateOnly.Visible = true;
                this.allocateByPayback.Visible = true;
                this.allocateByProfit.Visible = true;
            }
            base.Invalidate(new Rectangle(460, 151, 200, 20));
        }

        /// <summary>
        /// Loads the odds again for the current race, updates the released state, time and cancel
        /// flags, then refreshes odds, totals and the odds-state caption for every row in bs.
        /// </summary>
        protected void OddsButtonClickedEventHandler(object sender, EventArgs e)
        {
            PurchaseDataClass oddsData = this.getOddsData();
            this._purchaseData.OddData = oddsData.OddData;
            if (!string.IsNullOrEmpty(this._purchaseData.OddData.Header.RecordSyubetsu))
            {
                this.isOddsRelease = true;
                this._happyoTime = string.Format("{0}:{1}", this._purchaseData.OddData.OfficialDateTime.Ji, this._purchaseData.OddData.OfficialDateTime.Fun);
                this._cancel = oddsData.Torikeshi;
            }
            else
            {
                this.isOddsRelease = false;
                this._happyoTime = "";
            }
            List<BetData> list = new List<BetData>();
            for (int i = 0; i < this.bs.Count; i++)
            {
                BetData item = this.bs[i] as BetData;
                list.Add(item);
            }
            list.ForEach(new Action<BetData>(this.GetOdds));
            this.SumTotal();
            this.underPanel.Invalidate();
            base.Invalidate(this.NINKI_AREA);
            this.ShowAllocateArea();
        }

        /// <summary>
        /// Loads the race's purchase data through PurchaseLoader; a non-zero result makes it return
        /// null.
        /// </summary>
        protected PurchaseDataClass getOddsData()
        {
            DataFetch.PurchaseLoader purchaseDapper = new DataFetch.PurchaseLoader(new PurchaseSearchCondition(this._raceID));
            RaceNameDataClass name = new RaceNameDataClass();
            PurchaseDataClass purchaseDataClass = new PurchaseDataClass();
            if (purchaseDapper.GetData(purchaseDataClass, name) != 0)
            {
                purchaseDataClass = null;
            }
            return purchaseDataClass;
        }

        /// <summary>
        /// Replaces bs with the rows saved for _raceID and resets the selection, warnings, totals,
        /// amount and bet type. Sent rows from ".b" come first, then the ".s" rows, then the unsent
        /// ".b" rows.
        /// </summary>
        public void LoadKaime()
        {
            bool flag = false;
            this.bs.Clear();
            this.betDetail.Clear();
            this.totalKingakuLabel.Text = "";
            this.totalKumisuLabel.Text = "";
            this.inputNumber.ClearKingaku();
            this.sikibetuComboBox.SelectedIndex = 0;
            this.selectedIndexList.Clear();
            this.sendIPATList.Clear();
            this.unsetWarningForDelete = false;
            this.unsetWarningForIPAT = false;
            if (string.IsNullOrEmpty(this._raceID))
            {
                return;
            }
            List<BetData> list = new List<BetData>();
            List<BetData> collection = new List<BetData>();
            List<BetData> unsentList = new List<BetData>();
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            // The ".b" file is read only in full mode. If it cannot be read, it is copied to a
            // backup and the error is logged, and the list stays empty.
            if (!this.isMyPageAdd)
            {
                string path = DataFetch.RaceDataGateway.MSavePath + "\\bet\\" + this._raceID + ".b";
                if (!File.Exists(path))
                {
                    flag = true;
                }
                else
                {
                    Stream stream = null;
                    try
                    {
                        stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                        list = (List<BetData>)binaryFormatter.Deserialize(stream);
                    }
                    catch (Exception ex)
                    {
                        string text = CMN.CreateBackupFile(path);
                        CMN.WriteEventLog(ClassConst.ERREVNT_IPAT_FILE, string.Format("{0:s}\r\n\r\nバックアップファイルを\r\n{1:s}\r\nに保存しました。\r\n\r\n{2:s}", ClassConst.ERRMSG_IPAT_FILE, text, ex.Message));
                    }
                    finally
                    {
                        if (stream != null)
                        {
                            stream.Close();
                        }
                    }
                }
            }
            string userPath = DataFetch.RaceDataGateway.MSavePath + "\\bet\\" + this._raceID + ".s";
            // With neither file present in full mode, the method ends here with an empty grid. In
            // add mode, a missing ".s" file goes on with empty lists.
            if (!File.Exists(userPath))
            {
                if (flag)
                {
                    return;
                }
            }
            else
            {
                Stream stream = null;
                try
                {
                    stream = new FileStream(userPath, FileMode.Open, FileAccess.Read, FileShare.Read);
                    collection = (List<BetData>)binaryFormatter.Deserialize(stream);
                }
                catch
                {
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Close();
                    }
                }
            }
            // Splits the ".b" rows into sent (kept in list) and unsent (unsentList), so the sent
            // rows end up at the top of the grid.
            unsentList = list.GetRange(0, list.Count);
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (!list[i].IsIPAT)
                {
                    list.RemoveAt(i);
                }
            }
            for (int i = unsentList.Count - 1; i >= 0; i--)
            {
                if (unsentList[i].IsIPAT)
                {
                    unsentList.RemoveAt(i);
                }
            }
            list.AddRange(collection);
            list.AddRange(unsentList);
            // The restored rows get current odds before they are added, then are renumbered and
            // totalled.
            list.ForEach(new Action<BetData>(this.GetOdds));
            list.ForEach(new Action<BetData>(this.SetKaime));
            this.ReNumbering();
            this.SumTotal();
        }

        /// <summary>
        /// Writes the current rows to disk. Full mode writes the non-added top-level rows to ".b"
        /// and returns; add mode writes the user-added top-level rows to ".s".
        /// </summary>
        public void SaveKaime()
        {
            if (string.IsNullOrEmpty(this._raceID))
            {
                return;
            }
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            List<BetData> list = new List<BetData>();
            string text = DataFetch.RaceDataGateway.MSavePath + "\\bet";
            if (!Directory.Exists(text))
            {
                Directory.CreateDirectory(text);
            }
            if (!this.isMyPageAdd)
            {
                string path = DataFetch.RaceDataGateway.MSavePath + "\\bet\\" + this._raceID + ".b";
                foreach (BetData item in this.bs)
                {
                    // Child rows shown in the grid are skipped, because each parent keeps them in
                    // its Child list. Selection and open flags are cleared, so rows reload closed
                    // and unselected.
                    if (!item.IsUserAdded)
                    {
                        item.IsSelected = false;
                        item.IsOpened = false;
                        if (item.ChildNumber == 0)
                        {
                            list.Add(item);
                        }
                    }
                }
                Stream stream = null;
                // If writing fails, one more attempt is made. A second failure is logged and not
                // raised.
                try
                {
                    stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None);
                    binaryFormatter.Serialize(stream, list);
                    return;
                }
                catch
                {
                    try
                    {
                        stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None);
                        binaryFormatter.Serialize(stream, list);
                        return;
                    }
                    catch (Exception ex)
                    {
                        CMN.WriteEventLog(ClassConst.ERREVNT_IPAT_FILE, string.Format("{0:s}\r\n\r\n{1:s}", ClassConst.ERRMSG_IPAT_FILE, ex.Message));
                    }
                    return;
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Close();
                    }
                }
            }
            string userPath = DataFetch.RaceDataGateway.MSavePath + "\\bet\\" + this._raceID + ".s";
            foreach (BetData item in this.bs)
            {
                if (item.IsUserAdded)
                {
                    item.IsSelected = false;
                    item.IsOpened = false;
                    if (item.ChildNumber == 0)
                    {
                        list.Add(item);
                    }
                }
            }
            // In add mode any write error is raised to the caller.
            using (Stream stream = new FileStream(userPath, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                binaryFormatter.Serialize(stream, list);
            }
        }

        /// <summary>
        /// Counts combinations and amounts over the top-level rows only, since children are part of
        /// their parent. Then, for every row, it sets Payback to odds times Kingaku and PL to that
        /// payback minus the total of all rows. For example, with a total of 3000, odds 4.5 and
        /// amount 1000 give payback 4500 and PL 1500.
        /// </summary>
        protected void SumTotal()
        {
            this._totalKumiCount = 0;
            this._totalKingaku = 0;
            for (int i = 0; i < this.bs.Count; i++)
            {
                BetData betData = this.bs[i] as BetData;
                if (betData.ChildNumber == 0)
                {
                    this._totalKumiCount += betData.ColKumisu;
                    this._totalKingaku += betData.Goukei;
                }
            }
            this.totalKumisuLabel.Text = this._totalKumiCount.ToString("#,##0");
            this.totalKingakuLabel.Text = this._totalKingaku.ToString("#,##0");
            for (int k = 0; k < this.bs.Count; k++)
            {
                BetData betData = this.bs[k] as BetData;
                decimal d;
                decimal.TryParse(betData.ColOdds, out d);
                d *= betData.Kingaku;
                betData.Payback = (long)d;
                betData.PL = betData.Payback - (long)this._totalKingaku;
                // A negative PL turns the pl cell red, except on a parent that has children, which
                // stays black.
                if (betData.ChildNumber != 0)
                {
                    if (betData.PL < 0L)
                    {
                        this.BetDataGridView.Rows[k].Cells[7].Style.ForeColor = Color.Red;
                    }
                    else
                    {
                        this.BetDataGridView.Rows[k].Cells[7].Style.ForeColor = Color.Black;
                    }
                }
                else if (betData.PL < 0L && betData.Child.Count == 0)
                {
                    this.BetDataGridView.Rows[k].Cells[7].Style.ForeColor = Color.Red;
                }
                else
                {
                    this.BetDataGridView.Rows[k].Cells[7].Style.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// Numbers the unsent, non-added top-level rows 1, 2, 3… in grid order and leaves _count at
        /// the next free number.
        /// </summary>
        protected void ReNumbering()
        {
            this._count = 1;
            for (int i = 0; i < this.bs.Count; i++)
            {
                BetData betData = this.bs[i] as BetData;
                if (!betData.IsIPAT && !betData.IsUserAdded && betData.ChildNumber == 0)
                {
                    betData.ColKensu = this._count.ToString();
                    this._count++;
                }
            }
        }

        /// <summary>
        /// Mouse-over image (index 1).
        /// </summary>
        private void ButtonMouseEnteredEventHandler(object sender, EventArgs e)
        {
            Label label = sender as Label;
            if (label == null)
            {
                return;
            }
            label.ImageIndex = 1;
        }

        /// <summary>
        /// Leaving the button restores the normal image (index 0).
        /// </summary>
        private void ButtonMouseLeftEventHandler(object sender, EventArgs e)
        {
            Label label = sender as Label;
            if (label == null)
            {
                return;
            }
            label.ImageIndex = 0;
        }

        private void ButtonMouseUpEventHandler(object sender, MouseEventArgs e)
        {
            Label label = sender as Label;
            if (label == null)
            {
                return;
            }
            label.ImageIndex = 0;
        }

        /// <summary>
        /// Pressed image (index 2); mouse-up sets it back to 0.
        /// </summary>
        private void ButtonMouseDownEventHandler(object sender, MouseEventArgs e)
        {
            Label label = sender as Label;
            if (label == null)
            {
                return;
            }
            label.ImageIndex = 2;
        }

        private void ButtonClickedEventHandler(object sender, EventArgs e)
        {
            Label label = sender as Label;
            if (label == null)
            {
                return;
            }
            label.ImageIndex = 2;
        }

        /// <summary>
        /// Re-patterns the picker for the chosen type and method. It clears multi and shows the
        /// checkbox only when the method allows multi, and resets the combination count.
        /// </summary>
        private void methodComboBoxSelectedIndexChangedEventHandler(object sender, EventArgs e)
        {
            PurchaseMethod purchaseMethod = (sender as ComboBox).SelectedItem as PurchaseMethod;
            Com.Solvaza.Purchase.Sikibetu.Sikibetu sikibetu = this.sikibetuComboBox.SelectedItem as Com.Solvaza.Purchase.Sikibetu.Sikibetu;
            this.umakumiControl.SetPattern(sikibetu.SikibetuType, purchaseMethod.HousikiType, purchaseMethod.NagasiType, false, this._maxHorse, this._cancel, this._mark);
            this.multiCheckBox.Checked = false;
            if (purchaseMethod.CanMulti)
            {
                this.multiCheckBox.Visible = true;
            }
            else
            {
                this.multiCheckBox.Visible = false;
            }
            this.kumiCount.Text = "0";
            this._kumiCount = 0;
        }

        /// <summary>
        /// Refills the methods for the chosen type. Selecting index 0 raises the method handler,
        /// which re-patterns the picker. The mark strip is then repainted, because OnPaint draws it
        /// differently for bracket bets.
        /// </summary>
        private void sikibetuComboBoxSelectedIndexChangedEventHandler(object sender, EventArgs e)
        {
            Com.Solvaza.Purchase.Sikibetu.Sikibetu sikibetu = (sender as ComboBox).SelectedItem as Com.Solvaza.Purchase.Sikibetu.Sikibetu;
            this.methodComboBox.Items.Clear();
            this.methodComboBox.Items.AddRange(sikibetu.GetMethod().ToArray());
            this.methodComboBox.SelectedIndex = 0;
            this.multiCheckBox.Checked = false;
            base.Invalidate(new Rectangle(184, 14, 539, 35));
        }

        /// <summary>
        /// Clears the picker, the amount and the combination count; rows already in the grid stay.
        /// </summary>
        private void AllClearButtonClickedEventHandler(object sender, EventArgs e)
        {
            this.umakumiControl.ClearPattern();
            this.inputNumber.ClearKingaku();
            this.kumiCount.Text = "0";
            this._kumiCount = 0;
        }

        private void syushiButtonClickedEventHandler(object sender, EventArgs e)
        {
            this.ShowMyPage();
        }

        /// <summary>
        /// Called by the picker on every change. 0 or less disables the set button's action.
        /// </summary>
        protected void SetKumiCount(int kumiCount)
        {
            this.kumiCount.Text = kumiCount.ToString("#,##0");
            this._kumiCount = kumiCount;
        }

        /// <summary>
        /// Applies a size delta: the control grows, the under panel moves down and both side panels
        /// stretch by the same height.
        /// </summary>
        public void SizeChange(Size size)
        {
            base.Size += size;
            Point location = this.underPanel.Location;
            location.Y += size.Height;
            this.underPanel.Location = location;
            Size panelSize = this.leftPanel.Size;
            panelSize.Height += size.Height;
            this.leftPanel.Size = panelSize;
            panelSize = this.rightPanel.Size;
            panelSize.Height += size.Height;
            this.rightPanel.Size = panelSize;
        }

        /// <summary>
        /// Restores the bounds captured in the constructor.
        /// </summary>
        public void InitialSizeChange()
        {
            base.Bounds = this.initialPanelBounds;
            this.underPanel.Bounds = this.initialUnderPanelBounds;
            this.leftPanel.Bounds = this.initialLeftPanelBounds;
            this.rightPanel.Bounds = this.initialRightPanelBounds;
        }

        /// <summary>
        /// Leaving out the base call means the base class's size-change handling, including raising
        /// SizeChanged, does not run for this control.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
        }

        /// <summary>
        /// Sets amounts on the selected unsent, non-added rows with the chosen allocation. It
        /// returns -1 when the amount is 0 or an odds value blocks allocation, and 0 once done.
        /// </summary>
        public int Recast(PurchaseWindow.AllocateType allocateType, int kingaku)
        {
            List<BetData> list = new List<BetData>();
            if (kingaku == 0)
            {
                this.commonMessage(PurchaseUserControl.DialogMessage.NOMONEY2);
                return -1;
            }
            // For payback or profit allocation, every selected parent's children and every other
            // selected row must have non-zero odds; the first failure shows the mode's message.
            foreach (int index in this.selectedIndexList)
            {
                BetData betData = this.bs[index] as BetData;
                if (!betData.IsIPAT && !betData.IsUserAdded && allocateType != PurchaseWindow.AllocateType.Only)
                {
                    if (betData.Child.Count > 0)
                    {
                        foreach (BetData child in betData.Child)
                        {
                            if (child.ColOdds.Equals("0.0") || string.IsNullOrEmpty(child.ColOdds))
                            {
                                if (allocateType == PurchaseWindow.AllocateType.ByPayback)
                                {
                                    this.commonMessage(PurchaseUserControl.DialogMessage.CANNOTALLOCATE);
                                }
                                else
                                {
                                    this.commonMessage(PurchaseUserControl.DialogMessage.CANNOTALLOCATE2);
                                }
                                return -1;
                            }
                        }
                    }
                    else if (betData.ColOdds.Equals("0.0") || string.IsNullOrEmpty(betData.ColOdds))
                    {
                        if (allocateType == PurchaseWindow.AllocateType.ByPayback)
                        {
                            this.commonMessage(PurchaseUserControl.DialogMessage.CANNOTALLOCATE);
                        }
                        else
                        {
                            this.commonMessage(PurchaseUserControl.DialogMessage.CANNOTALLOCATE2);
                        }
                        return -1;
                    }
                }
            }
            // Descending order, so children inserted below a higher parent do not shift the
            // indices of the parents still to be handled.
            this.selectedIndexList.Sort((int x, int y) => y - x);
            foreach (int index in this.selectedIndexList)
            {
                BetData betData = this.bs[index] as BetData;
                if (!betData.IsIPAT && !betData.IsUserAdded)
                {
                    // Outside "only" mode, a parent's children are inserted below it as standalone
                    // rows and allocated one by one, and the parent is marked for removal.
                    if (allocateType != PurchaseWindow.AllocateType.Only && betData.Child.Count > 0)
                    {
                        int num = 0;
                        foreach (BetData child in betData.Child)
                        {
                            num++;
                            child.ChildNumber = 0;
                            this.bs.Insert(index + num, child);
                            list.Add(child);
                        }
                        betData.Deletable = true;
                    }
                    else
                    {
                        list.Add(betData);
                    }
                }
            }
            foreach (BetData betData in this.bs)
            {
                betData.IsSelected = false;
            }
            // "Only" mode gives every item, and any children it has, the same amount.
            if (allocateType == PurchaseWindow.AllocateType.Only)
            {
                foreach (BetData item in list)
                {
                    if (item.Child.Count > 0)
                    {
                        foreach (BetData child in item.Child)
                        {
                            child.SetKingaku(kingaku);
                        }
                    }
                    item.SetKingaku(kingaku);
                }
            }
            else if (allocateType == PurchaseWindow.AllocateType.ByPayback)
            {
                this.AllocateBySamePayback(list, kingaku);
            }
            else
            {
                this.AllocateByThisProfit(list, kingaku);
            }
            // A selected child has its set split by DeleteReserve. The parents marked Deletable
            // are then collected from the bottom up and removed after the grid is refreshed.
            this.selectedIndexList.ForEach(new Action<int>(this.DeleteReserve));
            this.unsetWarningForDelete = false;
            this.unsetWarningForIPAT = false;
            this.selectedIndexList.Clear();
            for (int i = this.bs.Count - 1; i >= 0; i--)
            {
                BetData item = this.bs[i] as BetData;
                if (item.Deletable)
                {
                    this.selectedIndexList.Add(i);
                }
            }
            this.bs.ResetBindings(false);
            if (this.selectedIndexList.Count > 0)
            {
                this.selectedIndexList.ForEach(new Action<int>(this.DeleteKaime));
                this.selectedIndexList.Clear();
            }
            this.betDetail.Clear();
            this.ReNumbering();
            this.SumTotal();
            return 0;
        }

        /// <summary>
        /// Like the child branch of DeleteKaime but keeps the row: the siblings become standalone
        /// rows and the parent is marked Deletable.
        /// </summary>
        protected void DeleteReserve(int rowIndex)
        {
            BetData betData = this.bs[rowIndex] as BetData;
            if (betData.IsIPAT || betData.IsUserAdded)
            {
                return;
            }
            if (betData.ChildNumber == 0)
            {
                return;
            }
            int parentIndex = rowIndex - betData.ChildNumber;
            BetData parentData = this.bs[parentIndex] as BetData;
            for (int i = 0; i < parentData.Child.Count; i++)
            {
                betData = (this.bs[parentIndex + 1 + i] as BetData);
                betData.ChildNumber = 0;
            }
            parentData.Child.Clear();
            parentData.Deletable = true;
        }

        /// <summary>
        /// Queues every unsent, non-added top-level row. It stops when there are none or more than
        /// 255, because the payload has 255 slots. Otherwise it builds the payload and opens the
        /// send window.
        /// </summary>
        private void sendAllIPATButtonClickedEventHandler(object sender, EventArgs e)
        {
            for (int i = 0; i < this.bs.Count; i++)
            {
                BetData betData = (BetData)this.bs[i];
                if (!betData.IsIPAT && !betData.IsUserAdded && betData.ChildNumber == 0)
                {
                    this.sendIPATList.Add(i);
                }
            }
            if (this.sendIPATList.Count == 0)
            {
                this.commonMessage(PurchaseUserControl.DialogMessage.NOSENDDT);
                return;
            }
            if (this.sendIPATList.Count > 255)
            {
                Form form = new AlertWindow(6);
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowDialog(this);
                this.sendIPATList.Clear();
                return;
            }
            PurchaseUserControl.DialogMessage dialogMessage;
            string[] array = this.MakeSendIPATData(out dialogMessage);
            // Any message from payload building is shown and the queue is cleared; the method
            // stops only when no payload was built.
            if (dialogMessage != PurchaseUserControl.DialogMessage.INITIAL)
            {
                this.commonMessage(dialogMessage);
                this.sendIPATList.Clear();
                if (array == null)
                {
                    return;
                }
            }
            this.MakeSendIPATWindow(array);
        }

        /// <summary>
        /// Queues the selected rows, with the same 255 limit. If a child is selected, it asks
        /// first, because sending it splits its set.
        /// </summary>
        private void sendIPATButtonClickedEventHandler(object sender, EventArgs e)
        {
            this.sendIPATList.AddRange(this.selectedIndexList);
            if (this.sendIPATList.Count == 0)
            {
                this.commonMessage(PurchaseUserControl.DialogMessage.SELECTSD);
                return;
            }
            if (this.sendIPATList.Count > 255)
            {
                Form form = new AlertWindow(6);
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowDialog(this);
                this.sendIPATList.Clear();
                return;
            }
            if (this.unsetWarningForIPAT && this.commonMessage(PurchaseUserControl.DialogMessage.CANCEL) == DialogResult.Cancel)
            {
                this.sendIPATList.Clear();
                return;
            }
            PurchaseUserControl.DialogMessage dialogMessage;
            string[] array = this.MakeSendIPATData(out dialogMessage);
            if (dialogMessage != PurchaseUserControl.DialogMessage.INITIAL)
            {
                this.commonMessage(dialogMessage);
                this.sendIPATList.Clear();
                if (array == null)
                {
                    return;
                }
            }
            this.MakeSendIPATWindow(array);
        }

        /// <summary>
        /// Marks a sent row. If it is a child, its siblings become standalone rows and the parent
        /// is marked Deletable. The row and any children are flagged as sent and deselected.
        /// </summary>
        protected void ChangeIPATStatus(int rowIndex)
        {
            BetData betData = this.bs[rowIndex] as BetData;
            if (betData.ChildNumber != 0)
            {
                int parentIndex = rowIndex - betData.ChildNumber;
                BetData parentData = this.bs[parentIndex] as BetData;
                for (int i = 0; i < parentData.Child.Count; i++)
                {
                    (this.bs[parentIndex + 1 + i] as BetData).ChildNumber = 0;
                }
                parentData.Child.Clear();
                parentData.Deletable = true;
            }
            betData.IsIPAT = true;
            betData.IsSelected = false;
            if (betData.Child.Count != 0)
            {
                foreach (BetData child in betData.Child)
                {
                    child.IsIPAT = true;
                }
            }
        }

        /// <summary>
        /// Packs the queued rows into array[0], a run of fixed-width hex records, and array[1], the
        /// combination counts as 4-digit decimals. Each record also goes to ipatSendData. Rows
        /// already sent or user-added, or whose race key does not parse, are skipped.
        /// </summary>
        protected string[] MakeSendIPATData(out PurchaseUserControl.DialogMessage errorFlg)
        {
            string[] array = new string[2];
            string textFileData;
            int num = 0;
            errorFlg = PurchaseUserControl.DialogMessage.INITIAL;
            this.ipatSendData.Clear();
            for (int i = 0; i < this.sendIPATList.Count; i++)
            {
                BetData betData = this.bs[this.sendIPATList[i]] as BetData;
                if (!betData.IsIPAT && !betData.IsUserAdded)
                {
                    int jyoCode = 0;
                    if (int.TryParse(this._raceID.Substring(4, 2), out jyoCode))
                    {
                        int raceNo = 0;
                        if (int.TryParse(this._raceID.Substring(10, 2), out raceNo))
                        {
                            // A zero amount sets the NOMONEY1 message, but the other rows are
                            // still packed.
                            if (betData.Kingaku == 0)
                            {
                                errorFlg = PurchaseUserControl.DialogMessage.NOMONEY1;
                            }
                            else
                            {
                                textFileData = "";
                                // Record layout: "1", the 3-digit slot number, the venue code and
                                // race number in hex, one weekday digit, the two type/method
                                // characters, 14 hex bet-content characters and the amount divided
                                // by 100 as 4 hex digits. When venue and race are each below 16,
                                // that makes 27 characters, the same as a padding slot.
                                array[0] += "1";
                                textFileData += "1";
                                array[0] += num.ToString("000");
                                textFileData += num.ToString("000");
                                array[0] += jyoCode.ToString("X");
                                textFileData += jyoCode.ToString("X");
                                array[0] += raceNo.ToString("X");
                                textFileData += raceNo.ToString("X");
                                // The race's weekday text is mapped to one digit; any other
                                // weekday text adds nothing.
                                if (this._purchaseData.RaceNameData.StRace.strYoubi.Equals("土"))
                                {
                                    array[0] += "7";
                                    textFileData += "7";
                                }
                                else if (this._purchaseData.RaceNameData.StRace.strYoubi.Equals("日"))
                                {
                                    array[0] += "1";
                                    textFileData += "1";
                                }
                                else if (this._purchaseData.RaceNameData.StRace.strYoubi.Equals("月"))
                                {
                                    array[0] += "2";
                                    textFileData += "2";
                                }
                                else if (this._purchaseData.RaceNameData.StRace.strYoubi.Equals("火"))
                                {
                                    array[0] += "3";
                                    textFileData += "3";
                                }
                                else if (this._purchaseData.RaceNameData.StRace.strYoubi.Equals("水"))
                                {
                                    array[0] += "4";
                                    textFileData += "4";
                                }
                                else if (this._purchaseData.RaceNameData.StRace.strYoubi.Equals("木"))
                                {
                                    array[0] += "5";
                                    textFileData += "5";
                                }
                                else if (this._purchaseData.RaceNameData.StRace.strYoubi.Equals("金"))
                                {
                                    array[0] += "6";
                                    textFileData += "6";
                                }
                                array[0] += this.ConvertSikibetu(betData.SikibetuCode, betData.HousikiCode);
                                textFileData += this.ConvertSikibetu(betData.SikibetuCode, betData.HousikiCode);
                                array[0] += this.MakeBetContents(betData.SikibetuCode, betData.HousikiCode, betData.Umawaku);
                                textFileData += this.MakeBetContents(betData.SikibetuCode, betData.HousikiCode, betData.Umawaku);
                                // Amounts are sent in units of 100. For example, 1200 becomes 12,
                                // written as "000C".
                                array[0] += (betData.Kingaku / 100).ToString("X4");
                                textFileData += (betData.Kingaku / 100).ToString("X4");
                                array[1] += betData.ColKumisu.ToString("0000");
                                this.ipatSendData.Add(textFileData);
                                num++;
                            }
                        }
                    }
                }
            }
            // Pads up to 255 slots with 27-zero records, "0" text entries and "0000" counts.
            for (int j = num; j < 255; j++)
            {
                array[0] += "000000000000000000000000000";
                this.ipatSendData.Add("0");
                array[1] += "0000";
            }
            // If no row was packed, it returns null and reports NOSENDDT unless another message
            // was already set.
            if (num == 0)
            {
                array = null;
                if (errorFlg == PurchaseUserControl.DialogMessage.INITIAL)
                {
                    errorFlg = PurchaseUserControl.DialogMessage.NOSENDDT;
                }
            }
            return array;
        }

        /// <summary>
        /// Returns the method digit followed by the type digit. For example, exacta box gives "2" +
        /// "6" = "26". For Nagasi2 with a type other than exacta, trifecta or trio, the method part
        /// stays null and only the type digit is returned.
        /// </summary>
        protected string ConvertSikibetu(PurchaseCode.Sikibetu sikibetu, PurchaseCode.Housiki housiki)
        {
            string text = null;
            string housikiText = null;
            switch (sikibetu)
            {
                case PurchaseCode.Sikibetu.Tansyo:
                    text = "1";
                    break;
                case PurchaseCode.Sikibetu.Fukusyo:
                    text = "2";
                    break;
                case PurchaseCode.Sikibetu.Wakuren:
                    text = "3";
                    break;
                case PurchaseCode.Sikibetu.Umaren:
                    text = "4";
                    break;
                case PurchaseCode.Sikibetu.Wide:
                    text = "5";
                    break;
                case PurchaseCode.Sikibetu.Umatan:
                    text = "6";
                    break;
                case PurchaseCode.Sikibetu.Sanren:
                    text = "7";
                    break;
                case PurchaseCode.Sikibetu.Santan:
                    text = "8";
                    break;
            }
            switch (housiki)
            {
                case PurchaseCode.Housiki.Normal:
                    housikiText = "0";
                    break;
                case PurchaseCode.Housiki.Formation:
                    housikiText = "1";
                    break;
                case PurchaseCode.Housiki.Box:
                    housikiText = "2";
                    break;
                case PurchaseCode.Housiki.Nagasi1:
                    housikiText = "3";
                    break;
                case PurchaseCode.Housiki.Nagasi2:
                    if (sikibetu == PurchaseCode.Sikibetu.Umatan || sikibetu == PurchaseCode.Sikibetu.Santan)
                    {
                        housikiText = "4";
                    }
                    else if (sikibetu == PurchaseCode.Sikibetu.Sanren)
                    {
                        housikiText = "6";
                    }
                    break;
                case PurchaseCode.Housiki.Nagasi3:
                    housikiText = "5";
                    break;
                case PurchaseCode.Housiki.Nagasi12:
                    housikiText = "6";
                    break;
                case PurchaseCode.Housiki.Nagasi13:
                    housikiText = "7";
                    break;
                case PurchaseCode.Housiki.Nagasi23:
                    housikiText = "8";
                    break;
                case PurchaseCode.Housiki.Multi1:
                    housikiText = "3";
                    break;
                case PurchaseCode.Housiki.Multi12:
                case PurchaseCode.Housiki.Multi13:
                case PurchaseCode.Housiki.Multi23:
                    housikiText = "6";
                    break;
            }
            return housikiText + text;
        }

        /// <summary>
        /// Puts the three position lists in the order the packed format expects, then encodes them.
        /// For example, Nagasi1 moves position 2 into the second slot and position 1 into the
        /// third. The Multi variants set the multi bit.
        /// </summary>
        protected string MakeBetContents(PurchaseCode.Sikibetu sikibetu, PurchaseCode.Housiki housiki, List<string>[] umawaku)
        {
            string text = null;
            List<string>[] array = new List<string>[3];
            switch (housiki)
            {
                case PurchaseCode.Housiki.Normal:
                    text = this.MakeContents(umawaku, false);
                    break;
                case PurchaseCode.Housiki.Box:
                    text = this.MakeContents(umawaku, false);
                    break;
                case PurchaseCode.Housiki.Formation:
                    text = this.MakeContents(umawaku, false);
                    break;
                case PurchaseCode.Housiki.Multi1:
                    array[0] = umawaku[0];
                    array[1] = umawaku[2];
                    array[2] = umawaku[1];
                    text = this.MakeContents(array, true);
                    break;
                case PurchaseCode.Housiki.Multi12:
                    text = this.MakeContents(umawaku, true);
                    break;
                case PurchaseCode.Housiki.Multi13:
                    array[0] = umawaku[0];
                    array[1] = umawaku[2];
                    array[2] = umawaku[1];
                    text = this.MakeContents(array, true);
                    break;
                case PurchaseCode.Housiki.Multi23:
                    array[0] = umawaku[1];
                    array[1] = umawaku[2];
                    array[2] = umawaku[0];
                    text = this.MakeContents(array, true);
                    break;
                case PurchaseCode.Housiki.Nagasi1:
                    array[0] = umawaku[0];
                    array[1] = umawaku[2];
                    array[2] = umawaku[1];
                    text = this.MakeContents(array, false);
                    break;
                case PurchaseCode.Housiki.Nagasi2:
                    // For trio with two axes, both axes go in slots 0 and 1 with the lower number
                    // first, and the partners go in slot 2.
                    if (sikibetu == PurchaseCode.Sikibetu.Sanren)
                    {
                        array[0] = new List<string>();
                        array[1] = new List<string>();
                        array[2] = new List<string>();
                        if (int.Parse(umawaku[0][0]) > int.Parse(umawaku[0][1]))
                        {
                            array[0].Add(umawaku[0][1]);
                            array[1].Add(umawaku[0][0]);
                        }
                        else
                        {
                            array[0].Add(umawaku[0][0]);
                            array[1].Add(umawaku[0][1]);
                        }
                        array[2] = umawaku[1];
                        text = this.MakeContents(array, false);
                    }
                    else
                    {
                        array[0] = umawaku[0];
                        array[1] = umawaku[2];
                        array[2] = umawaku[1];
                        text = this.MakeContents(array, false);
                    }
                    break;
                case PurchaseCode.Housiki.Nagasi3:
                    array[0] = umawaku[0];
                    array[1] = umawaku[2];
                    array[2] = umawaku[1];
                    text = this.MakeContents(array, false);
                    break;
                case PurchaseCode.Housiki.Nagasi12:
                    text = this.MakeContents(umawaku, false);
                    break;
                case PurchaseCode.Housiki.Nagasi13:
                    array[0] = umawaku[0];
                    array[1] = umawaku[2];
                    array[2] = umawaku[1];
                    text = this.MakeContents(array, false);
                    break;
                case PurchaseCode.Housiki.Nagasi23:
                    array[0] = umawaku[1];
                    array[1] = umawaku[2];
                    array[2] = umawaku[0];
                    text = this.MakeContents(array, false);
                    break;
            }
            return text;
        }

        /// <summary>
        /// Turns the three position lists into 56 bits: 18 per slot, one bit for each number 1 to
        /// 18 in picked order, plus "01" for multi or "00" otherwise. The bits are written as 14
        /// hex digits. For example, only number 1 in slot 0 gives the leftmost bit set,
        /// "80000000000000".
        /// </summary>
        protected string MakeContents(List<string>[] umawaku, bool isMulti)
        {
            string text = null;
            for (int i = 0; i < 3; i++)
            {
                // A null slot is replaced in the caller's array by an empty list, so it encodes as
                // 18 zeros.
                if (umawaku[i] == null)
                {
                    umawaku[i] = new List<string>();
                }
                for (int j = 1; j <= 18; j++)
                {
                    int num = 0;
                    bool flag = false;
                    for (int k = 0; k < umawaku[i].Count; k++)
                    {
                        if (int.TryParse(umawaku[i][k], out num) && num == j)
                        {
                            text += "1";
                            flag = true;
                            break;
                        }
                    }
                    if (!flag)
                    {
                        text += "0";
                    }
                }
            }
            if (isMulti)
            {
                text += "01";
            }
            else
            {
                text += "00";
            }
            long bits = Convert.ToInt64(text, 2);
            return bits.ToString("X14");
        }

        /// <summary>
        /// Opens the send window owned by the parent. The parent is disabled and flagged as sending
        /// until the window is disposed, and a finished send comes back through TermSendIPAT.
        /// </summary>
        private void MakeSendIPATWindow(string[] sendData)
        {
            this._sendIPATWindow = new PurchaseSendIPAT(sendData, this.ipatSendData);
            this._parentWindow.AddOwnedForm(this._sendIPATWindow);
            this._parentWindow.Show();
            this._sendIPATWindow.SendIPATMessage += new PurchaseSendIPAT.SendIPATMessageDelegate(this.TermSendIPAT);
            this._sendIPATWindow.ReceiveErrorMessage += new PurchaseSendIPAT.ReceiveErrorMessageDelegate(this.ErrorFromIPAT);
            this._sendIPATWindow.Disposed += new EventHandler(this._sendIPATWindow_Disposed);
            this._parentWindow.Enabled = false;
            this._parentWindow.IsIPATSend = true;
        }

        /// <summary>
        /// After a send, marks the queued rows sent, removes the parents split by that, renumbers
        /// and totals. If the license allows, it also records the sent payload and slot counts as
        /// purchase history on the server.
        /// </summary>
        private void TermSendIPAT(string[] sendData)
        {
            this.sendIPATList.ForEach(new Action<int>(this.ChangeIPATStatus));
            List<int> list = new List<int>();
            for (int i = this.bs.Count - 1; i >= 0; i--)
            {
                BetData betData = this.bs[i] as BetData;
                if (betData.Deletable)
                {
                    list.Add(i);
                }
            }
            if (list.Count > 0)
            {
                list.ForEach(new Action<int>(this.DeleteKaime));
            }
            this.betDetail.Clear();
            this.ReNumbering();
            this.SumTotal();
            this.selectedIndexList.Clear();
            this.sendIPATList.Clear();
            if (this._parentWindow.totalControl.License.CanIPATSendServer())
            {
                int num = new DataFetch.EditDataFetcher().NKEditData(DataFetch.EditDataFetcher.EditKind.PurchaseHistory, DataFetch.EditDataFetcher.EditType.Regist, string.Concat(new string[]
                {
                    "RaceId=",
                    this._raceID,
                    "&KaisaiDate=",
                    this._kaisaiDate.Replace("/", ""),
                    "&Data=",
                    sendData[0],
                    "&Tensu=",
                    sendData[1],
                    "&isIPAT=1"
                }));
                if (num != 0)
                {
                    Com.Solvaza.Common.CommonDialog.MSG_RegServErr(num);
                }
            }
        }

        /// <summary>
        /// Only error number 1 shows a message (the ID check); other numbers are ignored.
        /// </summary>
        private void ErrorFromIPAT(int errno)
        {
            if (errno == 1)
            {
                this.commonMessage(PurchaseUserControl.DialogMessage.INVALIDINETID);
            }
        }

        /// <summary>
        /// Clears the queue and returns the parent to normal, which also lets SetData accept new
        /// races again.
        /// </summary>
        private void _sendIPATWindow_Disposed(object sender, EventArgs e)
        {
            this.sendIPATList.Clear();
            this._parentWindow.RemoveOwnedForm(this._sendIPATWindow);
            this._parentWindow.Enabled = true;
            this._parentWindow.IsIPATSend = false;
            this._sendIPATWindow = null;
        }

        private void notIPATSendingClickedEventHandler2(object sender, EventArgs e)
        {
            Form form = new AlertWindow(10);
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog(this);
        }

        private void notIPATSendingClickedEventHandler(object sender, EventArgs e)
        {
            Form form = new AlertWindow(8);
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog(this);
        }

        /// <summary>
        /// The hover alert is shown only when this control's form is active. It uses the same
        /// placement rules as the result popup: centred below the cursor, kept inside the screen,
        /// flipped above it near the bottom.
        /// </summary>
        private void notIPATSendingMouseEnterdEventHandler(object sender, EventArgs e)
        {
            if (Form.ActiveForm != this.TopLevelControl)
            {
                return;
            }
            Label label = sender as Label;
            if (label == null)
            {
                return;
            }
            base.PointToScreen(label.Location);
            this.alert.Location = new Point(Control.MousePosition.X - this.alert.Width / 2, Control.MousePosition.Y + 24);
            if (this.alert.Left < 0)
            {
                this.alert.Left = 6;
            }
            if (this.alert.Left + this.alert.Width > Screen.PrimaryScreen.WorkingArea.Width)
            {
                this.alert.Left = Screen.PrimaryScreen.WorkingArea.Width - this.alert.Width - 6;
            }
            if (this.alert.Top + this.alert.Height > Screen.PrimaryScreen.WorkingArea.Height)
            {
                this.alert.Top = Control.MousePosition.Y - this.alert.Height - 24;
            }
            this.alert.StartPosition = FormStartPosition.Manual;
            this.alert.Show(this);
        }

        private void notIPATSendingMouseLeftEventHandler(object sender, EventArgs e)
        {
            if (this.alert != null && !this.alert.IsDisposed)
            {
                this.alert.Hide();
            }
        }

        /// <summary>
        /// In add mode, queues every non-added top-level row, builds the same payload as sending
        /// and, if the license allows, records it on the server as not sent. The rows are then
        /// marked as added. A server error stops the method before any row is marked.
        /// </summary>
        private void addButtonClickedEventHandler(object sender, EventArgs e)
        {
            for (int i = 0; i < this.bs.Count; i++)
            {
                BetData betData = (BetData)this.bs[i];
                if (!betData.IsUserAdded && betData.ChildNumber == 0)
                {
                    this.sendIPATList.Add(i);
                }
            }
            if (this.sendIPATList.Count == 0)
            {
                this.commonMessage(PurchaseUserControl.DialogMessage.NOADDDT);
                return;
            }
            // The limit is 255 queued rows, the number of payload slots.
            if (this.sendIPATList.Count > 255)
            {
                this.commonMessage(PurchaseUserControl.DialogMessage.OVERFIFTY);
                this.sendIPATList.Clear();
                return;
            }
            PurchaseUserControl.DialogMessage dialogMessage;
            string[] array = this.MakeSendIPATData(out dialogMessage);
            if (dialogMessage != PurchaseUserControl.DialogMessage.INITIAL)
            {
                this.commonMessage(dialogMessage);
                this.sendIPATList.Clear();
                if (array == null)
                {
                    return;
                }
            }
            if (this._parentWindow.totalControl.License.CanIPATSendServer())
            {
                int num = new DataFetch.EditDataFetcher().NKEditData(DataFetch.EditDataFetcher.EditKind.PurchaseHistory, DataFetch.EditDataFetcher.EditType.Regist, string.Concat(new string[]
                {
                    "RaceId=",
                    this._raceID,
                    "&KaisaiDate=",
                    this._kaisaiDate.Replace("/", ""),
                    "&Data=",
                    array[0],
                    "&Tensu=",
                    array[1],
                    "&isIPAT=0"
                }));
                if (num != 0)
                {
                    this.commonMessage(PurchaseUserControl.DialogMessage.ERRORADDDT);
                    return;
                }
            }
            this.sendIPATList.ForEach(new Action<int>(this.ChangeUserAddStatus));
            this.betDetail.Clear();
            this.ReNumbering();
            this.SumTotal();
            this.selectedIndexList.Clear();
            this.sendIPATList.Clear();
            this.BetDataGridView.Refresh();
        }

        /// <summary>
        /// Marks a top-level row and its children as user-added and deselects it. Child rows are
        /// skipped, because their parent carries the flag.
        /// </summary>
        protected void ChangeUserAddStatus(int rowIndex)
        {
            BetData betData = this.bs[rowIndex] as BetData;
            if (betData.ChildNumber != 0)
            {
                return;
            }
            betData.IsUserAdded = true;
            betData.IsSelected = false;
            if (betData.Child.Count != 0)
            {
                foreach (BetData child in betData.Child)
                {
                    child.IsUserAdded = true;
                }
            }
        }

        /// <summary>
        /// Shows dlgMsg[msg] with the top-level form's title. CANCEL, RESETCANCEL and ALLCLEAR get
        /// OK/Cancel so callers can stop on Cancel; every other message has only OK.
        /// </summary>
        private DialogResult commonMessage(PurchaseUserControl.DialogMessage msg)
        {
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Exclamation;
            if (msg == PurchaseUserControl.DialogMessage.CANCEL || msg == PurchaseUserControl.DialogMessage.RESETCANCEL || msg == PurchaseUserControl.DialogMessage.ALLCLEAR)
            {
                buttons = MessageBoxButtons.OKCancel;
                icon = MessageBoxIcon.Exclamation;
            }
            else
            {
                buttons = MessageBoxButtons.OK;
                icon = MessageBoxIcon.Exclamation;
            }
            return Com.Solvaza.Common.CommonDialog.MSG_Custom(dlgMsg[(int)msg], this.TopLevelControl.Text, buttons, icon);
        }

        /// <summary>
        /// Opens the configured IPAT top page with the system shell; any failure is ignored.
        /// </summary>
        private void lblPayLink_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(ClassConst.IPAT_TOP_URL);
            }
            catch { }
        }

        /// <summary>
        /// Underlines the label while hovered; a new Font is made on every enter and leave.
        /// </summary>
        private void lblPayLink_MouseEnter(object sender, EventArgs e)
        {
            Label label = (Label)sender;
            label.Font = new Font(label.Font, FontStyle.Underline);
        }

        private void lblPayLink_MouseLeave(object sender, EventArgs e)
        {
            Label label = (Label)sender;
            label.Font = new Font(label.Font, FontStyle.Regular);
        }

        /// <summary>
        /// Opens the license alert page set for user marks as a modal dialog; any failure is
        /// ignored.
        /// </summary>
        private void lblUserMarkLink_Click(object sender, EventArgs e)
        {
            try
            {
                linkAlert.InitContents((int)_parentWindow.totalControl.License.UserYosoAlertPage);
                linkAlert.StartPosition = FormStartPosition.CenterScreen;
                linkAlert.ShowDialog(this);
            }
            catch { }
        }

        private void lblUserMarkLink_MouseEnter(object sender, EventArgs e)
        {
            Label label = (Label)sender;
            label.Font = new Font(label.Font, FontStyle.Underline);
        }

        private void lblUserMarkLink_MouseLeave(object sender, EventArgs e)
        {
            Label label = (Label)sender;
            label.Font = new Font(label.Font, FontStyle.Regular);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The column order set here fixes the cell indices used in code (0 kensu
        /// to 7 pl), and the sizes set here are what the constructor captures as the initial
        /// bounds.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.allocateByProfit = new System.Windows.Forms.RadioButton();
            this.allocateByPayback = new System.Windows.Forms.RadioButton();
            this.allocateOnly = new System.Windows.Forms.RadioButton();
            this.betDetail = new System.Windows.Forms.RichTextBox();
            this.allClearImageList = new System.Windows.Forms.ImageList(this.components);
            this.setKaimeImageList = new System.Windows.Forms.ImageList(this.components);
            this.sendAllIPATImageList = new System.Windows.Forms.ImageList(this.components);
            this.sendIPATImageList = new System.Windows.Forms.ImageList(this.components);
            this.buttonImageList = new System.Windows.Forms.ImageList(this.components);
            this.totalKingakuLabel = new System.Windows.Forms.Label();
            this.totalKumisuLabel = new System.Windows.Forms.Label();
            this.kumiCount = new System.Windows.Forms.Label();
            this.allClearButton = new System.Windows.Forms.Label();
            this.setKaimeButton = new System.Windows.Forms.Label();
            this.sendAllIPATButton = new System.Windows.Forms.Label();
            this.sendIPATButton = new System.Windows.Forms.Label();
            this.recastButton = new System.Windows.Forms.Label();
            this.oddsButton = new System.Windows.Forms.Label();
            this.delButton = new System.Windows.Forms.Label();
            this.allDelButton = new System.Windows.Forms.Label();
            this.BetDataGridView = new Com.Solvaza.Common.Forms.CustomGrid();
            this.kensu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sikibetu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.housiki = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.umakumi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.odds = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kingaku = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.payback = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.underPanel = new System.Windows.Forms.Panel();
            this.syushiButton = new System.Windows.Forms.Label();
            this.addButton = new System.Windows.Forms.Label();
            this.addButtonImageList = new System.Windows.Forms.ImageList(this.components);
            this.leftPanel = new System.Windows.Forms.Panel();
            this.rightPanel = new System.Windows.Forms.Panel();
            this.lblPayLink = new System.Windows.Forms.Label();
            this.syushiButtonImageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.BetDataGridView)).BeginInit();
            this.underPanel.SuspendLayout();
            base.SuspendLayout();
            this.allocateByProfit.AutoSize = true;
            this.allocateByProfit.BackColor = System.Drawing.Color.Transparent;
            this.allocateByProfit.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.allocateByProfit.Location = new System.Drawing.Point(734, 152);
            this.allocateByProfit.Name = "allocateByProfit";
            this.allocateByProfit.Size = new System.Drawing.Size(153, 16);
            this.allocateByProfit.TabIndex = 2;
            this.allocateByProfit.Text = "同じ利益になるように配分";
            this.allocateByProfit.UseVisualStyleBackColor = false;
            this.allocateByPayback.AutoSize = true;
            this.allocateByPayback.BackColor = System.Drawing.Color.Transparent;
            this.allocateByPayback.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.allocateByPayback.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.allocateByPayback.Location = new System.Drawing.Point(559, 152);
            this.allocateByPayback.Name = "allocateByPayback";
            this.allocateByPayback.Size = new System.Drawing.Size(166, 16);
            this.allocateByPayback.TabIndex = 1;
            this.allocateByPayback.Text = "同じ払戻金額になるよう配分";
            this.allocateByPayback.UseVisualStyleBackColor = false;
            this.allocateOnly.AutoSize = true;
            this.allocateOnly.BackColor = System.Drawing.Color.Transparent;
            this.allocateOnly.Checked = true;
            this.allocateOnly.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.allocateOnly.Location = new System.Drawing.Point(447, 152);
            this.allocateOnly.Name = "allocateOnly";
            this.allocateOnly.Size = new System.Drawing.Size(104, 16);
            this.allocateOnly.TabIndex = 0;
            this.allocateOnly.TabStop = true;
            this.allocateOnly.Text = "この買い目のみ";
            this.allocateOnly.UseVisualStyleBackColor = false;
            this.betDetail.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            this.betDetail.BackColor = System.Drawing.Color.FromArgb(185, 219, 226);
            this.betDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.betDetail.Cursor = System.Windows.Forms.Cursors.Default;
            this.betDetail.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.betDetail.Location = new System.Drawing.Point(760, 240);
            this.betDetail.Name = "betDetail";
            this.betDetail.ReadOnly = true;
            this.betDetail.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.betDetail.Size = new System.Drawing.Size(238, 179);
            this.betDetail.TabIndex = 2;
            this.betDetail.Text = "";
            this.allClearImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.allClearImageList.ImageSize = new System.Drawing.Size(100, 35);
            this.allClearImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.setKaimeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.setKaimeImageList.ImageSize = new System.Drawing.Size(100, 35);
            this.setKaimeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.sendAllIPATImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.sendAllIPATImageList.ImageSize = new System.Drawing.Size(169, 37);
            this.sendAllIPATImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.sendIPATImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.sendIPATImageList.ImageSize = new System.Drawing.Size(169, 37);
            this.sendIPATImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.buttonImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.buttonImageList.ImageSize = new System.Drawing.Size(110, 21);
            this.buttonImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.totalKingakuLabel.BackColor = System.Drawing.Color.White;
            this.totalKingakuLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.totalKingakuLabel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.totalKingakuLabel.Location = new System.Drawing.Point(556, 50);
            this.totalKingakuLabel.Name = "totalKingakuLabel";
            this.totalKingakuLabel.Size = new System.Drawing.Size(87, 20);
            this.totalKingakuLabel.TabIndex = 11;
            this.totalKingakuLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.totalKumisuLabel.BackColor = System.Drawing.Color.White;
            this.totalKumisuLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.totalKumisuLabel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.totalKumisuLabel.Location = new System.Drawing.Point(391, 50);
            this.totalKumisuLabel.Name = "totalKumisuLabel";
            this.totalKumisuLabel.Size = new System.Drawing.Size(87, 20);
            this.totalKumisuLabel.TabIndex = 12;
            this.totalKumisuLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.kumiCount.BackColor = System.Drawing.Color.White;
            this.kumiCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.kumiCount.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.kumiCount.Location = new System.Drawing.Point(683, 185);
            this.kumiCount.Name = "kumiCount";
            this.kumiCount.Size = new System.Drawing.Size(88, 20);
            this.kumiCount.TabIndex = 13;
            this.kumiCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.allClearButton.ImageList = this.allClearImageList;
            this.allClearButton.Location = new System.Drawing.Point(784, 171);
            this.allClearButton.Margin = new System.Windows.Forms.Padding(0);
            this.allClearButton.Name = "allClearButton";
            this.allClearButton.Size = new System.Drawing.Size(99, 34);
            this.allClearButton.TabIndex = 14;
            this.setKaimeButton.ImageList = this.setKaimeImageList;
            this.setKaimeButton.Location = new System.Drawing.Point(901, 171);
            this.setKaimeButton.Name = "setKaimeButton";
            this.setKaimeButton.Size = new System.Drawing.Size(99, 34);
            this.setKaimeButton.TabIndex = 15;
            this.sendAllIPATButton.ImageList = this.sendAllIPATImageList;
            this.sendAllIPATButton.Location = new System.Drawing.Point(658, 34);
            this.sendAllIPATButton.Margin = new System.Windows.Forms.Padding(0);
            this.sendAllIPATButton.Name = "sendAllIPATButton";
            this.sendAllIPATButton.Size = new System.Drawing.Size(168, 36);
            this.sendAllIPATButton.TabIndex = 16;
            this.sendIPATButton.ImageList = this.sendIPATImageList;
            this.sendIPATButton.Location = new System.Drawing.Point(833, 34);
            this.sendIPATButton.Margin = new System.Windows.Forms.Padding(0);
            this.sendIPATButton.Name = "sendIPATButton";
            this.sendIPATButton.Size = new System.Drawing.Size(168, 36);
            this.sendIPATButton.TabIndex = 17;
            this.recastButton.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.recastButton.ForeColor = System.Drawing.Color.White;
            this.recastButton.ImageList = this.buttonImageList;
            this.recastButton.Location = new System.Drawing.Point(548, 4);
            this.recastButton.Margin = new System.Windows.Forms.Padding(0);
            this.recastButton.Name = "recastButton";
            this.recastButton.Size = new System.Drawing.Size(109, 20);
            this.recastButton.TabIndex = 18;
            this.recastButton.Text = "金額入力/再計算";
            this.recastButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.oddsButton.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.oddsButton.ForeColor = System.Drawing.Color.White;
            this.oddsButton.ImageList = this.buttonImageList;
            this.oddsButton.Location = new System.Drawing.Point(662, 4);
            this.oddsButton.Margin = new System.Windows.Forms.Padding(0);
            this.oddsButton.Name = "oddsButton";
            this.oddsButton.Size = new System.Drawing.Size(109, 20);
            this.oddsButton.TabIndex = 19;
            this.oddsButton.Text = "オッズ読み込み";
            this.oddsButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.delButton.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.delButton.ForeColor = System.Drawing.Color.White;
            this.delButton.ImageList = this.buttonImageList;
            this.delButton.Location = new System.Drawing.Point(776, 4);
            this.delButton.Margin = new System.Windows.Forms.Padding(0);
            this.delButton.Name = "delButton";
            this.delButton.Size = new System.Drawing.Size(109, 20);
            this.delButton.TabIndex = 20;
            this.delButton.Text = "行削除";
            this.delButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.allDelButton.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.allDelButton.ForeColor = System.Drawing.Color.White;
            this.allDelButton.ImageList = this.buttonImageList;
            this.allDelButton.Location = new System.Drawing.Point(890, 4);
            this.allDelButton.Margin = new System.Windows.Forms.Padding(0);
            this.allDelButton.Name = "allDelButton";
            this.allDelButton.Size = new System.Drawing.Size(109, 20);
            this.allDelButton.TabIndex = 21;
            this.allDelButton.Text = "全て削除";
            this.allDelButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BetDataGridView.AllowUserToAddRows = false;
            this.BetDataGridView.AllowUserToDeleteRows = false;
            this.BetDataGridView.AllowUserToResizeColumns = false;
            this.BetDataGridView.AllowUserToResizeRows = false;
            this.BetDataGridView.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
            this.BetDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.BetDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.BetDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.BetDataGridView.ColumnHeadersVisible = false;
            this.BetDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]
            {
                this.kensu,
                this.sikibetu,
                this.housiki,
                this.umakumi,
                this.odds,
                this.kingaku,
                this.payback,
                this.pl
            });
            this.BetDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.BetDataGridView.Location = new System.Drawing.Point(14, 240);
            this.BetDataGridView.MultiSelect = false;
            this.BetDataGridView.Name = "BetDataGridView";
            this.BetDataGridView.ReadOnly = true;
            this.BetDataGridView.RowHeadersVisible = false;
            this.BetDataGridView.RowTemplate.Height = 18;
            this.BetDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.BetDataGridView.ShowCellErrors = false;
            this.BetDataGridView.ShowCellToolTips = false;
            this.BetDataGridView.ShowEditingIcon = false;
            this.BetDataGridView.ShowFocusImage = false;
            this.BetDataGridView.ShowRowErrors = false;
            this.BetDataGridView.Size = new System.Drawing.Size(744, 179);
            this.BetDataGridView.StandardTab = true;
            this.BetDataGridView.TabIndex = 1;
            this.BetDataGridView.TabStop = false;
            this.kensu.DataPropertyName = "ColKensu";
            this.kensu.HeaderText = "Kensu";
            this.kensu.MaxInputLength = 6;
            this.kensu.Name = "kensu";
            this.kensu.ReadOnly = true;
            this.kensu.Width = 37;
            this.sikibetu.DataPropertyName = "ColSikibetu";
            dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.sikibetu.DefaultCellStyle = dataGridViewCellStyle;
            this.sikibetu.HeaderText = "Sikibetu";
            this.sikibetu.Name = "sikibetu";
            this.sikibetu.ReadOnly = true;
            this.sikibetu.Width = 50;
            this.housiki.DataPropertyName = "ColHousiki";
            this.housiki.HeaderText = "Housiki";
            this.housiki.Name = "housiki";
            this.housiki.ReadOnly = true;
            this.housiki.Width = 106;
            this.umakumi.DataPropertyName = "ColUmakumi";
            this.umakumi.HeaderText = "Umakumi";
            this.umakumi.Name = "umakumi";
            this.umakumi.ReadOnly = true;
            this.umakumi.Width = 90;
            this.odds.DataPropertyName = "ColOdds";
            this.odds.HeaderText = "Odds";
            this.odds.Name = "odds";
            this.odds.ReadOnly = true;
            this.odds.Width = 81;
            this.kingaku.DataPropertyName = "ColGoukei";
            this.kingaku.HeaderText = "Kingaku";
            this.kingaku.Name = "kingaku";
            this.kingaku.ReadOnly = true;
            this.kingaku.Width = 113;
            this.payback.DataPropertyName = "ColPayback";
            this.payback.HeaderText = "Payback";
            this.payback.Name = "payback";
            this.payback.ReadOnly = true;
            this.payback.Width = 117;
            this.pl.DataPropertyName = "ColPL";
            this.pl.HeaderText = "PL";
            this.pl.Name = "pl";
            this.pl.ReadOnly = true;
            this.pl.Width = 132;
            this.underPanel.BackgroundImage = Com.Solvaza.Purchase.Properties.Resources.BGI_under;
            this.underPanel.Controls.Add(this.syushiButton);
            this.underPanel.Controls.Add(this.addButton);
            this.underPanel.Controls.Add(this.totalKumisuLabel);
            this.underPanel.Controls.Add(this.allDelButton);
            this.underPanel.Controls.Add(this.totalKingakuLabel);
            this.underPanel.Controls.Add(this.delButton);
            this.underPanel.Controls.Add(this.sendAllIPATButton);
            this.underPanel.Controls.Add(this.oddsButton);
            this.underPanel.Controls.Add(this.sendIPATButton);
            this.underPanel.Controls.Add(this.recastButton);
            this.underPanel.Location = new System.Drawing.Point(0, 419);
            this.underPanel.Name = "underPanel";
            this.underPanel.Size = new System.Drawing.Size(1016, 87);
            this.underPanel.TabIndex = 22;
            this.syushiButton.ImageList = this.syushiButtonImageList;
            this.syushiButton.Location = new System.Drawing.Point(15, 49);
            this.syushiButton.Margin = new System.Windows.Forms.Padding(0);
            this.syushiButton.Name = "syushiButton";
            this.syushiButton.Size = new System.Drawing.Size(57, 20);
            this.syushiButton.TabIndex = 23;
            this.addButton.ImageList = this.addButtonImageList;
            this.addButton.Location = new System.Drawing.Point(833, 34);
            this.addButton.Margin = new System.Windows.Forms.Padding(0);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(168, 36);
            this.addButton.TabIndex = 22;
            this.addButtonImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.addButtonImageList.ImageSize = new System.Drawing.Size(169, 37);
            this.addButtonImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.leftPanel.BackgroundImage = Com.Solvaza.Purchase.Properties.Resources.BGI_left;
            this.leftPanel.Location = new System.Drawing.Point(0, 414);
            this.leftPanel.Name = "leftPanel";
            this.leftPanel.Size = new System.Drawing.Size(14, 5);
            this.leftPanel.TabIndex = 23;
            this.rightPanel.BackgroundImage = Com.Solvaza.Purchase.Properties.Resources.BGI_right;
            this.rightPanel.Location = new System.Drawing.Point(998, 414);
            this.rightPanel.Name = "rightPanel";
            this.rightPanel.Size = new System.Drawing.Size(18, 5);
            this.rightPanel.TabIndex = 24;
            this.lblPayLink.BackColor = System.Drawing.Color.Transparent;
            this.lblPayLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPayLink.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.lblPayLink.ForeColor = System.Drawing.Color.Blue;
            this.lblPayLink.Image = Com.Solvaza.Purchase.Properties.Resources.arrow_blue_2;
            this.lblPayLink.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPayLink.Location = new System.Drawing.Point(14, 154);
            this.lblPayLink.Name = "lblPayLink";
            this.lblPayLink.Size = new System.Drawing.Size(160, 13);
            this.lblPayLink.TabIndex = 25;
            this.lblPayLink.Text = "入金する(即PAT会員のみ)";
            this.lblPayLink.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblPayLink.MouseLeave += new System.EventHandler(this.lblPayLink_MouseLeave);
            this.lblPayLink.Click += new System.EventHandler(this.lblPayLink_Click);
            this.lblPayLink.MouseEnter += new System.EventHandler(this.lblPayLink_MouseEnter);
            this.syushiButtonImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.syushiButtonImageList.ImageSize = new System.Drawing.Size(58, 21);
            this.syushiButtonImageList.TransparentColor = System.Drawing.Color.Transparent;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(184, 184, 191);
            this.BackgroundImage = Com.Solvaza.Purchase.Properties.Resources.BGI_top;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            base.Controls.Add(this.lblPayLink);
            base.Controls.Add(this.rightPanel);
            base.Controls.Add(this.leftPanel);
            base.Controls.Add(this.underPanel);
            base.Controls.Add(this.setKaimeButton);
            base.Controls.Add(this.allClearButton);
            base.Controls.Add(this.allocateByProfit);
            base.Controls.Add(this.kumiCount);
            base.Controls.Add(this.allocateByPayback);
            base.Controls.Add(this.allocateOnly);
            base.Controls.Add(this.betDetail);
            base.Controls.Add(this.BetDataGridView);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            base.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            base.Location = new System.Drawing.Point(4, 77);
            base.Margin = new System.Windows.Forms.Padding(0);
            base.Name = "PurchaseUserControl";
            base.Size = new System.Drawing.Size(1016, 506);
            ((System.ComponentModel.ISupportInitialize)(this.BetDataGridView)).EndInit();
            this.underPanel.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Values 0 to 14 index dlgMsg directly.
        /// </summary>
        public enum DialogMessage
        {
            CANCEL = 0,
            NOMONEY1 = 1,
            NOMONEY2 = 2,
            SELECTRC = 3,
            SELECTDL = 4,
            NOSENDDT = 5,
            OVERFIFTY = 6,
            SELECTSD = 7,
            NOADDDT = 8,
            RESETCANCEL = 9,
            ERRORADDDT = 10,
            ALLCLEAR = 11,
            INVALIDINETID = 12,
            CANNOTALLOCATE = 13,
            CANNOTALLOCATE2 = 14,
            /// <summary>
            /// Means "no message": MakeSendIPATData starts with this value, and it is never used as
            /// an index.
            /// </summary>
            INITIAL = -1
        }

        /// <summary>
        /// The number of combinations to reallocate and whether odds are released, passed to the
        /// allocation form.
        /// </summary>
        public delegate void ShowAllocateFormDelegate(int kumi, bool isOddsRelease);

        public delegate void ShowMyPageDelegate();
    }
}
