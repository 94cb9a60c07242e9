/*
 * Settings panel that lets the user color the record column by finishing positions 1 to 3 or by
 * closing-time ranks 1 to 3, with one color and one on/off box per rank. The constructor builds
 * the controls and fills each of the six color combo boxes with the same three colors. It then
 * loads the shared data settings into the controls and clears IsChangeValue, because the Checked
 * changes made while loading raise CheckedChanged and would otherwise leave the flag set. Every
 * radio button, check box and committed combo selection routes to Control_Updated, which raises
 * the flag. SetSetUpSenseki writes the controls back into data and clears the flag, while OnPaint
 * draws the frames, title areas and all labels itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

using Com.Solvaza.Common;
using static Com.Solvaza.Common.SetUp;

namespace Com.Solvaza.SetUp
{
    /// <summary>
    /// 戦績タブの「表示設定」
    /// </summary>
    public class SetUpSenseki : UserControl
    {
        /// <summary>
        /// 表示設定が変更されたかどうか
        /// </summary>
        private bool isChangeValue = false;
        /// <summary>
        /// True once the user has edited any control since the last load or save; Control_Updated
        /// sets it, and the constructor and SetSetUpSenseki reset it.
        /// </summary>
        public bool IsChangeValue
        {
            get { return isChangeValue; }
            set { isChangeValue = value; }
        }

        /// <summary>
        /// 戦績タブの「表示設定」の値設定
        /// </summary>
        public void SetSetUpSenseki()
        {
            // One record is filled and stored for each of the six rows: slots 0 to 2 of
            // ResultColoredList hold finishing positions 1 to 3, and slots 0 to 2 of
            // TimeColoredList hold time ranks 1 to 3. The color field is the combo's
            // SelectedIndex, a position in the three-color list built by InitializeValue, not a
            // Color value. Because both radio buttons share this control as parent, at most one of
            // isColoredResult and isColoredTime comes out true.
            StResultColored st = new StResultColored();

            // 着順の色づけをONにするかどうか
            data.isColoredResult = sensekiRadioButton01.Checked;

            // 1着時の戦績色・色づけ有無
            st.color = chakuComboBox01.SelectedIndex;
            st.isColored = chakuCheckBox01.Checked;
            data.ResultColoredList[0] = st;

            // 2着時の戦績色・色づけ有無
            st.color = chakuComboBox02.SelectedIndex;
            st.isColored = chakuCheckBox02.Checked;
            data.ResultColoredList[1] = st;

            // 3着時の戦績色・色づけ有無
            st.color = chakuComboBox03.SelectedIndex;
            st.isColored = chakuCheckBox03.Checked;
            data.ResultColoredList[2] = st;

            // 上りタイムの色づけをONにするかどうか
            data.isColoredTime = sensekiRadioButton02.Checked;

            // 1位タイムの戦績色・色づけ有無
            st.color = juniComboBox01.SelectedIndex;
            st.isColored = juniCheckBox01.Checked;
            data.TimeColoredList[0] = st;

            // 2位タイムの戦績色・色づけ有無
            st.color = juniComboBox02.SelectedIndex;
            st.isColored = juniCheckBox02.Checked;
            data.TimeColoredList[1] = st;

            // 3位タイムの戦績色・色づけ有無
            st.color = juniComboBox03.SelectedIndex;
            st.isColored = juniCheckBox03.Checked;
            data.TimeColoredList[2] = st;

            // 表示設定の値変更フラグを初期化
            IsChangeValue = false;
        }

        #region 初期化処理

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SetUpSenseki()
        {
            //初期化
            InitializeComponent();

            // 貼り付け
            InitializeControl();

            // 値設定
            InitializeValue();

            // データ値設定
            InitializeData();

            // 表示設定の値変更フラグを初期化
            IsChangeValue = false;
        }

        /// <summary>
        /// IComponent の Dispose メソッドのオーバーライド
        /// </summary>
        /// <param name="disposing">破棄するかどうか。(Disposeメソッドはtrue)</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here on explicit disposal; base.Dispose
            // disposes the child controls through the Controls collection.
            if (disposing && ( components != null ))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Draw《描画処理》
        /// </summary>
        /// <param name="graphics"></param>
        protected override void OnPaint(PaintEventArgs graphics)
        {
            Graphics g = graphics.Graphics;
            // Label text is drawn without antialiasing, snapped to the pixel grid.
            g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;


            //--------------------------------------
            // ペン・矩形描画
            //--------------------------------------
            Pen p1 = new Pen(Color.FromArgb(131, 131, 136));
            // Each group gets a dark outer frame and a light inner frame inset one pixel on every
            // side, for example 0,29,398,94 and 1,30,396,92. A width of 398 draws pixels 0 to 398,
            // which spans the control's full 399-pixel width.
            Pen p2 = new Pen(Color.FromArgb(218, 219, 220));

            // 矩形（枠）描画
            g.DrawRectangle(
                p1,
                sensekiGroupBox01
            );

            g.DrawRectangle(
                p2,
                sensekiGroupBox02
            );

            g.DrawRectangle(
                p1,
                sensekiGroupBox03
            );

            // The frames must be drawn before the title areas are filled, because the fills at y
            // 20 to 36 and y 126 to 142 paint over the frame tops at y 29 to 30 and y 135 to 136.
            // This makes each title break the border line, with the radio button at y 24 or y 130
            // sitting inside it.
            g.DrawRectangle(
                p2,
                sensekiGroupBox04
            );


            //--------------------------------------
            // 矩形（領域）描画
            //--------------------------------------
            // タイトル1の領域
            g.FillRectangle(
                ClassConst.BaseBrush,
                sensekiTitle1
                );

            // タイトル2の領域
            g.FillRectangle(
                ClassConst.BaseBrush,
                sensekiTitle2
                );


            //--------------------------------------
            // 文字描画
            //--------------------------------------
            // 説明
            g.DrawString(
                "気になる情報に背景をつけ、戦績欄で目立たせることができます。",
                ClassConst.FontMSP9,
                ClassConst.BlackBrush,
                sensekiMemo
                );

            // 色付け設定
            g.DrawString(
                "1～3着時の戦績に色づけ",
                ClassConst.FontMSP9,
                ClassConst.BlackBrush,
                sensekiTitlePoint1
                );

            // 色付け設定
            g.DrawString(
                "1～3着時の上りタイムに色づけ",
                ClassConst.FontMSP9,
                ClassConst.BlackBrush,
                sensekiTitlePoint2
                );

            // 1着設定
            g.DrawString(
                "1着" + "　　　　　　　　　　" + "この着順に色づけ",
                ClassConst.FontMSP9,
                ClassConst.BlackBrush,
                sensekiLabelPoint1
                );

            // 2着設定
            g.DrawString(
                "2着" + "　　　　　　　　　　" + "この着順に色づけ",
                ClassConst.FontMSP9,
                ClassConst.BlackBrush,
                sensekiLabelPoint2
                );

            // 3着設定
            g.DrawString(
                "3着" + "　　　　　　　　　　" + "この着順に色づけ",
                ClassConst.FontMSP9,
                ClassConst.BlackBrush,
                sensekiLabelPoint3
                );

            // 1位タイム設定
            g.DrawString(
                "1位" + "　　　　　　　　　　" + "この順位に色づけ",
                ClassConst.FontMSP9,
                ClassConst.BlackBrush,
                sensekiLabelPoint4
                );

            // 2位タイム設定
            g.DrawString(
                "2位" + "　　　　　　　　　　" + "この順位に色づけ",
                ClassConst.FontMSP9,
                ClassConst.BlackBrush,
                sensekiLabelPoint5
                );

            // 3位タイム設定
            g.DrawString(
                "3位" + "　　　　　　　　　　" + "この順位に色づけ",
                ClassConst.FontMSP9,
                ClassConst.BlackBrush,
                sensekiLabelPoint6
                );

            //--------------------------------------
            // 描画領域 解放
            //--------------------------------------
            // Both pens are created on every paint and released here.
            p1.Dispose();
            p2.Dispose();
        }

        /// <summary>
        /// InitializeControl
        /// </summary>
        /// <summary>
        /// コントロールの貼り付け
        /// </summary>
        private void InitializeControl()
        {
            // 背景色
            this.BackColor = ClassConst.BaseBrush.Color;

            // コンポーボックスの背景色
            chakuComboBox01.BackColor = Color.White;
            // Only the three finishing-position combos get a white back color; the time combos
            // keep the designer default.
            chakuComboBox02.BackColor = Color.White;
            chakuComboBox03.BackColor = Color.White;
        }

        /// <summary>
        /// 値の初期化
        /// </summary>
        private void InitializeValue()
        {

            // 着順色設定値
            chakuComboBox01.Items.Add(CMN.HorseNo1Color);
            // Every combo receives the same three colors in the same order, so SelectedIndex 0, 1
            // and 2 mean the same color in every row. This must run before InitializeData assigns
            // SelectedIndex, which would throw on an empty item list.
            chakuComboBox01.Items.Add(CMN.HorseNo2Color);
            chakuComboBox01.Items.Add(CMN.HorseNo3Color);

            chakuComboBox02.Items.Add(CMN.HorseNo1Color);
            chakuComboBox02.Items.Add(CMN.HorseNo2Color);
            chakuComboBox02.Items.Add(CMN.HorseNo3Color);

            chakuComboBox03.Items.Add(CMN.HorseNo1Color);
            chakuComboBox03.Items.Add(CMN.HorseNo2Color);
            chakuComboBox03.Items.Add(CMN.HorseNo3Color);

            // 時計色設定値
            juniComboBox01.Items.Add(CMN.HorseNo1Color);
            juniComboBox01.Items.Add(CMN.HorseNo2Color);
            juniComboBox01.Items.Add(CMN.HorseNo3Color);

            juniComboBox02.Items.Add(CMN.HorseNo1Color);
            juniComboBox02.Items.Add(CMN.HorseNo2Color);
            juniComboBox02.Items.Add(CMN.HorseNo3Color);

            juniComboBox03.Items.Add(CMN.HorseNo1Color);
            juniComboBox03.Items.Add(CMN.HorseNo2Color);
            juniComboBox03.Items.Add(CMN.HorseNo3Color);

        }

        /// <summary>
        /// DrawItemイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SensekiColoredComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // DrawItem is raised with index -1 when the box has no selection, and nothing is drawn
            // in that case.
            if ( e.Index == -1 )
            {
                return;
            }

            // The items are Color values, so the item is unboxed straight to Color for the swatch.
            ComboBox cb = (ComboBox)sender;
            Bitmap bmp = new Bitmap(
                e.Bounds.Width,
                e.Bounds.Height
                );

            // The swatch is painted into a bitmap of the item's size and then copied to e.Bounds.
            // The fixed 57 by 22 fill exceeds the 14-pixel item height and is clipped to the
            // bitmap, so the whole item turns that color. No highlight or focus rectangle is
            // drawn.
            Graphics g = Graphics.FromImage(bmp);

            //--------------------------------------
            // 背景描画
            //--------------------------------------
            g.FillRectangle(
                new SolidBrush((Color)cb.Items[e.Index]),
                new Rectangle(0, 0, 57, 22)
                );

            // 戻す
            e.Graphics.DrawImage(bmp, e.Bounds);

            //--------------------------------------
            // 描画領域 解放
            //--------------------------------------
            g.Dispose();
            bmp.Dispose();

        }

        /// <summary>
        /// ラジオボタン、チェックボックス、コンボボックスの更新時に呼ばれる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_Updated(object sender, EventArgs e)
        {
            // 更新されたのでフラグをtrueに
            IsChangeValue = true;
        }

        /// <summary>
        /// データ値の初期化
        /// </summary>
        private void InitializeData()
        {
            // Copies data into the controls. Each row defaults to its own color index and a
            // checked box, and a stored record overrides these defaults when the list is not
            // empty.
            ComboBox[] cb = new ComboBox[3];
            CheckBox[] chk = new CheckBox[3];

            // Both radio buttons are cleared first so that neither stays selected when data has
            // both flags false.
            sensekiRadioButton01.Checked = false;
            sensekiRadioButton02.Checked = false;

            // 着順に色付けする
            if ( data.isColoredResult )
            {
                sensekiRadioButton01.Checked = true;
            }

            // タイムで色付けする
            if ( data.isColoredTime )
            {
                // Radio buttons with the default AutoCheck under the same parent exclude each
                // other. If data has both flags true, checking this button unchecks the first, and
                // only the time option stays selected.
                sensekiRadioButton02.Checked = true;
            }

            cb[0] = chakuComboBox01;
            cb[1] = chakuComboBox02;
            cb[2] = chakuComboBox03;
            int iCount = 0;
            StResultColored record;

            foreach ( ComboBox c in cb )
            {
                // The default is the row's own index, so the second row (iCount 1) starts on the
                // second color.
                c.SelectedIndex = iCount;

                // ファイルに設定値があれば
                if ( data.ResultColoredList.Count > 0 )
                {
                    // A non-empty list is read at indexes 0 to 2 here and in the loops below, so a
                    // stored list is expected to hold all three records.
                    record = data.ResultColoredList[iCount];

                    // Only a stored color of 0, 1 or 2 is applied, matching the three items; a
                    // stored 5, for example, keeps the default. Setting SelectedIndex in code does
                    // not raise SelectionChangeCommitted, so these lines do not touch the change
                    // flag.
                    if ( record.color >= 0 && record.color <= 2 )
                    {
                        record = data.ResultColoredList[iCount];
                        c.SelectedIndex = record.color;
                    }
                }
                iCount++;
            }

            chk[0] = chakuCheckBox01;
            chk[1] = chakuCheckBox02;
            chk[2] = chakuCheckBox03;
            iCount = 0;

            foreach ( CheckBox c in chk )
            {
                //値初期化
                c.Checked = true;

                // Boxes start checked and are cleared only when a stored record has isColored
                // false.
                if ( data.ResultColoredList.Count > 0 )
                {
                    record = data.ResultColoredList[iCount];
                    if ( record.isColored == false )
                    {
                        c.Checked = false;
                    }
                }
                iCount++;
            }

            // The same arrays are reused for the time rows, and iCount restarts at 0 so that
            // records line up with ranks 1 to 3.
            cb[0] = juniComboBox01;
            cb[1] = juniComboBox02;
            cb[2] = juniComboBox03;
            iCount = 0;

            foreach ( ComboBox c in cb )
            {
                c.SelectedIndex = iCount;

                // ファイルに設定値があれば
                if ( data.TimeColoredList.Count > 0 )
                {
                    record = data.TimeColoredList[iCount];
                    if ( record.color >= 0 && record.color <= 2 )
                    {
                        record = data.TimeColoredList[iCount];
                        c.SelectedIndex = record.color;
                    }
                }
                iCount++;
            }

            chk[0] = juniCheckBox01;
            chk[1] = juniCheckBox02;
            chk[2] = juniCheckBox03;
            iCount = 0;

            foreach ( CheckBox c in chk )
            {
                //値初期化
                c.Checked = true;

                if ( data.TimeColoredList.Count > 0 )
                {
                    record = data.TimeColoredList[iCount];
                    if ( record.isColored == false )
                    {
                        c.Checked = false;
                    }
                }
                iCount++;
            }

        }
        #endregion

        #region 自動生成

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.sensekiRadioButton01 = new System.Windows.Forms.RadioButton();
            this.sensekiRadioButton02 = new System.Windows.Forms.RadioButton();
            this.chakuComboBox01 = new System.Windows.Forms.ComboBox();
            this.chakuComboBox02 = new System.Windows.Forms.ComboBox();
            this.chakuComboBox03 = new System.Windows.Forms.ComboBox();
            this.juniComboBox03 = new System.Windows.Forms.ComboBox();
            this.juniComboBox02 = new System.Windows.Forms.ComboBox();
            this.juniComboBox01 = new System.Windows.Forms.ComboBox();
            this.chakuCheckBox01 = new System.Windows.Forms.CheckBox();
            this.chakuCheckBox02 = new System.Windows.Forms.CheckBox();
            this.chakuCheckBox03 = new System.Windows.Forms.CheckBox();
            this.juniCheckBox01 = new System.Windows.Forms.CheckBox();
            this.juniCheckBox02 = new System.Windows.Forms.CheckBox();
            this.juniCheckBox03 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // sensekiRadioButton01
            // 
            this.sensekiRadioButton01.AutoSize = true;
            this.sensekiRadioButton01.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sensekiRadioButton01.Location = new System.Drawing.Point(17, 24);
            this.sensekiRadioButton01.Name = "sensekiRadioButton01";
            this.sensekiRadioButton01.Size = new System.Drawing.Size(14, 13);
            this.sensekiRadioButton01.TabIndex = 0;
            this.sensekiRadioButton01.TabStop = true;
            this.sensekiRadioButton01.UseVisualStyleBackColor = true;
            this.sensekiRadioButton01.CheckedChanged += new System.EventHandler(this.Control_Updated);
            // 
            // sensekiRadioButton02
            // 
            this.sensekiRadioButton02.AutoSize = true;
            this.sensekiRadioButton02.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sensekiRadioButton02.Location = new System.Drawing.Point(17, 130);
            this.sensekiRadioButton02.Name = "sensekiRadioButton02";
            this.sensekiRadioButton02.Size = new System.Drawing.Size(14, 13);
            this.sensekiRadioButton02.TabIndex = 1;
            this.sensekiRadioButton02.TabStop = true;
            this.sensekiRadioButton02.UseVisualStyleBackColor = true;
            this.sensekiRadioButton02.CheckedChanged += new System.EventHandler(this.Control_Updated);
            // 
            // chakuComboBox01
            // 
            this.chakuComboBox01.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.chakuComboBox01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chakuComboBox01.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chakuComboBox01.FormattingEnabled = true;
            this.chakuComboBox01.ItemHeight = 14;
            this.chakuComboBox01.Location = new System.Drawing.Point(34, 44);
            this.chakuComboBox01.Name = "chakuComboBox01";
            this.chakuComboBox01.Size = new System.Drawing.Size(57, 20);
            this.chakuComboBox01.TabIndex = 2;
            this.chakuComboBox01.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.SensekiColoredComboBox_DrawItem);
            this.chakuComboBox01.SelectionChangeCommitted += new System.EventHandler(this.Control_Updated);
            // 
            // chakuComboBox02
            // 
            this.chakuComboBox02.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.chakuComboBox02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chakuComboBox02.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chakuComboBox02.FormattingEnabled = true;
            this.chakuComboBox02.ItemHeight = 14;
            this.chakuComboBox02.Location = new System.Drawing.Point(34, 70);
            this.chakuComboBox02.Name = "chakuComboBox02";
            this.chakuComboBox02.Size = new System.Drawing.Size(57, 20);
            this.chakuComboBox02.TabIndex = 4;
            this.chakuComboBox02.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.SensekiColoredComboBox_DrawItem);
            this.chakuComboBox02.SelectionChangeCommitted += new System.EventHandler(this.Control_Updated);
            // 
            // chakuComboBox03
            // 
            this.chakuComboBox03.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.chakuComboBox03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chakuComboBox03.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chakuComboBox03.FormattingEnabled = true;
            this.chakuComboBox03.ItemHeight = 14;
            this.chakuComboBox03.Location = new System.Drawing.Point(34, 96);
            this.chakuComboBox03.Name = "chakuComboBox03";
            this.chakuComboBox03.Size = new System.Drawing.Size(57, 20);
            this.chakuComboBox03.TabIndex = 6;
            this.chakuComboBox03.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.SensekiColoredComboBox_DrawItem);
            this.chakuComboBox03.SelectionChangeCommitted += new System.EventHandler(this.Control_Updated);
            // 
            // juniComboBox03
            // 
            this.juniComboBox03.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.juniComboBox03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.juniComboBox03.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.juniComboBox03.FormattingEnabled = true;
            this.juniComboBox03.ItemHeight = 14;
            this.juniComboBox03.Location = new System.Drawing.Point(34, 202);
            this.juniComboBox03.Name = "juniComboBox03";
            this.juniComboBox03.Size = new System.Drawing.Size(57, 20);
            this.juniComboBox03.TabIndex = 12;
            this.juniComboBox03.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.SensekiColoredComboBox_DrawItem);
            this.juniComboBox03.SelectionChangeCommitted += new System.EventHandler(this.Control_Updated);
            // 
            // juniComboBox02
            // 
            this.juniComboBox02.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.juniComboBox02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.juniComboBox02.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.juniComboBox02.FormattingEnabled = true;
            this.juniComboBox02.ItemHeight = 14;
            this.juniComboBox02.Location = new System.Drawing.Point(34, 176);
            this.juniComboBox02.Name = "juniComboBox02";
            this.juniComboBox02.Size = new System.Drawing.Size(57, 20);
            this.juniComboBox02.TabIndex = 10;
            this.juniComboBox02.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.SensekiColoredComboBox_DrawItem);
            this.juniComboBox02.SelectionChangeCommitted += new System.EventHandler(this.Control_Updated);
            // 
            // juniComboBox01
            // 
            this.juniComboBox01.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.juniComboBox01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.juniComboBox01.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.juniComboBox01.FormattingEnabled = true;
            this.juniComboBox01.ItemHeight = 14;
            this.juniComboBox01.Location = new System.Drawing.Point(34, 150);
            this.juniComboBox01.Name = "juniComboBox01";
            this.juniComboBox01.Size = new System.Drawing.Size(57, 20);
            this.juniComboBox01.TabIndex = 8;
            this.juniComboBox01.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.SensekiColoredComboBox_DrawItem);
            this.juniComboBox01.SelectionChangeCommitted += new System.EventHandler(this.Control_Updated);
            // 
            // chakuCheckBox01
            // 
            this.chakuCheckBox01.AutoSize = true;
            this.chakuCheckBox01.Location = new System.Drawing.Point(102, 47);
            this.chakuCheckBox01.Name = "chakuCheckBox01";
            this.chakuCheckBox01.Size = new System.Drawing.Size(15, 14);
            this.chakuCheckBox01.TabIndex = 3;
            this.chakuCheckBox01.UseVisualStyleBackColor = true;
            this.chakuCheckBox01.CheckedChanged += new System.EventHandler(this.Control_Updated);
            // 
            // chakuCheckBox02
            // 
            this.chakuCheckBox02.AutoSize = true;
            this.chakuCheckBox02.Location = new System.Drawing.Point(102, 73);
            this.chakuCheckBox02.Name = "chakuCheckBox02";
            this.chakuCheckBox02.Size = new System.Drawing.Size(15, 14);
            this.chakuCheckBox02.TabIndex = 5;
            this.chakuCheckBox02.UseVisualStyleBackColor = true;
            this.chakuCheckBox02.CheckedChanged += new System.EventHandler(this.Control_Updated);
            // 
            // chakuCheckBox03
            // 
            this.chakuCheckBox03.AutoSize = true;
            this.chakuCheckBox03.Location = new System.Drawing.Point(102, 99);
            this.chakuCheckBox03.Name = "chakuCheckBox03";
            this.chakuCheckBox03.Size = new System.Drawing.Size(15, 14);
            this.chakuCheckBox03.TabIndex = 7;
            this.chakuCheckBox03.UseVisualStyleBackColor = true;
            this.chakuCheckBox03.CheckedChanged += new System.EventHandler(this.Control_Updated);
            // 
            // juniCheckBox01
            // 
            this.juniCheckBox01.AutoSize = true;
            this.juniCheckBox01.Location = new System.Drawing.Point(102, 153);
            this.juniCheckBox01.Name = "juniCheckBox01";
            this.juniCheckBox01.Size = new System.Drawing.Size(15, 14);
            this.juniCheckBox01.TabIndex = 9;
            this.juniCheckBox01.UseVisualStyleBackColor = true;
            this.juniCheckBox01.CheckedChanged += new System.EventHandler(this.Control_Updated);
            // 
            // juniCheckBox02
            // 
            this.juniCheckBox02.AutoSize = true;
            this.juniCheckBox02.Location = new System.Drawing.Point(102, 179);
            this.juniCheckBox02.Name = "juniCheckBox02";
            this.juniCheckBox02.Size = new System.Drawing.Size(15, 14);
            this.juniCheckBox02.TabIndex = 11;
            this.juniCheckBox02.UseVisualStyleBackColor = true;
            this.juniCheckBox02.CheckedChanged += new System.EventHandler(this.Control_Updated);
            // 
            // juniCheckBox03
            // 
            this.juniCheckBox03.AutoSize = true;
            this.juniCheckBox03.Location = new System.Drawing.Point(102, 205);
            this.juniCheckBox03.Name = "juniCheckBox03";
            this.juniCheckBox03.Size = new System.Drawing.Size(15, 14);
            this.juniCheckBox03.TabIndex = 13;
            this.juniCheckBox03.UseVisualStyleBackColor = true;
            this.juniCheckBox03.CheckedChanged += new System.EventHandler(this.Control_Updated);
            // 
            // SetUpSenseki
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.juniCheckBox03);
            this.Controls.Add(this.juniCheckBox02);
            this.Controls.Add(this.chakuCheckBox03);
            this.Controls.Add(this.juniCheckBox01);
            this.Controls.Add(this.chakuCheckBox02);
            this.Controls.Add(this.chakuCheckBox01);
            this.Controls.Add(this.juniComboBox03);
            this.Controls.Add(this.juniComboBox02);
            this.Controls.Add(this.juniComboBox01);
            this.Controls.Add(this.chakuComboBox03);
            this.Controls.Add(this.chakuComboBox02);
            this.Controls.Add(this.chakuComboBox01);
            this.Controls.Add(this.sensekiRadioButton02);
            this.Controls.Add(this.sensekiRadioButton01);
            this.Name = "SetUpSenseki";
            this.Size = new System.Drawing.Size(399, 297);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region 「戦績」の矩形エリア・文字開始位置座標・色

        // 1行目 大枠
        private Rectangle sensekiGroupBox01 = new Rectangle(0, 29, 398, 94);

        // 1行目 薄枠
        private Rectangle sensekiGroupBox02 = new Rectangle(1, 30, 396, 92);

        // 2行目 大枠 
        private Rectangle sensekiGroupBox03 = new Rectangle(0, 135, 398, 94);

        // 2行目 薄枠 
        private Rectangle sensekiGroupBox04 = new Rectangle(1, 136, 396, 92);

        // 1行目のタイトルの領域
        private Rectangle sensekiTitle1 = new Rectangle(15, 20, 157, 17);

        // 2行目のタイトルの領域
        private Rectangle sensekiTitle2 = new Rectangle(15, 126, 181, 17);

        // 説明文
        private Point sensekiMemo = new Point(3, 3);

        // 1行目のタイトル
        private Point sensekiTitlePoint1 = new Point(33, 21);

        // 2行目のタイトル
        private Point sensekiTitlePoint2 = new Point(33, 127);

        // 1着時の文言
        private Point sensekiLabelPoint1 = new Point(5,45);

        // 2着時の文言
        private Point sensekiLabelPoint2 = new Point(5,71);

        // ３着時の文言
        private Point sensekiLabelPoint3 = new Point(5,97);

        // 1位タイムの文言
        private Point sensekiLabelPoint4 = new Point(5,151);

        // 2位タイムの文言
        private Point sensekiLabelPoint5 = new Point(5,177);

        // ３位タイムの文言
        private Point sensekiLabelPoint6 = new Point(5,203);

        #endregion

        #region メンバ変数

        /// <summary>
        /// Row n of the chaku controls pairs with ResultColoredList[n-1], and row n of the juni
        /// controls pairs with TimeColoredList[n-1], in both InitializeData and SetSetUpSenseki.
        /// </summary>
        private RadioButton sensekiRadioButton01;
        private RadioButton sensekiRadioButton02;
        private ComboBox chakuComboBox01;
        private ComboBox chakuComboBox02;
        private ComboBox chakuComboBox03;
        private ComboBox juniComboBox03;
        private ComboBox juniComboBox02;
        private ComboBox juniComboBox01;
        private CheckBox chakuCheckBox01;
        private CheckBox chakuCheckBox02;
        private CheckBox chakuCheckBox03;
        private CheckBox juniCheckBox01;
        private CheckBox juniCheckBox02;
        private CheckBox juniCheckBox03;

        #endregion

        #endregion

    }
}
