/*
 * Implements a WinForms control that paints three rows of 21 image buttons (18 numbered buttons
 * plus all, mark and clear) and turns mouse clicks into number selections. The selection rules
 * come from SetPattern, which reads sikibetuType, housikiType and nagasiType. Each row's
 * selections live in buttonStates. Per-row counters cap how many picks a row takes, and in bracket
 * mode per-bracket counters cap how often a bracket is used across rows. The mouse down, up, move
 * and leave handlers drive every state change; after each completed click, CombCalc counts the
 * combinations and ShowMessage reports the count, while GetCombNumber and GetButtonState read the
 * selections back as strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using Com.Solvaza.Data;

namespace Com.Solvaza.Common
{
    /// <summary>
    /// The control stays hidden after construction. Init sets Visible to false and puts every
    /// button into the undrawn visible state. A caller must therefore run one of the SetPattern
    /// overloads, which both end by setting Visible to true, before anything appears or can be
    /// clicked.
    /// </summary>
    public class NumberButtons : UserControl
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Normal-state images, one per column. Columns 0 to 17 are the numbered buttons loaded by
        /// SetResouce, and 18 to 20 are the all, mark and clear buttons loaded in Init. The length
        /// 21 also bounds every loop that paints, hit-tests or resets a whole row, so adding a
        /// column means growing all four image arrays, buttonSize and buttonStates together.
        /// </summary>
        private readonly Image[] normalButtonImages = new Image[21];
        /// <summary>
        /// Hover images. OnPaint also uses them for selected (active) buttons, so a selection looks
        /// like a button that stays highlighted.
        /// </summary>
        private readonly Image[] overButtonImages = new Image[21];
        /// <summary>
        /// Pressed images, drawn for push, push_active and push_normal alike. While a button is
        /// held down, its picture does not show whether the release will select or deselect it.
        /// </summary>
        private readonly Image[] pushButtonImages = new Image[21];
        /// <summary>
        /// Greyed images for the unable state, one per column like the other image arrays.
        /// </summary>
        private readonly Image[] unableButtonImages = new Image[21];

        /// <summary>
        /// Label drawn to the left of each of the three rows. SetPattern picks it from the mode and
        /// from _isOdd; the parameterless SetPattern and SetButtonStates_Unable blank all three.
        /// </summary>
        private readonly String[] headerString = new String[3];

        /// <summary>
        /// Per-button display and interaction state. When selecting, the mouse handlers move a
        /// button through normal, over, push_normal and active; when deselecting, through active,
        /// push_active and normal. Mouse down ignores unable and visible entirely.
        /// </summary>
        public enum ButtonStatesType
        {
            /// <summary>
            /// Enabled and unselected. Drawn with the normal image; mouse down turns it into
            /// push_normal.
            /// </summary>
            normal = 1,
            /// <summary>
            /// Pressed with no selection meaning attached. MouseUp's fallback loop and nothing else
            /// returns it to normal.
            /// </summary>
            push,
            /// <summary>
            /// Hover highlight, set by MouseMove only while no press is in progress. Mouse down
            /// treats it the same as normal.
            /// </summary>
            over,
            /// <summary>
            /// Selected. Counted by CombCalc, listed by GetCombNumber and GetButtonState, and drawn
            /// with the hover image.
            /// </summary>
            active,
            /// <summary>
            /// Disabled: drawn grey and ignored by mouse down. Used for cancelled entries, for
            /// entries beyond the current count, and for entries locked out by picks in the same or
            /// another row.
            /// </summary>
            unable,
            /// <summary>
            /// Not drawn, because OnPaint has no branch for this value, and ignored by mouse down,
            /// so the button is effectively hidden. Whole rows not used by the current mode are set
            /// to it.
            /// </summary>
            visible,
            /// <summary>
            /// Held down on a selected button. Releasing over it runs
            /// NumberButtons_MouseClick_Active and leaves the button normal; leaving the control
            /// reverts it to active.
            /// </summary>
            push_active,
            /// <summary>
            /// Held down on an enabled, unselected button. Releasing over it runs
            /// NumberButtons_MouseClick_Normal and leaves a numbered button active; leaving the
            /// control reverts it to normal.
            /// </summary>
            push_normal,
            /// <summary>
            /// No branch in OnPaint draws this value.
            /// </summary>
            none = -1,
        }

        /// <summary>
        /// Mode values stored by SetPattern. Every click handler, CombCalc and GetCombNumber branch
        /// on them, so they must match the states SetPattern built, or the counts and strings stop
        /// agreeing with the painted selection.
        /// </summary>
        ClassConst.SikibetuType sikibetuType;
        ClassConst.HousikiType housikiType;
        /// <summary>
        /// Read only in nagasi modes. It chooses exacta first versus second placement, trio one
        /// versus two fixed entries, and, for trifecta, which place or places are fixed.
        /// </summary>
        ClassConst.NagasiType nagasiType;
        /// <summary>
        /// Set by SetPattern or SetMulti. In exacta and trifecta nagasi modes it makes
        /// GetCombNumber emit every ordering and makes CombCalc multiply its count to match (by 2,
        /// 3 or 6); bracket nagasi's count also doubles when the mode is exacta.
        /// </summary>
        private Boolean isMulti;

        /// <summary>
        /// Number of numbered columns. It also bounds the bit masks in the CombCalc_Form methods
        /// and Biton, which use bits 0 to 17, and sizes the default cancel and mark arrays.
        /// </summary>
        private const Int32 NUMBERBUTTON_NUM = 18;
        /// <summary>
        /// Column indexes of the three command buttons that follow the 18 numbered ones. Init and
        /// SetButtonStates also write column 18 by its literal value, so these constants and those
        /// literals must change together. MouseUp treats any column at or above ALLBUTTON_INDEX as
        /// a command button that ends in the over state.
        /// </summary>
        private const Int32 CLEARBUTTON_INDEX = 20;
        private const Int32 MARKBUTTON_INDEX = 19;
        private const Int32 ALLBUTTON_INDEX = 18;

        /// <summary>
        /// Entry count passed to SetPattern as horseNum. Row-wide loops in the click, clear and
        /// mark handlers run only over columns below it. BracketPattern uses it to decide how many
        /// entries share each bracket.
        /// </summary>
        private Int32 maxHorseNumber;
        /// <summary>
        /// Maximum picks per row, set by SetPattern: 1, 2 or 3 for fixed-size rows, 99 (more than
        /// the 18 buttons a row has) for rows without a limit, and 0 for rows not in use.
        /// </summary>
        private Int32[] canPushButtonNum_Row = new Int32[3];
        /// <summary>
        /// Picks still allowed in each row. Several select handlers decrement it and the matching
        /// deselect handlers increment it; ClearButton_MouseClick resets it to the maximum. A value
        /// equal to canPushButtonNum_Row means the row has nothing selected, which the deselect
        /// handlers use as an early-return guard.
        /// </summary>
        private Int32[] canPushButtonRestNum_Row = new Int32[3];
        /// <summary>
        /// Bracket mode only: how many non-cancelled entries BracketPattern placed in each of the 8
        /// brackets. Zero leaves that bracket unable, one forbids pairing the bracket with itself,
        /// and two or more allow it.
        /// </summary>
        private Int32[] canPushButtonNum = new Int32[8];
        /// <summary>
        /// Bracket mode only: how many more times each bracket can be picked across both rows,
        /// starting at canPushButtonNum. When it reaches 0, the bracket is made unable in the row
        /// that has not picked it.
        /// </summary>
        private Int32[] canPushButtonRestNum = new Int32[8];
        /// <summary>
        /// Entries flagged true are set unable by SetButtonStates and skipped by the clear and mark
        /// handlers. SetPattern replaces this array with the caller's array reference. The array
        /// must therefore have at least 18 entries, and later changes by the caller are seen here.
        /// </summary>
        private Boolean[] isCancelHorse = new Boolean[NUMBERBUTTON_NUM];
        /// <summary>
        /// Entries the mark button selects. SetPattern replaces this array by reference in the same
        /// way as isCancelHorse.
        /// </summary>
        private Boolean[] isMarkHorse = new Boolean[NUMBERBUTTON_NUM];
        /// <summary>
        /// True from a mouse down on an enabled button until the next mouse up handles it. MouseUp
        /// returns at once while it is false, and MouseMove shows no hover while it is true.
        /// </summary>
        private Boolean isDown = false;
        /// <summary>
        /// Paint and hit-test rectangle of each button per row, computed once in Init from the
        /// image sizes. OnPaint, the mouse handlers and every Invalidate call read it.
        /// </summary>
        private Rectangle[,] buttonSize = new Rectangle[3, 21];
        /// <summary>
        /// Chooses between the two layouts and image sets in Init, and the label style in
        /// SetPattern and OnPaint.
        /// </summary>
        private Boolean _isOdd = true;

        /// <summary>
        /// State of each [row, column] button. It is the single source that the painter, the click
        /// rules, CombCalc and GetCombNumber all read.
        /// </summary>
        private ButtonStatesType[,] buttonStates = new ButtonStatesType[3, 21];

        #region Public Property
        /// <summary>
        /// Setting this later changes only the flag. Images, rectangles and Size were fixed by Init
        /// from the constructor argument, so a later change affects only the header text chosen by
        /// the next SetPattern and the label and separator drawing in OnPaint.
        /// </summary>
        public Boolean IsOdd
        {
            get
            {
                return _isOdd;

            }
            set
            {
                _isOdd = value;
            }

        }
        #endregion

        #region Delegate Definition
        /// <summary>
        /// Signature of the combination-count callback; the argument is the value CombCalc returns.
        /// </summary>
        public delegate void ShowMessageDelegate(Int32 msg);
        /// <summary>
        /// Public field called by Inform_BettingPattern after each completed click and after
        /// SetMulti. The call sits inside an empty catch, so an unassigned delegate or a throwing
        /// handler is silently ignored.
        /// </summary>
        public ShowMessageDelegate ShowMessage;
        #endregion

        #region Constructor
        /// <summary>
        /// Uses the IsOdd layout and its smaller command images.
        /// </summary>
        public NumberButtons()
        {
            Init(true);
        }

        /// <summary>
        /// isOdds picks the layout and image set for the lifetime of the control; see Init.
        /// </summary>
        public NumberButtons(Boolean isOdds)
        {
            Init(isOdds);
        }

        /// <summary>
        /// Builds the control in a fixed order. InitializeComponent wires the mouse handlers,
        /// SetResouce loads the numbered images, and the command images are chosen for the layout.
        /// Only then are the rectangles computed, because each one reads the width and height of
        /// the image in its column. Finally every button is set to visible, so nothing is drawn
        /// before SetPattern runs.
        /// </summary>
        private void Init(Boolean isOdds)
        {
            InitializeComponent();

            _isOdd = isOdds;

            // Kept hidden until SetPattern has built a real state table.
            this.Visible = false;

            SetResouce();

            // The IsOdd layout uses the smaller command images and two spacing variants chosen by
            // CMN.isVertical. The other layout uses larger command images with its own spacing.
            if (_isOdd)
            {
                // Fixed client size for this layout; the rectangles computed below must fit inside
                // it.
                this.Size = new Size(532, 74);


                // Columns 18 to 20 need their own images for each state, because SetResouce fills
                // only columns 0 to 17.
                normalButtonImages[18] = TorrelinResource.button_z_1;
                normalButtonImages[MARKBUTTON_INDEX] = TorrelinResource.button_s_1;
                normalButtonImages[CLEARBUTTON_INDEX] = TorrelinResource.button_c_1;
                overButtonImages[18] = TorrelinResource.button_z_2;
                overButtonImages[MARKBUTTON_INDEX] = TorrelinResource.button_s_2;
                overButtonImages[CLEARBUTTON_INDEX] = TorrelinResource.button_c_2;
                pushButtonImages[18] = TorrelinResource.button_z_3;
                pushButtonImages[MARKBUTTON_INDEX] = TorrelinResource.button_s_3;
                pushButtonImages[CLEARBUTTON_INDEX] = TorrelinResource.button_c_3;
                unableButtonImages[18] = TorrelinResource.button_z_none;
                unableButtonImages[MARKBUTTON_INDEX] = TorrelinResource.button_s_none;
                unableButtonImages[CLEARBUTTON_INDEX] = TorrelinResource.button_c_none;

                // With CMN.isVertical set, numbered buttons get a 3-pixel gap between them and
                // start 45 pixels in, which leaves room for the row label.
                if (CMN.isVertical)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        for (int j = 0; j < normalButtonImages.Length - 3; j++)
                        {
                            // Each numbered button sits one image width plus 3 pixels to the right
                            // of the previous one, and rows are one image height plus 4 pixels
                            // apart. With 30×20 images, column 2 of row 1 starts at x =
                            // (30+3)*2+45 = 111, y = (20+4)*1 = 24.
                            buttonSize[i, j] = new Rectangle((normalButtonImages[j].Width + 3) * j + 45, (normalButtonImages[j].Height + 4) * i, normalButtonImages[j].Width, normalButtonImages[j].Height);
                        }
                        //全、印、消、のサイズ
                        buttonSize[i, normalButtonImages.Length - 3] = new Rectangle(buttonSize[i, 17].Right + 3, (normalButtonImages[18].Height + 4) * i, normalButtonImages[18].Width, normalButtonImages[18].Height);
                        // The mark and clear buttons chain off the right edge of the button before
                        // them with a 3-pixel gap. Their positions therefore depend on the all
                        // button's rectangle, written just above, already being set.
                        buttonSize[i, normalButtonImages.Length - 2] = new Rectangle(buttonSize[i, 18].Right + 3, (normalButtonImages[19].Height + 4) * i, normalButtonImages[19].Width, normalButtonImages[19].Height);
                        buttonSize[i, normalButtonImages.Length - 1] = new Rectangle(buttonSize[i, 19].Right + 3, (normalButtonImages[20].Height + 4) * i, normalButtonImages[20].Width, normalButtonImages[20].Height);
                    }

                }
                else
                {

                    // Without CMN.isVertical the numbered buttons touch each other and start 40
                    // pixels in.
                    for (int i = 0; i < 3; i++)
                    {
                        for (int j = 0; j < normalButtonImages.Length - 3; j++)
                        {
                            // With 30-pixel-wide images, column 2 starts at x = 30*2+40 = 100, and
                            // column 17 ends at 30*18+40 = 580.
                            buttonSize[i, j] = new Rectangle(normalButtonImages[j].Width * j + 40, (normalButtonImages[j].Height + 4) * i, normalButtonImages[j].Width, normalButtonImages[j].Height);
                        }
                        //全、印、消、のサイズ
                        buttonSize[i, normalButtonImages.Length - 3] = new Rectangle(buttonSize[i, 17].Right + 3, (normalButtonImages[18].Height + 4) * i, normalButtonImages[18].Width, normalButtonImages[18].Height);
                        // Here only the all button keeps a 3-pixel gap; the mark and clear buttons
                        // touch their left neighbours.
                        buttonSize[i, normalButtonImages.Length - 2] = new Rectangle(buttonSize[i, 18].Right, (normalButtonImages[19].Height + 4) * i, normalButtonImages[19].Width, normalButtonImages[19].Height);
                        buttonSize[i, normalButtonImages.Length - 1] = new Rectangle(buttonSize[i, 19].Right, (normalButtonImages[20].Height + 4) * i, normalButtonImages[20].Width, normalButtonImages[20].Height);
                    }
                }
            }
            else
            {
                // Larger fixed size for the non-IsOdd layout.
                this.Size = new Size(755, 86);

                this.SetResouce();

                // Larger command images for this layout, in the same four states.
                normalButtonImages[18] = TorrelinResource.button_zen_1;
                normalButtonImages[MARKBUTTON_INDEX] = TorrelinResource.button_shirushi_1;
                normalButtonImages[CLEARBUTTON_INDEX] = TorrelinResource.button_clear_1;
                overButtonImages[18] = TorrelinResource.button_zen_2;
                overButtonImages[MARKBUTTON_INDEX] = TorrelinResource.button_shirushi_2;
                overButtonImages[CLEARBUTTON_INDEX] = TorrelinResource.button_clear_2;
                pushButtonImages[18] = TorrelinResource.button_zen_3;
                pushButtonImages[MARKBUTTON_INDEX] = TorrelinResource.button_shirushi_3;
                pushButtonImages[CLEARBUTTON_INDEX] = TorrelinResource.button_clear_3;
                unableButtonImages[18] = TorrelinResource.button_zen_none;
                unableButtonImages[MARKBUTTON_INDEX] = TorrelinResource.button_shirushi_none;
                unableButtonImages[CLEARBUTTON_INDEX] = TorrelinResource.button_clear_none;

                for (int i = 0; i < 3; i++)
                {
                    for (int j = 0; j < normalButtonImages.Length - 3; j++)
                    {
                        // Rows are one image height plus 9 pixels apart, and the numbered buttons
                        // touch, starting 45 pixels in.
                        buttonSize[i, j] = new Rectangle(normalButtonImages[j].Width * j + 45, (normalButtonImages[j].Height + 9) * i, normalButtonImages[j].Width, normalButtonImages[j].Height);
                    }
                    //全、印、消、のサイズ
                    buttonSize[i, normalButtonImages.Length - 3] = new Rectangle(buttonSize[i, 17].Right + 7, 30 * i, normalButtonImages[18].Width, normalButtonImages[18].Height);
                    // Command buttons use a fixed 30-pixel row pitch rather than the image height.
                    // Their vertical position matches the numbered buttons of the same row only
                    // when a numbered image is 21 pixels high, since (21+9)*i = 30*i.
                    buttonSize[i, normalButtonImages.Length - 2] = new Rectangle(buttonSize[i, 18].Right, 30 * i, normalButtonImages[19].Width, normalButtonImages[19].Height);
                    buttonSize[i, normalButtonImages.Length - 1] = new Rectangle(buttonSize[i, 19].Right, 30 * i, normalButtonImages[20].Width, normalButtonImages[20].Height);
                }
            }



            //Default
            for (int i = 0; i < 3; i++)
            {
                // Start with all 63 buttons undrawn and unclickable; SetPattern later replaces
                // these states.
                for (int j = 0; j < 21; j++)
                {
                    buttonStates[i, j] = ButtonStatesType.visible;
                }
            }


        }

        /// <summary>
        /// Loads the four state images of the 18 numbered buttons from the resource class into
        /// columns 0 to 17. Both layouts share these images, and the rectangle loops in Init depend
        /// on them being set first.
        /// </summary>
        private void SetResouce()
        {
            normalButtonImages[0] = TorrelinResource.button_1_1;
            normalButtonImages[1] = TorrelinResource.button_2_1;
            normalButtonImages[2] = TorrelinResource.button_3_1;
            normalButtonImages[3] = TorrelinResource.button_4_1;
            normalButtonImages[4] = TorrelinResource.button_5_1;
            normalButtonImages[5] = TorrelinResource.button_6_1;
            normalButtonImages[6] = TorrelinResource.button_7_1;
            normalButtonImages[7] = TorrelinResource.button_8_1;
            normalButtonImages[8] = TorrelinResource.button_9_1;
            normalButtonImages[9] = TorrelinResource.button_10_1;
            normalButtonImages[10] = TorrelinResource.button_11_1;
            normalButtonImages[11] = TorrelinResource.button_12_1;
            normalButtonImages[12] = TorrelinResource.button_13_1;
            normalButtonImages[13] = TorrelinResource.button_14_1;
            normalButtonImages[14] = TorrelinResource.button_15_1;
            normalButtonImages[15] = TorrelinResource.button_16_1;
            normalButtonImages[16] = TorrelinResource.button_17_1;
            normalButtonImages[17] = TorrelinResource.button_18_1;

            overButtonImages[0] = TorrelinResource.button_1_2;
            overButtonImages[1] = TorrelinResource.button_2_2;
            overButtonImages[2] = TorrelinResource.button_3_2;
            overButtonImages[3] = TorrelinResource.button_4_2;
            overButtonImages[4] = TorrelinResource.button_5_2;
            overButtonImages[5] = TorrelinResource.button_6_2;
            overButtonImages[6] = TorrelinResource.button_7_2;
            overButtonImages[7] = TorrelinResource.button_8_2;
            overButtonImages[8] = TorrelinResource.button_9_2;
            overButtonImages[9] = TorrelinResource.button_10_2;
            overButtonImages[10] = TorrelinResource.button_11_2;
            overButtonImages[11] = TorrelinResource.button_12_2;
            overButtonImages[12] = TorrelinResource.button_13_2;
            overButtonImages[13] = TorrelinResource.button_14_2;
            overButtonImages[14] = TorrelinResource.button_15_2;
            overButtonImages[15] = TorrelinResource.button_16_2;
            overButtonImages[16] = TorrelinResource.button_17_2;
            overButtonImages[17] = TorrelinResource.button_18_2;

            pushButtonImages[0] = TorrelinResource.button_1_3;
            pushButtonImages[1] = TorrelinResource.button_2_3;
            pushButtonImages[2] = TorrelinResource.button_3_3;
            pushButtonImages[3] = TorrelinResource.button_4_3;
            pushButtonImages[4] = TorrelinResource.button_5_3;
            pushButtonImages[5] = TorrelinResource.button_6_3;
            pushButtonImages[6] = TorrelinResource.button_7_3;
            pushButtonImages[7] = TorrelinResource.button_8_3;
            pushButtonImages[8] = TorrelinResource.button_9_3;
            pushButtonImages[9] = TorrelinResource.button_10_3;
            pushButtonImages[10] = TorrelinResource.button_11_3;
            pushButtonImages[11] = TorrelinResource.button_12_3;
            pushButtonImages[12] = TorrelinResource.button_13_3;
            pushButtonImages[13] = TorrelinResource.button_14_3;
            pushButtonImages[14] = TorrelinResource.button_15_3;
            pushButtonImages[15] = TorrelinResource.button_16_3;
            pushButtonImages[16] = TorrelinResource.button_17_3;
            pushButtonImages[17] = TorrelinResource.button_18_3;

            unableButtonImages[0] = TorrelinResource.button_1_none;
            unableButtonImages[1] = TorrelinResource.button_2_none;
            unableButtonImages[2] = TorrelinResource.button_3_none;
            unableButtonImages[3] = TorrelinResource.button_4_none;
            unableButtonImages[4] = TorrelinResource.button_5_none;
            unableButtonImages[5] = TorrelinResource.button_6_none;
            unableButtonImages[6] = TorrelinResource.button_7_none;
            unableButtonImages[7] = TorrelinResource.button_8_none;
            unableButtonImages[8] = TorrelinResource.button_9_none;
            unableButtonImages[9] = TorrelinResource.button_10_none;
            unableButtonImages[10] = TorrelinResource.button_11_none;
            unableButtonImages[11] = TorrelinResource.button_12_none;
            unableButtonImages[12] = TorrelinResource.button_13_none;
            unableButtonImages[13] = TorrelinResource.button_14_none;
            unableButtonImages[14] = TorrelinResource.button_15_none;
            unableButtonImages[15] = TorrelinResource.button_16_none;
            unableButtonImages[16] = TorrelinResource.button_17_none;
            unableButtonImages[17] = TorrelinResource.button_18_none;
        }

        #endregion

        #region Designer
        /// <summary>
        /// Standard designer disposal: releases the components container when it exists, then the
        /// base control.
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
        /// Designer setup. It is the only place the four mouse handlers are attached, and those
        /// handlers are the only route by which user input changes buttonStates.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "NumberButtons";
            this.MouseDown += new MouseEventHandler(this.NumberButtons_MouseDown);
            this.MouseMove += new MouseEventHandler(this.NumberButtons_MouseMove);
            this.MouseLeave += new EventHandler(this.NumberButtons_MouseLeave);
            this.MouseUp += new MouseEventHandler(this.NumberButtons_MouseUp);
            this.ResumeLayout(false);
        }
        #endregion

        #region Pattern Setting
        /// <summary>
        /// Rebuilds the current mode from the stored settings. This drops every selection and
        /// resets the per-row counters, and in bracket mode the bracket counters too. The stored
        /// cancel and mark arrays are passed back unchanged.
        /// </summary>
        public void ClearPattern()
        {
            SetPattern(sikibetuType, housikiType, nagasiType, isMulti, maxHorseNumber, isCancelHorse, isMarkHorse);
        }

        /// <summary>
        /// Configures the control for a mode. It stores the arguments, then, for each combination
        /// of sikibetu and housiki (and nagasi where the rows differ), sets which rows are enabled,
        /// whether their all and mark buttons work, their labels, and how many picks each row
        /// allows. Rows not used are hidden with SetButtonStates(row). Every row is rewritten, so
        /// any previous selection is discarded.
        /// </summary>
        public void SetPattern(ClassConst.SikibetuType sikibetu, ClassConst.HousikiType housiki, ClassConst.NagasiType nagasi, Boolean isMulti, Int32 horseNum, Boolean[] cancelHorse, Boolean[] markHorse)
        {
            this.sikibetuType = sikibetu;
            this.housikiType = housiki;
            this.nagasiType = nagasi;
            this.maxHorseNumber = horseNum;
            // Arrays are stored by reference, not copied. SetButtonStates and BracketPattern below
            // read isCancelHorse, so these assignments must come first.
            this.isCancelHorse = cancelHorse;
            this.isMarkHorse = markHorse;
            this.isMulti = isMulti;

            // Hidden while the state table is rewritten, then shown again at the end with the new
            // states.
            this.Visible = false;

            switch (sikibetu)
            {
                // Single row with no pick limit; its all and mark buttons are enabled, and rows 1
                // and 2 are hidden.
                case ClassConst.SikibetuType.win:
                case ClassConst.SikibetuType.show:
                    SetButtonStates(0, horseNum, true, true);
                    SetButtonStates(1);
                    SetButtonStates(2);
                    headerString[0] = "";
                    headerString[1] = "";
                    headerString[2] = "";
                    // The chained assignment sets the limit and the remaining count to the same
                    // value, which marks the row as having no picks yet.
                    canPushButtonNum_Row[0] = (canPushButtonRestNum_Row[0] = 99);
                    // Zero for rows that this mode does not use.
                    canPushButtonNum_Row[1] = (canPushButtonRestNum_Row[1] = 0);
                    canPushButtonNum_Row[2] = (canPushButtonRestNum_Row[2] = 0);
                    break;
                case ClassConst.SikibetuType.bracket:
                    // Bracket mode works on brackets, not entries. BracketPattern must run first,
                    // because it fills canPushButtonNum, which the three-argument SetButtonStates
                    // reads; it also returns how many bracket buttons to enable.
                    Int32 bracketUseNum = BracketPattern();
                    switch (housiki)
                    {
                        // One bracket per row. The mark button stays disabled in every bracket
                        // mode, because the three-argument SetButtonStates always sets it unable.
                        case ClassConst.HousikiType.normal:
                            SetButtonStates(0, bracketUseNum, false);
                            SetButtonStates(1, bracketUseNum, false);
                            SetButtonStates(2);
                            // Labels in the IsOdd layout use full-width digits; the other layout
                            // uses ASCII digits.
                            if (_isOdd)
                            {
                                headerString[0] = "枠１";
                                headerString[1] = "枠２";
                            }
                            else
                            {
                                headerString[0] = "枠1";
                                headerString[1] = "枠2";
                            }
                            headerString[2] = "";
                            canPushButtonNum_Row[0] = (canPushButtonRestNum_Row[0] = 1);
                            canPushButtonNum_Row[1] = (canPushButtonRestNum_Row[1] = 1);
                            canPushButtonNum_Row[2] = (canPushButtonRestNum_Row[2] = 0);
                            break;
                        // Row 0 takes one bracket; row 1 takes any number and has its all button
                        // enabled.
                        case ClassConst.HousikiType.nagasi:
                            SetButtonStates(0, bracketUseNum, false);
                            SetButtonStates(1, bracketUseNum, true);
                            SetButtonStates(2);
                            headerString[0] = "　軸　";
                            headerString[1] = " 相手 ";
                            headerString[2] = "";
                            canPushButtonNum_Row[0] = (canPushButtonRestNum_Row[0] = 1);
                            canPushButtonNum_Row[1] = (canPushButtonRestNum_Row[1] = 99);
                            canPushButtonNum_Row[2] = (canPushButtonRestNum_Row[2] = 0);
                            break;
                        // One row with no limit; GetCombNumber forms pairs within that row.
                        case ClassConst.HousikiType.box:
                            SetButtonStates(0, bracketUseNum, true);
                            SetButtonStates(1);
                            SetButtonStates(2);
                            headerString[0] = "";
                            headerString[1] = "";
                            headerString[2] = "";
                            canPushButtonNum_Row[0] = (canPushButtonRestNum_Row[0] = 99);
                            canPushButtonNum_Row[1] = (canPushButtonRestNum_Row[1] = 0);
                            canPushButtonNum_Row[2] = (canPushButtonRestNum_Row[2] = 0);
                            break;
                        // Two rows with no limit, both with all buttons enabled.
                        case ClassConst.HousikiType.form:
                            SetButtonStates(0, bracketUseNum, true);
                            SetButtonStates(1, bracketUseNum, true);
                            SetButtonStates(2);
                            if (_isOdd)
                            {
                                headerString[0] = " 枠１ ";
                                headerString[1] = " 枠２ ";
                            }
                            else
                            {
                                headerString[0] = "枠1";
                                headerString[1] = "枠2";
                            }
                            headerString[2] = "";
                            canPushButtonNum_Row[0] = (canPushButtonRestNum_Row[0] = 99);
                            canPushButtonNum_Row[1] = (canPushButtonRestNum_Row[1] = 99);
                            canPushButtonNum_Row[2] = (canPushButtonRestNum_Row[2] = 0);
                            break;
                        // Unknown housiki: every button unable and the labels blank.
                        default:
                            SetButtonStates_Unable();
                            break;
                    }
                    break;
                case ClassConst.SikibetuType.quinella:
                case ClassConst.SikibetuType.quiPlace:
                    switch (housiki)
                    {
                        // Both entries are picked in row 0 with a limit of 2, so the order of
                        // picking does not matter.
                        case ClassConst.HousikiType.normal:
                            SetButtonStates(0, horseNum, false, false);
                            SetButtonStates(1);
                            SetButtonStates(2);
                            headerString[0] = "";
                            headerString[1] = "";
                            headerString[2] = "";
                            canPushButtonNum_Row[0] = (canPushButtonRestNum_Row[0] = 2);
                            canPushButtonNum_Row[1] = (canPushButtonRestNum_Row[1] = 0);
                            canPushButtonNum_Row[2] = (canPushButtonRestNum_Row[2] = 0);
                            break;
                        // Row 0 takes one entry and row 1 any number; all and mark are enabled
                        // only in row 1.
                        case ClassConst.HousikiType.nagasi:
                            SetButtonStates(0, horseNum, false, false);
                            SetButtonStates(1, horseNum, true, true);
                            SetButtonStates(2);
                            headerString[0] = "　軸　";
                            headerString[1] = " 相手 ";
                            headerString[2] = "";
                            canPushButtonNum_Row[0] = (canPushButtonRestNum_Row[0] = 1);
                            canPushButtonNum_Row[1] = (canPushButtonRestNum_Row[1] = 99);
                            canPushButtonNum_Row[2] = (canPushButtonRestNum_Row[2] = 0);
                            break;
                        // One unlimited row with all and mark enabled.
                        case ClassConst.HousikiType.box:
                            SetButtonStates(0, horseNum, true, true);
                            SetButtonStates(1);
                            SetButtonStates(2);
                            headerString[0] = "";
                            headerString[1] = "";
                            headerString[2] = "";
                            canPushButtonNum_Row[0] = (canPushButtonRestNum_Row[0] = 99);
                            canPushButtonNum_Row[1] = (canPushButtonRestNum_Row[1] = 0);
                            canPushButtonNum_Row[2] = (canPushButtonRestNum_Row[2] = 0);
                            break;
                        // Two unlimited rows, each with all and mark enabled.
                        case ClassConst.HousikiType.form:
                            SetButtonStates(0, horseNum, true, true);
                            SetButtonStates(1, horseNum, true, true);
                            SetButtonStates(2);
                            if (_isOdd)
                            {
                                headerString[0] = " 馬１ ";
                                headerString[1] = " 馬２ ";
                            }
                            else
                            {
                                headerString[0] = "馬1";
                                headerString[1] = "馬2";
                            }
                            headerString[2] = "";
                            canPushButtonNum_Row[0] = (canPushButtonRestNum_Row[0] = 99);
                            canPushButtonNum_Row[1] = (canPushButtonRestNum_Row[1] = 99);
                            canPushButtonNum_Row[2] = (canPushButtonRestNum_Row[2] = 0);
                            break;
                        default:
                            SetButtonStates_Unable();
                            break;
                    }
                    break;
                case ClassConst.SikibetuType.exacta:
                    switch (housiki)
                    {
                        // Row 0 and row 1 each take one entry, so the row order gives the order of
                        // the pair.
                        case ClassConst.HousikiType.normal:
                            SetButtonStates(0, horseNum, false, false);
                            SetButtonStates(1, horseNum, false, false);
                            SetButtonStates(2);
                            headerString[0] = "";
                            headerString[1] = "";
                            headerString[2] = "";
                            canPushButtonNum_Row[0] = (canPushButtonRestNum_Row[0] = 1);
                            canPushButtonNum_Row[1] = (canPushButtonRestNum_Row[1] = 1);
                            canPushButtonNum_Row[2] = (canPushButtonRestNum_Row[2] = 0);
                            break;
                        case ClassConst.HousikiType.nagasi:
                            // Only the labels depend on nagasi here: first gets one row 0 label
                            // and any other value gets the other. The row setup after the if is
                            // shared.
                            if (nagasi == ClassConst.NagasiType.first)
                            {
                                if (_isOdd)
                                {
                                    headerString[0] = "１着軸";
                                    headerString[1] = " 相手 ";
                                }
                                else
                                {
                                    headerString[0] = "1着軸";
                                    headerString[1] = "相手";
                                }
                                
                                headerString[2] = "";
                            }
                            else
                            {
                                if (_isOdd)
                                {
                                    headerString[0] = "２着軸";
                                    headerString[1] = " 相手 ";
                                }
                                else
                                {
                                    headerString[0] = "2着軸";
                                    headerString[1] = "相手";
                                }
                                
                                
                                headerString[2] = "";
                            }
                            SetButtonStates(0, horseNum, false, false);
                            SetButtonStates(1, horseNum, true, true);
                            SetButtonStates(2);
                            canPushButtonNum_Row[0] = (canPushButtonRestNum_Row[0] = 1);
                            canPushButtonNum_Row[1] = (canPushButtonRestNum_Row[1] = 99);
                            canPushButtonNum_Row[2] = (canPushButtonRestNum_Row[2] = 0);
                            break;
                        case ClassConst.HousikiType.box:
                            SetButtonStates(0, horseNum, true, true);
                            SetButtonStates(1);
                            SetButtonStates(2);
                            headerString[0] = "";
                            headerString[1] = "";
                            headerString[2] = "";
                            canPushButtonNum_Row[0] = (canPushButtonRestNum_Row[0] = 99);
                            canPushButtonNum_Row[1] = (canPushButtonRestNum_Row[1] = 0);
                            canPushButtonNum_Row[2] = (canPushButtonRestNum_Row[2] = 0);
                            break;
                        case ClassConst.HousikiType.form:
                            SetButtonStates(0, horseNum, true, true);
                            SetButtonStates(1, horseNum, true, true);
                            SetButtonStates(2);
                            if (_isOdd)
                            {
                                headerString[0] = " １着";
                                headerString[1] = " ２着 ";
                            }
                            else
                            {
                                headerString[0] = "1着";
                                headerString[1] = "2着";
                            }
                            
                            headerString[2] = "";
                            canPushButtonNum_Row[0] = (canPushButtonRestNum_Row[0] = 99);
                            canPushButtonNum_Row[1] = (canPushButtonRestNum_Row[1] = 99);
                            canPushButtonNum_Row[2] = (canPushButtonRestNum_Row[2] = 0);
                            break;
                        default:
                            SetButtonStates_Unable();
                            break;
                    }
                    break;
                case ClassConst.SikibetuType.trio:
                    switch (housiki)
                    {
                        // All three entries come from row 0, with a limit of 3.
                        case ClassConst.HousikiType.normal:
                            SetButtonStates(0, horseNum, false, false);
                            SetButtonStates(1);
                            SetButtonStates(2);
                            headerString[0] = "";
                            headerString[1] = "";
                            headerString[2] = "";
                            canPushButtonNum_Row[0] = (canPushButtonRestNum_Row[0] = 3);
                            canPushButtonNum_Row[1] = (canPushButtonRestNum_Row[1] = 0);
                            canPushButtonNum_Row[2] = (canPushButtonRestNum_Row[2] = 0);
                            break;
                        case ClassConst.HousikiType.nagasi:
                            // axisOne allows one entry in row 0; any other value allows two. Both
                            // cases use row 1 as the unlimited partner row.
                            if (nagasi == ClassConst.NagasiType.axisOne)
                            {
                                headerString[0] = "　軸　";
                                headerString[1] = " 相手 ";
                                headerString[2] = "";
                                canPushButtonNum_Row[0] = (canPushButtonRestNum_Row[0] = 1);
                                canPushButtonNum_Row[1] = (canPushButtonRestNum_Row[1] = 99);
                                canPushButtonNum_Row[2] = (canPushButtonRestNum_Row[2] = 0);
                            }
                            else
                            {
                                headerString[0] = "　軸　";
                                headerString[1] = " 相手 ";
                                headerString[2] = "";
                                canPushButtonNum_Row[0] = (canPushButtonRestNum_Row[0] = 2);
                                canPushButtonNum_Row[1] = (canPushButtonRestNum_Row[1] = 99);
                                canPushButtonNum_Row[2] = (canPushButtonRestNum_Row[2] = 0);
                            }
                            SetButtonStates(0, horseNum, false, false);
                            SetButtonStates(1, horseNum, true, true);
                            SetButtonStates(2);
                            break;
                        case ClassConst.HousikiType.box:
                            SetButtonStates(0, horseNum, true, true);
                            SetButtonStates(1);
                            SetButtonStates(2);
                            headerString[0] = "";
                            headerString[1] = "";
                            headerString[2] = "";
                            canPushButtonNum_Row[0] = (canPushButtonRestNum_Row[0] = 99);
                            canPushButtonNum_Row[1] = (canPushButtonRestNum_Row[1] = 0);
                            canPushButtonNum_Row[2] = (canPushButtonRestNum_Row[2] = 0);
                            break;
                        case ClassConst.HousikiType.form:
                            // All three rows are enabled and unlimited.
                            SetButtonStates(0, horseNum, true, true);
                            SetButtonStates(1, horseNum, true, true);
                            SetButtonStates(2, horseNum, true, true);
                            if (_isOdd)
                            {
                                headerString[0] = " １着 ";
                                headerString[1] = " ２着 ";
                                headerString[2] = " ３着 ";
                            }
                            else
                            {
                                headerString[0] = "1着";
                                headerString[1] = "2着";
                                headerString[2] = "3着";
                            }
                            canPushButtonNum_Row[0] = (canPushButtonRestNum_Row[0] = 99);
                            canPushButtonNum_Row[1] = (canPushButtonRestNum_Row[1] = 99);
                            canPushButtonNum_Row[2] = (canPushButtonRestNum_Row[2] = 99);
                            break;
                        default:
                            SetButtonStates_Unable();
                            break;
                    }
                    break;
                case ClassConst.SikibetuType.trifecta:
                    switch (housiki)
                    {
                        // One entry per row, so the row order gives first, second and third.
                        case ClassConst.HousikiType.normal:
                            SetButtonStates(0, horseNum, false, false);
                            SetButtonStates(1, horseNum, false, false);
                            SetButtonStates(2, horseNum, false, false);
                            headerString[0] = "";
                            headerString[1] = "";
                            headerString[2] = "";
                            canPushButtonNum_Row[0] = (canPushButtonRestNum_Row[0] = 1);
                            canPushButtonNum_Row[1] = (canPushButtonRestNum_Row[1] = 1);
                            canPushButtonNum_Row[2] = (canPushButtonRestNum_Row[2] = 1);
                            break;
                        case ClassConst.HousikiType.nagasi:
                            // first, second and third all put the fixed entry in row 0 and the
                            // partners in row 1, with row 2 hidden. Here they differ only in the
                            // row 0 label; GetCombNumber and CombCalc decide where the fixed entry
                            // goes.
                            if (nagasi == ClassConst.NagasiType.first)
                            {
                                if (_isOdd)
                                {
                                    headerString[0] = "１着軸";
                                    headerString[1] = " 相手 ";
                                }
                                else
                                {
                                    headerString[0] = "1着軸";
                                    headerString[1] = "相手";
                                }
                                
                                headerString[2] = "";
                                SetButtonStates(0, horseNum, false, false);
                                SetButtonStates(1, horseNum, true, true);
                                SetButtonStates(2);
                                canPushButtonNum_Row[0] = (canPushButtonRestNum_Row[0] = 1);
                                canPushButtonNum_Row[1] = (canPushButtonRestNum_Row[1] = 99);
                                canPushButtonNum_Row[2] = (canPushButtonRestNum_Row[2] = 0);
                            }
                            else if (nagasi == ClassConst.NagasiType.second)
                            {
                                if (_isOdd)
                                {
                                    headerString[0] = "２着軸";
                                    headerString[1] = " 相手 ";
                                }
                                else
                                {
                                    headerString[0] = "2着軸";
                                    headerString[1] = "相手";
                                }
                                headerString[2] = "";
                                SetButtonStates(0, horseNum, false, false);
                                SetButtonStates(1, horseNum, true, true);
                                SetButtonStates(2);
                                canPushButtonNum_Row[0] = (canPushButtonRestNum_Row[0] = 1);
                                canPushButtonNum_Row[1] = (canPushButtonRestNum_Row[1] = 99);
                                canPushButtonNum_Row[2] = (canPushButtonRestNum_Row[2] = 0);
                            }
                            else if (nagasi == ClassConst.NagasiType.third)
                            {
                                if (_isOdd)
                                {
                                    headerString[0] = "３着軸";
                                    headerString[1] = " 相手 ";
                                }
                                else
                                {
                                    headerString[0] = "3着軸";
                                    headerString[1] = "相手";
                                }

                                headerString[2] = "";
                                SetButtonStates(0, horseNum, false, false);
                                SetButtonStates(1, horseNum, true, true);
                                SetButtonStates(2);
                                canPushButtonNum_Row[0] = (canPushButtonRestNum_Row[0] = 1);
                                canPushButtonNum_Row[1] = (canPushButtonRestNum_Row[1] = 99);
                                canPushButtonNum_Row[2] = (canPushButtonRestNum_Row[2] = 0);
                            }
                            else if (nagasi == ClassConst.NagasiType.place1_2)
                            {
                                if (_isOdd)
                                {
                                    headerString[0] = " １着 ";
                                    headerString[1] = " ２着 ";
                                    headerString[2] = " ３着 ";
                                }
                                else
                                {
                                    headerString[0] = "1着";
                                    headerString[1] = "2着";
                                    headerString[2] = "3着";
                                }
                                
                                SetButtonStates(0, horseNum, false, false);
                                SetButtonStates(1, horseNum, false, false);
                                SetButtonStates(2, horseNum, true, true);
                                canPushButtonNum_Row[0] = (canPushButtonRestNum_Row[0] = 1);
                                canPushButtonNum_Row[1] = (canPushButtonRestNum_Row[1] = 1);
                                canPushButtonNum_Row[2] = (canPushButtonRestNum_Row[2] = 99);
                            }
                            else if (nagasi == ClassConst.NagasiType.place1_3)
                            {
                                if (_isOdd)
                                {
                                    headerString[0] = " １着 ";
                                    headerString[1] = " ２着 ";
                                    headerString[2] = " ３着 ";
                                }
                                else
                                {
                                    headerString[0] = "1着";
                                    headerString[1] = "2着";
                                    headerString[2] = "3着";
                                }
                                
                                SetButtonStates(0, horseNum, false, false);
                                SetButtonStates(1, horseNum, true, true);
                                SetButtonStates(2, horseNum, false, false);
                                canPushButtonNum_Row[0] = (canPushButtonRestNum_Row[0] = 1);
                                canPushButtonNum_Row[1] = (canPushButtonRestNum_Row[1] = 99);
                                canPushButtonNum_Row[2] = (canPushButtonRestNum_Row[2] = 1);
                            }
                            else if (nagasi == ClassConst.NagasiType.place2_3)
                            {
                                if (_isOdd)
                                {
                                    headerString[0] = " １着 ";
                                    headerString[1] = " ２着 ";
                                    headerString[2] = " ３着 ";
                                }
                                else
                                {
                                    headerString[0] = "1着";
                                    headerString[1] = "2着";
                                    headerString[2] = "3着";
                                }
                                
                                SetButtonStates(0, horseNum, true, true);
                                SetButtonStates(1, horseNum, false, false);
                                SetButtonStates(2, horseNum, false, false);
                                canPushButtonNum_Row[0] = (canPushButtonRestNum_Row[0] = 99);
                                canPushButtonNum_Row[1] = (canPushButtonRestNum_Row[1] = 1);
                                canPushButtonNum_Row[2] = (canPushButtonRestNum_Row[2] = 1);
                            }
                            break;
                        case ClassConst.HousikiType.box:
                            SetButtonStates(0, horseNum, true, true);
                            SetButtonStates(1);
                            SetButtonStates(2);
                            headerString[0] = "";
                            headerString[1] = "";
                            headerString[2] = "";
                            canPushButtonNum_Row[0] = (canPushButtonRestNum_Row[0] = 99);
                            canPushButtonNum_Row[1] = (canPushButtonRestNum_Row[1] = 0);
                            canPushButtonNum_Row[2] = (canPushButtonRestNum_Row[2] = 0);
                            break;
                        case ClassConst.HousikiType.form:
                            SetButtonStates(0, horseNum, true, true);
                            SetButtonStates(1, horseNum, true, true);
                            SetButtonStates(2, horseNum, true, true);
                            if (_isOdd)
                            {
                                headerString[0] = " １着 ";
                                headerString[1] = " ２着 ";
                                headerString[2] = " ３着 ";
                            }
                            else
                            {
                                headerString[0] = "1着";
                                headerString[1] = "2着";
                                headerString[2] = "3着";
                            }
                            canPushButtonNum_Row[0] = (canPushButtonRestNum_Row[0] = 99);
                            canPushButtonNum_Row[1] = (canPushButtonRestNum_Row[1] = 99);
                            canPushButtonNum_Row[2] = (canPushButtonRestNum_Row[2] = 99);
                            break;
                        default:
                            SetButtonStates_Unable();
                            break;
                    }
                    break;
                default:
                    // Unknown sikibetu: every button unable.
                    SetButtonStates_Unable();
                    break;
            }

            this.Visible = true;
        }
        /// <summary>
        /// Hides every button in all three rows and blanks the labels, leaving the stored mode and
        /// counters unchanged. With no button left active, CombCalc and GetCombNumber find no
        /// selection.
        /// </summary>
        public void SetPattern()
        {
            this.Visible = false;

            headerString[0] = "";
            headerString[1] = "";
            headerString[2] = "";
            SetButtonStates(0);
            SetButtonStates(1);
            SetButtonStates(2);

            this.Visible = true;
        }
        #endregion

        #region Functions
        /// <summary>
        /// Changes only the ordering flag, keeping the selections, and immediately reports the new
        /// count through ShowMessage.
        /// </summary>
        public void SetMulti(Boolean ismulti)
        {
            this.isMulti = ismulti;
            Inform_BettingPattern();
        }

        /// <summary>
        /// Builds the list of selected combinations as strings by scanning the active buttons for
        /// the current mode. Entries are written as two digits each (index 0 becomes "01"), and
        /// brackets as one digit. Nagasi modes return null when the fixed row lacks its pick or
        /// picks. Otherwise the result is a list, possibly empty; modes not handled below return an
        /// empty list.
        /// </summary>
        public List<String> GetCombNumber()
        {
            List<String> returnNumberCombString = new List<string>();
            // One string per active button in row 0, in column order.
            if (sikibetuType == ClassConst.SikibetuType.win || sikibetuType == ClassConst.SikibetuType.show)
            {
                for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                {
                    if (buttonStates[0, i] == ButtonStatesType.active)
                    {
                        returnNumberCombString.Add((i + 1).ToString("00"));
                    }
                }
            }
            else if (sikibetuType == ClassConst.SikibetuType.bracket)
            {
                // Bracket numbers are single digits 1 to 8, so each bracket takes one character in
                // the strings.
                if (housikiType == ClassConst.HousikiType.normal)
                {
                    String combination = String.Empty;
                    // Scans both rows for each bracket, so the pair comes out in ascending bracket
                    // order whichever row held the smaller one. Row 0 on bracket 5 and row 1 on
                    // bracket 2 gives "25"; the same bracket in both rows gives "55".
                    for (int i = 0; i < 8; i++)
                    {
                        if (buttonStates[0, i] == ButtonStatesType.active)
                        {
                            combination += (i + 1).ToString();
                        }
                        if (buttonStates[1, i] == ButtonStatesType.active)
                        {
                            combination += (i + 1).ToString();
                        }
                    }
                    // Only a complete pair, one pick in each row, is returned; otherwise the list
                    // stays empty.
                    if (combination.Length == 2)
                    {
                        returnNumberCombString.Add(combination);
                    }


                }
                else if (housikiType == ClassConst.HousikiType.nagasi)
                {
                    // The fixed bracket is the first active one in row 0. Each active row 1
                    // bracket is paired with it, smaller number first.
                    String jikunum = null;
                    int jikunumindex = -1;
                    for (int i = 0; i < 8; i++)
                    {
                        if (buttonStates[0, i] == ButtonStatesType.active)
                        {
                            jikunum = (i + 1).ToString();
                            jikunumindex = i;
                            break;
                        }
                    }
                    if (jikunumindex < 0)
                    {
                        // No fixed bracket chosen: the result is null rather than an empty list.
                        return null;
                    }
                    for (int i = 0; i < 8; i++)
                    {
                        if (buttonStates[1, i] == ButtonStatesType.active)
                        {
                            // For fixed bracket 5 (index 4), partner 2 gives "25" and partner 7
                            // gives "57". A partner equal to the fixed bracket falls to the else
                            // branch and gives "55".
                            if (i < jikunumindex)
                            {
                                returnNumberCombString.Add((i + 1).ToString() + jikunum);
                            }
                            else
                            {
                                returnNumberCombString.Add(jikunum + (i + 1).ToString());
                            }
                        }
                    }
                }
                else if (housikiType == ClassConst.HousikiType.box)
                {
                    // Every unordered pair of distinct active brackets in row 0; j starts after i,
                    // so each pair appears once.
                    for (int i = 0; i < 8; i++)
                    {
                        if (buttonStates[0, i] == ButtonStatesType.active)
                        {
                            for (int j = i + 1; j < 8; j++)
                            {
                                if (buttonStates[0, j] == ButtonStatesType.active)
                                {
                                    returnNumberCombString.Add((i + 1).ToString() + (j + 1).ToString());
                                }
                            }
                        }
                    }
                }
                else if (housikiType == ClassConst.HousikiType.form)
                {
                    // Pairs one bracket from row 0 with one from row 1, smaller first, and skips
                    // duplicates with Contains. A bracket picked in both rows pairs with itself
                    // only when canPushButtonNum shows it holds more than one entry.
                    String combString = null;
                    for (int i = 0; i < 8; i++)
                    {
                        if (buttonStates[0, i] == ButtonStatesType.active)
                        {
                            for (int j = 0; j < 8; j++)
                            {
                                if (buttonStates[1, j] == ButtonStatesType.active)
                                {
                                    if (i == j)
                                    {
                                        // A single-entry bracket cannot appear twice in one
                                        // combination.
                                        if (canPushButtonNum[i] == 1)
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            combString = (i + 1).ToString() + (j + 1).ToString();
                                        }
                                    }
                                    else
                                    {
                                        if (j > i)
                                        {
                                            combString = (i + 1).ToString() + (j + 1).ToString();
                                        }
                                        else
                                        {
                                            combString = (j + 1).ToString() + (i + 1).ToString();
                                        }
                                    }
                                    // Without this check, row 0 {1,2} with row 1 {1,2} would yield
                                    // "12" twice, once as 1-then-2 and once as 2-then-1.
                                    if (!returnNumberCombString.Contains(combString))
                                    {
                                        returnNumberCombString.Add(combString);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (sikibetuType == ClassConst.SikibetuType.quinella || sikibetuType == ClassConst.SikibetuType.quiPlace)
            {
                // Concatenates all active row 0 entries; exactly two picks give a 4-character
                // string.
                if (housikiType == ClassConst.HousikiType.normal)
                {
                    String combination = String.Empty;
                    for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                    {
                        if (buttonStates[0, i] == ButtonStatesType.active)
                        {
                            combination += (i + 1).ToString("00");
                        }
                    }
                    if (combination.Length == 4)
                    {
                        returnNumberCombString.Add(combination);
                    }


                }
                else if (housikiType == ClassConst.HousikiType.nagasi)
                {
                    // Same shape as the bracket nagasi code, but with two-digit entries and all 18
                    // columns.
                    String jikunum = null;
                    int jikunumindex = -1;
                    for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                    {
                        if (buttonStates[0, i] == ButtonStatesType.active)
                        {
                            jikunum = (i + 1).ToString("00");
                            jikunumindex = i;
                            break;
                        }
                    }
                    if (jikunumindex < 0)
                    {
                        return null;
                    }
                    for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                    {
                        if (buttonStates[1, i] == ButtonStatesType.active)
                        {
                            if (i < jikunumindex)
                            {
                                returnNumberCombString.Add((i + 1).ToString("00") + jikunum);
                            }
                            else
                            {
                                returnNumberCombString.Add(jikunum + (i + 1).ToString("00"));
                            }
                        }
                    }
                }
                else if (housikiType == ClassConst.HousikiType.box)
                {
                    // Every unordered pair from row 0, lower number first; n picks give n(n-1)/2
                    // strings.
                    for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                    {
                        if (buttonStates[0, i] == ButtonStatesType.active)
                        {
                            for (int j = i + 1; j < NUMBERBUTTON_NUM; j++)
                            {
                                if (buttonStates[0, j] == ButtonStatesType.active)
                                {
                                    returnNumberCombString.Add((i + 1).ToString("00") + (j + 1).ToString("00"));
                                }
                            }
                        }
                    }
                }
                else if (housikiType == ClassConst.HousikiType.form)
                {
                    // Pairs across rows 0 and 1, skipping an entry paired with itself, ordered
                    // smaller first and de-duplicated.
                    String combString = null;
                    for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                    {
                        if (buttonStates[0, i] == ButtonStatesType.active)
                        {
                            for (int j = 0; j < NUMBERBUTTON_NUM; j++)
                            {
                                if (buttonStates[1, j] == ButtonStatesType.active && i != j)
                                {
                                    if (j > i)
                                    {
                                        combString = (i + 1).ToString("00") + (j + 1).ToString("00");
                                    }
                                    else
                                    {
                                        combString = (j + 1).ToString("00") + (i + 1).ToString("00");
                                    }
                                    if (!returnNumberCombString.Contains(combString))
                                    {
                                        returnNumberCombString.Add(combString);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (sikibetuType == ClassConst.SikibetuType.exacta)
            {
                // Takes the first active entry of row 0, then the first of row 1. The first loop
                // assigns and the second appends, which keeps that order.
                if (housikiType == ClassConst.HousikiType.normal)
                {
                    String combination = String.Empty;
                    for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                    {
                        if (buttonStates[0, i] == ButtonStatesType.active)
                        {
                            combination = (i + 1).ToString("00");
                            break;
                        }
                    }
                    for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                    {
                        if (buttonStates[1, i] == ButtonStatesType.active)
                        {
                            combination += (i + 1).ToString("00");
                            break;
                        }
                    }
                    // Returned only when both rows contributed, giving 4 characters.
                    if (combination.Length == 4)
                    {
                        returnNumberCombString.Add(combination);
                    }


                }
                else if (housikiType == ClassConst.HousikiType.nagasi)
                {
                    // Every active row 0 entry pairs with every active row 1 entry. With isMulti
                    // both orders are produced; otherwise first puts the row 0 entry first and
                    // second puts it last. Any other nagasiType without isMulti adds nothing.
                    for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                    {
                        if (buttonStates[0, i] == ButtonStatesType.active)
                        {
                            for (int j = 0; j < NUMBERBUTTON_NUM; j++)
                            {
                                if (buttonStates[1, j] == ButtonStatesType.active)
                                {
                                    if (isMulti)
                                    {
                                        returnNumberCombString.Add((i + 1).ToString("00") + (j + 1).ToString("00"));
                                        returnNumberCombString.Add((j + 1).ToString("00") + (i + 1).ToString("00"));
                                    }
                                    else
                                    {
                                        if (nagasiType == ClassConst.NagasiType.first)
                                        {
                                            returnNumberCombString.Add((i + 1).ToString("00") + (j + 1).ToString("00"));
                                        }
                                        else if (nagasiType == ClassConst.NagasiType.second)
                                        {
                                            returnNumberCombString.Add((j + 1).ToString("00") + (i + 1).ToString("00"));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Sorted as strings; every entry has two digits, so this equals numeric order.
                    returnNumberCombString.Sort();
                }
                else if (housikiType == ClassConst.HousikiType.box)
                {
                    // Both orders of every pair from row 0, so n picks yield n(n-1) strings,
                    // matching CombCalc_Box1 for exacta.
                    for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                    {
                        if (buttonStates[0, i] == ButtonStatesType.active)
                        {
                            for (int j = i + 1; j < NUMBERBUTTON_NUM; j++)
                            {
                                if (buttonStates[0, j] == ButtonStatesType.active)
                                {
                                    returnNumberCombString.Add((i + 1).ToString("00") + (j + 1).ToString("00"));
                                    returnNumberCombString.Add((j + 1).ToString("00") + (i + 1).ToString("00"));
                                }
                            }
                        }
                    }
                    returnNumberCombString.Sort();
                }
                else if (housikiType == ClassConst.HousikiType.form)
                {
                    // Ordered pairs: the row 0 entry first and the row 1 entry second, excluding
                    // the same entry twice.
                    for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                    {
                        if (buttonStates[0, i] == ButtonStatesType.active)
                        {
                            for (int j = 0; j < NUMBERBUTTON_NUM; j++)
                            {
                                if (buttonStates[1, j] == ButtonStatesType.active && i != j)
                                {
                                    String combString = (i + 1).ToString("00") + (j + 1).ToString("00");
                                    if (!returnNumberCombString.Contains(combString))
                                    {
                                        returnNumberCombString.Add(combString);
                                    }
                                }
                            }
                        }
                    }
                    returnNumberCombString.Sort();
                }
            }
            else if (sikibetuType == ClassConst.SikibetuType.trio)
            {
                // Concatenates the active row 0 entries; exactly three picks give 6 characters.
                if (housikiType == ClassConst.HousikiType.normal)
                {
                    String combination = String.Empty;
                    for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                    {
                        if (buttonStates[0, i] == ButtonStatesType.active)
                        {
                            combination += (i + 1).ToString("00");
                        }
                    }
                    if (combination.Length == 6)
                    {
                        returnNumberCombString.Add(combination);
                    }
                }
                else if (housikiType == ClassConst.HousikiType.nagasi)
                {
                    // Fixed entries come from row 0 and partners from row 1. Each result lists its
                    // three entries in ascending order, so Contains recognises the same set
                    // reached twice.
                    String combString = null;
                    int jikunum1 = -1;
                    int jikunum2 = -1;
                    if (nagasiType == ClassConst.NagasiType.axisOne)
                    {
                        // axisOne: the first active row 0 entry is fixed, and every pair of active
                        // row 1 entries completes a triple.
                        for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                        {
                            if (buttonStates[0, i] == ButtonStatesType.active)
                            {
                                jikunum1 = i;
                                break;
                            }
                        }
                        if (jikunum1 == -1)
                        {
                            return null;
                        }
                        for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                        {
                            if (buttonStates[1, i] == ButtonStatesType.active)
                            {
                                for (int j = i + 1; j < NUMBERBUTTON_NUM; j++)
                                {
                                    if (buttonStates[1, j] == ButtonStatesType.active)
                                    {
                                        // Places the fixed entry among the two ascending partners.
                                        // Fixed index 4 with partner indexes 1 and 7 takes the
                                        // middle branch and gives "020508".
                                        if (jikunum1 < i)
                                        {
                                            combString = (jikunum1 + 1).ToString("00") + (i + 1).ToString("00") + (j + 1).ToString("00");
                                        }
                                        else if (i < jikunum1 && jikunum1 < j)
                                        {
                                            combString = (i + 1).ToString("00") + (jikunum1 + 1).ToString("00") + (j + 1).ToString("00");
                                        }
                                        else if (j < jikunum1)
                                        {
                                            combString = (i + 1).ToString("00") + (j + 1).ToString("00") + (jikunum1 + 1).ToString("00");
                                        }
                                        if (!returnNumberCombString.Contains(combString))
                                        {
                                            returnNumberCombString.Add(combString);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (nagasiType == ClassConst.NagasiType.axisTwo)
                    {
                        // axisTwo: the first two active row 0 entries form the fixed pair, already
                        // in ascending order because the scan runs upward.
                        for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                        {
                            if (buttonStates[0, i] == ButtonStatesType.active)
                            {
                                if (jikunum1 == -1)
                                {
                                    jikunum1 = i;
                                }
                                else
                                {
                                    jikunum2 = i;
                                    break;
                                }
                            }
                        }
                        if (jikunum2 == -1)
                        {
                            // Fewer than two fixed entries: the result is null.
                            return null;
                        }
                        for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                        {
                            if (buttonStates[1, i] == ButtonStatesType.active)
                            {
                                // Inserts each partner in order. Fixed indexes 1 and 4 with
                                // partner index 3 give "020405"; partner index 6 gives "020507".
                                if (i < jikunum1)
                                {
                                    combString = (i + 1).ToString("00") + (jikunum1 + 1).ToString("00") + (jikunum2 + 1).ToString("00");
                                }
                                else if (jikunum1 < i && i < jikunum2)
                                {
                                    combString = (jikunum1 + 1).ToString("00") + (i + 1).ToString("00") + (jikunum2 + 1).ToString("00");
                                }
                                else
                                {
                                    combString = (jikunum1 + 1).ToString("00") + (jikunum2 + 1).ToString("00") + (i + 1).ToString("00");
                                }
                                if (!returnNumberCombString.Contains(combString))
                                {
                                    returnNumberCombString.Add(combString);
                                }
                            }
                        }
                    }
                    returnNumberCombString.Sort();
                }
                else if (housikiType == ClassConst.HousikiType.box)
                {
                    // Every 3-element subset of the row 0 picks with i<j<k, so n picks yield
                    // n(n-1)(n-2)/6 strings, matching CombCalc_Box2 for trio.
                    for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                    {
                        if (buttonStates[0, i] == ButtonStatesType.active)
                        {
                            for (int j = i + 1; j < NUMBERBUTTON_NUM; j++)
                            {
                                if (buttonStates[0, j] == ButtonStatesType.active)
                                {
                                    for (int k = j + 1; k < NUMBERBUTTON_NUM; k++)
                                    {
                                        if (buttonStates[0, k] == ButtonStatesType.active)
                                        {

                                            String combString = (i + 1).ToString("00") + (j + 1).ToString("00") + (k + 1).ToString("00");
                                            if (!returnNumberCombString.Contains(combString))
                                            {
                                                returnNumberCombString.Add(combString);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (housikiType == ClassConst.HousikiType.form)
                {
                    // One entry from each of rows 0, 1 and 2, all different. The six-way branch
                    // below writes the three in ascending order, and Contains drops sets reached
                    // through different row assignments.
                    String combString = null;
                    for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                    {
                        if (buttonStates[0, i] == ButtonStatesType.active)
                        {
                            for (int j = 0; j < NUMBERBUTTON_NUM; j++)
                            {
                                if (buttonStates[1, j] == ButtonStatesType.active && i != j)
                                {
                                    for (int k = 0; k < NUMBERBUTTON_NUM; k++)
                                    {
                                        if (buttonStates[2, k] == ButtonStatesType.active && i != k && j != k)
                                        {
                                            // Exactly one branch matches, because i, j and k are
                                            // distinct. Row 0 index 2, row 1 index 0 and row 2
                                            // index 1 take the j<k<i branch and give "010203".
                                            if (i < j && j < k)
                                            {
                                                combString = (i + 1).ToString("00") + (j + 1).ToString("00") + (k + 1).ToString("00");
                                            }
                                            else if (i < k && k < j)
                                            {
                                                combString = (i + 1).ToString("00") + (k + 1).ToString("00") + (j + 1).ToString("00");
                                            }
                                            else if (j < i && i < k)
                                            {
                                                combString = (j + 1).ToString("00") + (i + 1).ToString("00") + (k + 1).ToString("00");
                                            }
                                            else if (j < k && k < i)
                                            {
                                                combString = (j + 1).ToString("00") + (k + 1).ToString("00") + (i + 1).ToString("00");
                                            }
                                            else if (k < i && i < j)
                                            {
                                                combString = (k + 1).ToString("00") + (i + 1).ToString("00") + (j + 1).ToString("00");
                                            }
                                            else if (k < j && j < i)
                                            {
                                                combString = (k + 1).ToString("00") + (j + 1).ToString("00") + (i + 1).ToString("00");
                                            }
                                            if (!returnNumberCombString.Contains(combString))
                                            {
                                                returnNumberCombString.Add(combString);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    returnNumberCombString.Sort();
                }
            }
            else if (sikibetuType == ClassConst.SikibetuType.trifecta)
            {
                // Takes the first active entry of each row in row order; a 6-character result
                // means all three rows contributed.
                if (housikiType == ClassConst.HousikiType.normal)
                {
                    String combination = String.Empty;
                    for (int i = 0; i < 3; i++)
                    {
                        for (int j = 0; j < NUMBERBUTTON_NUM; j++)
                        {
                            if (buttonStates[i, j] == ButtonStatesType.active)
                            {
                                combination += (j + 1).ToString("00");
                                break;
                            }
                        }
                    }
                    if (combination.Length == 6)
                    {
                        returnNumberCombString.Add(combination);
                    }
                }
                else if (housikiType == ClassConst.HousikiType.nagasi)
                {
                    int jikunum1 = -1;
                    int jikunum2 = -1;
                    // first, second and third: the first active row 0 entry is fixed. Each
                    // unordered pair of row 1 partners i<j is written in the placements that
                    // nagasiType allows.
                    if (nagasiType == ClassConst.NagasiType.first || nagasiType == ClassConst.NagasiType.second || nagasiType == ClassConst.NagasiType.third)
                    {
                        for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                        {
                            if (buttonStates[0, i] == ButtonStatesType.active)
                            {
                                jikunum1 = i;
                                break;
                            }
                        }
                        if (jikunum1 == -1)
                        {
                            return null;
                        }
                        for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                        {
                            if (buttonStates[1, i] == ButtonStatesType.active)
                            {
                                for (int j = i + 1; j < NUMBERBUTTON_NUM; j++)
                                {
                                    if (buttonStates[1, j] == ButtonStatesType.active)
                                    {
                                        // isMulti writes all six orderings of the fixed entry and
                                        // the pair. This matches the factor 3 that
                                        // CombCalc_Trifecta_Nagasi1 applies to its two orderings
                                        // per pair.
                                        if (isMulti)
                                        {
                                            returnNumberCombString.Add((jikunum1 + 1).ToString("00") + (i + 1).ToString("00") + (j + 1).ToString("00"));
                                            returnNumberCombString.Add((jikunum1 + 1).ToString("00") + (j + 1).ToString("00") + (i + 1).ToString("00"));
                                            returnNumberCombString.Add((i + 1).ToString("00") + (jikunum1 + 1).ToString("00") + (j + 1).ToString("00"));
                                            returnNumberCombString.Add((j + 1).ToString("00") + (jikunum1 + 1).ToString("00") + (i + 1).ToString("00"));
                                            returnNumberCombString.Add((i + 1).ToString("00") + (j + 1).ToString("00") + (jikunum1 + 1).ToString("00"));
                                            returnNumberCombString.Add((j + 1).ToString("00") + (i + 1).ToString("00") + (jikunum1 + 1).ToString("00"));
                                        }
                                        else if (nagasiType == ClassConst.NagasiType.first)
                                        {
                                            // Fixed entry first, with the partners in both orders
                                            // for second and third. The next two branches move the
                                            // fixed entry to second and third place.
                                            returnNumberCombString.Add((jikunum1 + 1).ToString("00") + (i + 1).ToString("00") + (j + 1).ToString("00"));
                                            returnNumberCombString.Add((jikunum1 + 1).ToString("00") + (j + 1).ToString("00") + (i + 1).ToString("00"));
                                        }
                                        else if (nagasiType == ClassConst.NagasiType.second)
                                        {
                                            returnNumberCombString.Add((i + 1).ToString("00") + (jikunum1 + 1).ToString("00") + (j + 1).ToString("00"));
                                            returnNumberCombString.Add((j + 1).ToString("00") + (jikunum1 + 1).ToString("00") + (i + 1).ToString("00"));
                                        }
                                        else if (nagasiType == ClassConst.NagasiType.third)
                                        {
                                            returnNumberCombString.Add((i + 1).ToString("00") + (j + 1).ToString("00") + (jikunum1 + 1).ToString("00"));
                                            returnNumberCombString.Add((j + 1).ToString("00") + (i + 1).ToString("00") + (jikunum1 + 1).ToString("00"));
                                        }
                                    }
                                }
                            }
                        }
                        returnNumberCombString.Sort();
                    }
                    else if (nagasiType == ClassConst.NagasiType.place1_2 || nagasiType == ClassConst.NagasiType.place1_3 || nagasiType == ClassConst.NagasiType.place2_3)
                    {
                        // Place variants: two rows hold one fixed entry each, and the third is the
                        // unlimited partner row. The row indexes follow the setup SetPattern chose
                        // for the same nagasiType.
                        Int32 semiRowIndex1 = 0;
                        Int32 semiRowIndex2 = 0;
                        Int32 fullRowIndex = 0;
                        if (nagasiType == ClassConst.NagasiType.place1_2)
                        {
                            semiRowIndex1 = 0; semiRowIndex2 = 1; fullRowIndex = 2;
                        }
                        else if (nagasiType == ClassConst.NagasiType.place1_3)
                        {
                            semiRowIndex1 = 0; semiRowIndex2 = 2; fullRowIndex = 1;
                        }
                        else
                        {
                            semiRowIndex1 = 1; semiRowIndex2 = 2; fullRowIndex = 0;
                        }
                        // The scan has no break, so the last active entry of each fixed row is
                        // taken.
                        for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                        {
                            if (buttonStates[semiRowIndex1, i] == ButtonStatesType.active)
                            {
                                jikunum1 = i;
                            }
                            if (buttonStates[semiRowIndex2, i] == ButtonStatesType.active)
                            {
                                jikunum2 = i;
                            }
                        }
                        if (jikunum1 == -1 || jikunum2 == -1)
                        {
                            // Either fixed row empty: the result is null.
                            return null;
                        }
                        for (int j = 0; j < NUMBERBUTTON_NUM; j++)
                        {
                            if (buttonStates[fullRowIndex, j] == ButtonStatesType.active)
                            {
                                // isMulti writes all six orderings of the two fixed entries and
                                // each partner, matching the factor 6 in
                                // CombCalc_Trifecta_Nagasi2.
                                if (isMulti)
                                {
                                    returnNumberCombString.Add((jikunum1 + 1).ToString("00") + (jikunum2 + 1).ToString("00") + (j + 1).ToString("00"));
                                    returnNumberCombString.Add((jikunum2 + 1).ToString("00") + (jikunum1 + 1).ToString("00") + (j + 1).ToString("00"));

                                    returnNumberCombString.Add((jikunum1 + 1).ToString("00") + (j + 1).ToString("00") + (jikunum2 + 1).ToString("00"));
                                    returnNumberCombString.Add((jikunum2 + 1).ToString("00") + (j + 1).ToString("00") + (jikunum1 + 1).ToString("00"));

                                    returnNumberCombString.Add((j + 1).ToString("00") + (jikunum1 + 1).ToString("00") + (jikunum2 + 1).ToString("00"));
                                    returnNumberCombString.Add((j + 1).ToString("00") + (jikunum2 + 1).ToString("00") + (jikunum1 + 1).ToString("00"));
                                }
                                else
                                {
                                    // Without isMulti the partner goes into the place of the
                                    // unlimited row. For place1_3 with 4 in row 0, 7 in row 2 and
                                    // 1 and 2 in row 1, the results are "040107" and "040207".
                                    if (nagasiType == ClassConst.NagasiType.place1_2)
                                    {
                                        returnNumberCombString.Add((jikunum1 + 1).ToString("00") + (jikunum2 + 1).ToString("00") + (j + 1).ToString("00"));
                                    }
                                    else if (nagasiType == ClassConst.NagasiType.place1_3)
                                    {
                                        returnNumberCombString.Add((jikunum1 + 1).ToString("00") + (j + 1).ToString("00") + (jikunum2 + 1).ToString("00"));
                                    }
                                    else if (nagasiType == ClassConst.NagasiType.place2_3)
                                    {
                                        returnNumberCombString.Add((j + 1).ToString("00") + (jikunum1 + 1).ToString("00") + (jikunum2 + 1).ToString("00"));
                                    }
                                }
                            }
                        }
                        returnNumberCombString.Sort();
                    }
                }
                else if (housikiType == ClassConst.HousikiType.box)
                {
                    // Every 3-subset of row 0 in all six orders, n(n-1)(n-2) strings in total,
                    // matching CombCalc_Box2 for trifecta.
                    for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                    {
                        if (buttonStates[0, i] == ButtonStatesType.active)
                        {
                            for (int j = i + 1; j < NUMBERBUTTON_NUM; j++)
                            {
                                if (buttonStates[0, j] == ButtonStatesType.active)
                                {
                                    for (int k = j + 1; k < NUMBERBUTTON_NUM; k++)
                                    {
                                        if (buttonStates[0, k] == ButtonStatesType.active)
                                        {
                                            returnNumberCombString.Add((i + 1).ToString("00") + (j + 1).ToString("00") + (k + 1).ToString("00"));
                                            returnNumberCombString.Add((i + 1).ToString("00") + (k + 1).ToString("00") + (j + 1).ToString("00"));
                                            returnNumberCombString.Add((j + 1).ToString("00") + (i + 1).ToString("00") + (k + 1).ToString("00"));
                                            returnNumberCombString.Add((j + 1).ToString("00") + (k + 1).ToString("00") + (i + 1).ToString("00"));
                                            returnNumberCombString.Add((k + 1).ToString("00") + (i + 1).ToString("00") + (j + 1).ToString("00"));
                                            returnNumberCombString.Add((k + 1).ToString("00") + (j + 1).ToString("00") + (i + 1).ToString("00"));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    returnNumberCombString.Sort();
                }
                else if (housikiType == ClassConst.HousikiType.form)
                {
                    // Ordered triples: the row 0 entry first, the row 1 entry second and the row 2
                    // entry third, all different.
                    for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                    {
                        if (buttonStates[0, i] == ButtonStatesType.active)
                        {
                            for (int j = 0; j < NUMBERBUTTON_NUM; j++)
                            {
                                if (buttonStates[1, j] == ButtonStatesType.active && i != j)
                                {
                                    for (int k = 0; k < NUMBERBUTTON_NUM; k++)
                                    {
                                        if (buttonStates[2, k] == ButtonStatesType.active && i != k && k != j)
                                        {
                                            returnNumberCombString.Add((i + 1).ToString("00") + (j + 1).ToString("00") + (k + 1).ToString("00"));
                                        }
                                    }
                                }
                            }
                        }
                    }
                    returnNumberCombString.Sort();
                }
            }
            return returnNumberCombString;
        }
        /// <summary>
        /// 買い目数計算
        /// </summary>
        /// <returns></returns>
        private int CombCalc()
        {
            // Counts the combinations the current selection stands for, without building strings;
            // Inform_BettingPattern reports this value. Single-combination modes return 1 or 0,
            // and the rest delegate to the CombCalc_ helpers. In the cases worked through in those
            // helpers, the count equals the number of strings GetCombNumber builds from the same
            // state; for example, exacta box with 4 picks gives 12 in both.
            int combnum = 0;
            if (sikibetuType == ClassConst.SikibetuType.win || sikibetuType == ClassConst.SikibetuType.show)
            {

                for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                {
                    // win and show: one combination per active row 0 button.
                    if (buttonStates[0, i] == ButtonStatesType.active)
                    {
                        combnum += 1;
                    }
                }

                return combnum;

            }
            else if (sikibetuType == ClassConst.SikibetuType.bracket)
            {
                // One pick in each row makes exactly one combination. The loop covers all 18
                // columns, but only bracket columns below 8 can be active.
                if (housikiType == ClassConst.HousikiType.normal)
                {
                    bool button_state_1st = false;
                    bool button_state_2nd = false;

                    for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                    {
                        if (buttonStates[0, i] == ButtonStatesType.active)
                        {
                            button_state_1st = true;
                        }
                        if (buttonStates[1, i] == ButtonStatesType.active)
                        {
                            button_state_2nd = true;
                        }
                    }

                    if (button_state_1st && button_state_2nd)
                    {
                        combnum = 1;
                    }
                }
                else if (housikiType == ClassConst.HousikiType.nagasi)
                {
                    // Counts partners; the same helper serves quinella, quiPlace and exacta
                    // nagasi.
                    combnum = CombCalc_Bracket_Nagasi();
                }
                else if (housikiType == ClassConst.HousikiType.box)
                {
                    combnum = CombCalc_Box1();
                }
                else if (housikiType == ClassConst.HousikiType.form)
                {
                    combnum = CombCalc_Form1();
                }
            }
            else if (sikibetuType == ClassConst.SikibetuType.quinella || sikibetuType == ClassConst.SikibetuType.quiPlace || sikibetuType == ClassConst.SikibetuType.exacta)
            {
                if (housikiType == ClassConst.HousikiType.normal)
                {
                    // quinella and quiPlace need exactly two row 0 picks; exacta needs any pick in
                    // each of its two rows.
                    if (sikibetuType != ClassConst.SikibetuType.exacta)
                    {
                        int button_count_1st = 0;
                        for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                        {
                            if (buttonStates[0, i] == ButtonStatesType.active)
                            {
                                button_count_1st += 1;
                            }
                        }
                        if (button_count_1st != 2)
                        {
                            combnum = 0;
                        }
                        else
                        {
                            combnum = 1;
                        }
                    }
                    else
                    {
                        bool button_state_1st = false;
                        bool button_state_2nd = false;

                        for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                        {
                            if (buttonStates[0, i] == ButtonStatesType.active)
                            {
                                button_state_1st = true;
                            }
                            if (buttonStates[1, i] == ButtonStatesType.active)
                            {
                                button_state_2nd = true;
                            }
                        }

                        if (button_state_1st && button_state_2nd)
                        {
                            combnum = 1;
                        }
                    }
                }
                else if (housikiType == ClassConst.HousikiType.nagasi)
                {
                    combnum = CombCalc_Bracket_Nagasi();
                }
                else if (housikiType == ClassConst.HousikiType.box)
                {
                    combnum = CombCalc_Box1();
                }
                else if (housikiType == ClassConst.HousikiType.form)
                {
                    combnum = CombCalc_Form2();
                }
            }
            else if (sikibetuType == ClassConst.SikibetuType.trio)
            {
                if (housikiType == ClassConst.HousikiType.normal)
                {
                    int button_count_1st = 0;
                    for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                    {
                        if (buttonStates[0, i] == ButtonStatesType.active)
                        {
                            button_count_1st += 1;
                        }
                    }
                    if (button_count_1st != 3)
                    {
                        combnum = 0;
                    }
                    else
                    {
                        combnum = 1;
                    }
                }
                else if (housikiType == ClassConst.HousikiType.nagasi)
                {
                    // axisOne counts pairs of partners; any other nagasi needs exactly two fixed
                    // entries and counts single partners.
                    if (nagasiType == ClassConst.NagasiType.axisOne)
                    {
                        combnum = CombCalc_Trio_Nagasi1();
                    }
                    else
                    {
                        combnum = CombCalc_Trio_Nagasi2();
                    }
                }
                else if (housikiType == ClassConst.HousikiType.box)
                {
                    combnum = CombCalc_Box2();

                }
                else if (housikiType == ClassConst.HousikiType.form)
                {
                    combnum = CombCalc_Form3();
                }
            }
            else if (sikibetuType == ClassConst.SikibetuType.trifecta)
            {
                if (housikiType == ClassConst.HousikiType.normal)
                {
                    // One combination once each of the three rows has a pick.
                    bool button_state_1st = false;
                    bool button_state_2nd = false;
                    bool button_state_3rd = false;

                    for (int i = 0; i < NUMBERBUTTON_NUM; i++)
                    {
                        if (buttonStates[0, i] == ButtonStatesType.active)
                        {
                            button_state_1st = true;
                        }
                        if (buttonStates[1, i] == ButtonStatesType.active)
                        {
                            button_state_2nd = true;
                        }
                        if (buttonStates[2, i] == ButtonStatesType.active)
                        {
                            button_state_3rd = true;
                        }
                    }

                    if (button_state_1st && button_state_2nd && button_state_3rd)
                    {
                        combnum = 1;
                    }
                }
                else if (housikiType == ClassConst.HousikiType.nagasi)
                {
                    // The fixed-entry variants and the place variants use different helpers.
                    // nagasiType values outside both groups go to CombCalc_Trifecta_Nagasi2, whose
                    // row mapping treats them like place2_3.
                    if (nagasiType == ClassConst.NagasiType.first || nagasiType == ClassConst.NagasiType.second || nagasiType == ClassConst.NagasiType.third)
                    {
                        combnum = CombCalc_Trifecta_Nagasi1();
                    }
                    else
                    {
                        combnum = CombCalc_Trifecta_Nagasi2();
                    }
                }
                else if (housikiType == ClassConst.HousikiType.box)
                {
                    combnum = CombCalc_Box2();
                }
                else if (housikiType == ClassConst.HousikiType.form)
                {
                    combnum = CombCalc_Form4();
                }
            }

            return combnum;
        }

        /// <summary>
        /// Counts the active row 1 entries, provided row 0 has at least one pick; exacta with
        /// isMulti counts both orders. Fixed 3 with partners 1, 5 and 7 gives 3, or 6 for exacta
        /// with isMulti.
        /// </summary>
        private Int32 CombCalc_Bracket_Nagasi()
        {
            Boolean state1 = false;
            Int32 combnum = 0;
            for (Int32 i = 0; i < NUMBERBUTTON_NUM; i++)
            {
                if (buttonStates[0, i] == ButtonStatesType.active)
                {
                    state1 = true;
                }
                if (buttonStates[1, i] == ButtonStatesType.active)
                {
                    combnum += 1;
                }
            }
            if (!state1)
            {
                combnum = 0;
            }
            if (sikibetuType == ClassConst.SikibetuType.exacta && isMulti)
            {
                combnum *= 2;
            }
            return combnum;
        }
        /// <summary>
        /// One fixed entry plus any two partners: p partners give p(p-1)/2, so 4 partners give 6.
        /// The result is 0 when no fixed entry is picked.
        /// </summary>
        private Int32 CombCalc_Trio_Nagasi1()
        {
            Boolean state1 = false;
            Int32 combnum = 0;
            for (Int32 i = 0; i < NUMBERBUTTON_NUM; i++)
            {
                if (buttonStates[0, i] == ButtonStatesType.active)
                {
                    state1 = true;
                }
                if (buttonStates[1, i] == ButtonStatesType.active)
                {
                    combnum += 1;
                }
            }
            if (!state1)
            {
                combnum = 0;
            }
            else
            {
                // For p = 0 or 1 this yields 0, so no separate guard is needed.
                combnum = combnum * (combnum - 1) / 2;
            }
            return combnum;
        }
        /// <summary>
        /// Two fixed entries plus one partner: the count is just the number of partners, and 0
        /// unless row 0 holds exactly two picks.
        /// </summary>
        private Int32 CombCalc_Trio_Nagasi2()
        {
            Int32 combnum1 = 0;
            Int32 combnum2 = 0;
            for (Int32 i = 0; i < NUMBERBUTTON_NUM; i++)
            {
                if (buttonStates[0, i] == ButtonStatesType.active)
                {
                    combnum1 += 1;
                }
                if (buttonStates[1, i] == ButtonStatesType.active)
                {
                    combnum2 += 1;
                }
            }
            if (combnum1 != 2)
            {
                combnum2 = 0;
            }
            return combnum2;
        }
        /// <summary>
        /// Ordered partner pairs for the two open places: p partners give p(p-1), so 4 give 12.
        /// With isMulti the fixed entry may take any of the three places, so the count triples to
        /// 36.
        /// </summary>
        private Int32 CombCalc_Trifecta_Nagasi1()
        {
            Boolean state1 = false;
            Int32 combnum = 0;
            for (Int32 i = 0; i < NUMBERBUTTON_NUM; i++)
            {
                if (buttonStates[0, i] == ButtonStatesType.active)
                {
                    state1 = true;
                }
                if (buttonStates[1, i] == ButtonStatesType.active)
                {
                    combnum += 1;
                }
            }
            if (!state1)
            {
                combnum = 0;
            }
            else
            {
                combnum *= (combnum - 1);
            }
            if (isMulti)
            {
                combnum *= 3;
            }
            return combnum;
        }
        /// <summary>
        /// Both fixed rows need a pick. The count is the number of partners in the unlimited row,
        /// times 6 with isMulti for every ordering; place1_2 with partners 3, 4 and 5 gives 3, or
        /// 18 with isMulti.
        /// </summary>
        private Int32 CombCalc_Trifecta_Nagasi2()
        {
            Int32 semiRow1 = 0;
            Int32 semiRow2 = 0;
            Int32 fullRow = 0;
            Int32 combnum = 0;
            Boolean state1 = false;
            Boolean state2 = false;

            // The row roles match those GetCombNumber uses for the same nagasiType.
            if (nagasiType == ClassConst.NagasiType.place1_2)
            {
                semiRow1 = 0; semiRow2 = 1; fullRow = 2;
            }
            else if (nagasiType == ClassConst.NagasiType.place1_3)
            {
                semiRow1 = 0; semiRow2 = 2; fullRow = 1;
            }
            else
            {
                semiRow1 = 1; semiRow2 = 2; fullRow = 0;
            }
            for (Int32 i = 0; i < NUMBERBUTTON_NUM; i++)
            {
                if (buttonStates[semiRow1, i] == ButtonStatesType.active)
                {
                    state1 = true;
                }
                if (buttonStates[semiRow2, i] == ButtonStatesType.active)
                {
                    state2 = true;
                }
                if (buttonStates[fullRow, i] == ButtonStatesType.active)
                {
                    combnum += 1;
                }
            }
            if (state1 && state2)
            {
                if (isMulti)
                {
                    combnum *= 6;
                }
                return combnum;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// n picks in row 0 give unordered pairs, n(n-1)/2, for bracket, quinella and quiPlace, and
        /// ordered pairs, n(n-1), otherwise (exacta). 4 picks give 6 or 12, and n = 0 or 1 yields
        /// 0.
        /// </summary>
        private Int32 CombCalc_Box1()
        {
            Int32 combnum = 0;
            for (Int32 i = 0; i < NUMBERBUTTON_NUM; i++)
            {
                if (buttonStates[0, i] == ButtonStatesType.active)
                {
                    combnum += 1;
                }
            }
            if (sikibetuType == ClassConst.SikibetuType.bracket || sikibetuType == ClassConst.SikibetuType.quinella || sikibetuType == ClassConst.SikibetuType.quiPlace)
            {
                combnum = combnum * (combnum - 1) / 2;
            }
            else
            {
                combnum *= (combnum - 1);
            }
            return combnum;
        }
        /// <summary>
        /// n picks give 3-subsets, n(n-1)(n-2)/6, for trio and ordered triples, n(n-1)(n-2),
        /// otherwise. 4 picks give 4 or 24; fewer than 3 picks yield 0.
        /// </summary>
        private Int32 CombCalc_Box2()
        {
            Int32 combnum = 0;
            Int32 num1 = 0;
            for (Int32 i = 0; i < NUMBERBUTTON_NUM; i++)
            {
                if (buttonStates[0, i] == ButtonStatesType.active)
                {
                    num1 += 1;
                }
            }
            if (sikibetuType == ClassConst.SikibetuType.trio)
            {
                combnum = num1 * (num1 - 1) * (num1 - 2) / 6;
            }
            else
            {
                combnum = num1 * (num1 - 1) * (num1 - 2);
            }
            return combnum;
        }

        /// <summary>
        /// 枠連:フォーメーション計算用
        /// </summary>
        /// <returns></returns>
        private Int32 CombCalc_Form1()
        {
            // Bracket form count. Builds one bit per bracket for row 0 (g1), for row 1 (g2), and
            // for brackets picked in both rows that may pair with themselves (g3). It then counts
            // distinct unordered pairs by region: only-row-0 times only-row-1, each of those times
            // the shared brackets, pairs within the shared brackets, plus one same-bracket pair
            // for each g3 bracket.
            Int32 g1 = 0, g2 = 0, g3 = 0, la = 0, kt = 0, _G1 = 0, _G2 = 0, wk_G1 = 0, wk_G2 = 0, wk_G3 = 0, G0 = 0;
            Int32 Num;

            // Starting at 2^18 and shifting before each use gives column 0 the bit 2^17, down to
            // column 17 with 2^0: exactly the 18 bits Biton counts.
            Num = 262144;
            for (Int32 i = 0; i < NUMBERBUTTON_NUM; i++)
            {
                Num >>= 1;
                if (buttonStates[0, i] == ButtonStatesType.active)
                {
                    g1 |= Num;
                }
                if (buttonStates[1, i] == ButtonStatesType.active)
                {
                    g2 |= Num;
                }
                // canPushButtonNum is not 1 here, and an active bracket holds at least one entry,
                // so this marks brackets with two or more entries.
                if (buttonStates[0, i] == ButtonStatesType.active && buttonStates[1, i] == ButtonStatesType.active)
                {
                    if (canPushButtonNum[i] != 1)
                    {
                        g3 |= Num;
                    }
                }
            }

            _G1 = g1 & ~g2;
            wk_G1 = Biton(_G1);
            _G2 = g2 & ~g1;
            wk_G2 = Biton(_G2);
            wk_G3 = Biton(g3);
            la = g1 & g2;
            kt = Biton(la);
            // Pairs of distinct shared brackets, C(kt,2); with fewer than 2 shared brackets there
            // are none.
            if (kt >= 2)
            {
                G0 = kt * (kt - 1) / 2;
            }
            else
            {
                G0 = 0;
            }

            // Row 0 {1,2} and row 1 {2,3}, with bracket 2 holding two entries: only-row-0 {1},
            // only-row-1 {3}, shared {2}, g3 {2}. That gives 1*1 + 1*1 + 1*1 + 0 + 1 = 4, the
            // pairs 12, 13, 22 and 23.
            return (wk_G1 * wk_G2) + (wk_G1 * kt) + (kt * wk_G2) + G0 + wk_G3;
        }
        /// <summary>
        /// 枠連以外:フォーメーション計算用
        /// </summary>
        /// <returns></returns>
        private Int32 CombCalc_Form2()
        {
            // Form count for quinella, quiPlace and exacta. Here la is the only-row-0 mask,
            // counted into wk_G2; _G1 is the only-row-1 mask, counted into wk_G3; and kt is the
            // shared mask, counted into wk_G1. Pairs inside the shared set count once when
            // unordered, or twice when ordered for exacta.
            Int32 g1 = 0, g2 = 0, la = 0, kt = 0, _G1 = 0, wk_G1 = 0, wk_G2 = 0, wk_G3 = 0, G0 = 0;
            Int32 Num;

            Num = 262144;
            for (Int32 i = 0; i < NUMBERBUTTON_NUM; i++)
            {
                Num >>= 1;
                if (buttonStates[0, i] == ButtonStatesType.active)
                {
                    g1 |= Num;
                }
                if (buttonStates[1, i] == ButtonStatesType.active)
                {
                    g2 |= Num;
                }
            }

            la = g1 & ~g2;
            wk_G2 = Biton(la);
            _G1 = g2 & ~g1;
            wk_G3 = Biton(_G1);
            kt = g1 & g2;
            wk_G1 = Biton(kt);

            // Pairs inside the shared set: unordered C(n,2), or ordered n(n-1) for exacta.
            if (wk_G1 >= 2)
            {
                if (sikibetuType == ClassConst.SikibetuType.exacta)
                {
                    G0 = wk_G1 * (wk_G1 - 1);
                }
                else
                {
                    G0 = wk_G1 * (wk_G1 - 1) / 2;
                }
            }
            else
            {
                G0 = 0;
            }
            // Row 0 {1,2} and row 1 {2,3}: wk_G2 = 1, wk_G3 = 1, wk_G1 = 1 and G0 = 0, total 3
            // (12, 13, 23). Exacta gets 3 as well, since 2 cannot follow itself. In general the
            // exacta result equals the size of row 0 times the size of row 1 minus the shared
            // count.
            return (wk_G1 * wk_G2) + (wk_G1 * wk_G3) + (wk_G3 * wk_G2) + G0;
        }
        /// <summary>
        /// 三連複:フォーメーション計算用
        /// </summary>
        /// <returns></returns>
        private Int32 CombCalc_Form3()
        {
            // Trio form count. Splits the picked entries into seven disjoint groups by which rows
            // hold them: only row 0 (na), only row 1 (ng2g2), only row 2 (ng3g3), rows 0 and 1
            // (saifuuchi), rows 1 and 2 (ng2uchi), rows 0 and 2 (ng1uchi), and all three (saifu).
            // The sum below counts unordered triples of distinct entries that can be assigned one
            // per row.
            Int32 g1 = 0, g2 = 0, g3 = 0, saifu = 0, asemara = 0;

            Int32 ng1g2g3 = 0, na = 0, saifuuchi = 0, ng1g2 = 0, asemara1 = 0, GG0 = 0, ng2g2 = 0, ng3g3 = 0,
            asemara2 = 0, ng2g3 = 0, ng2uchi = 0, ng1g3 = 0, ng1uchi = 0, asemara3 = 0, SGG1 = 0, ng2 = 0, ng3 = 0;

            Int32 Num;


            Num = 262144;
            for (int i = 0; i < NUMBERBUTTON_NUM; i++)
            {
                Num >>= 1;
                if (buttonStates[0, i] == ButtonStatesType.active)
                {
                    g1 |= Num;
                }
                if (buttonStates[1, i] == ButtonStatesType.active)
                {
                    g2 |= Num;
                }
                if (buttonStates[2, i] == ButtonStatesType.active)
                {
                    g3 |= Num;
                }
            }

            // Masks for the seven groups; Biton turns each into a count.
            ng1g2g3 = g1 & ~(g2 | g3);
            na = Biton(ng1g2g3);

            ng2 = g2 & ~(g1 | g3);
            ng2g2 = Biton(ng2);

            ng3 = g3 & ~(g1 | g2);
            ng3g3 = Biton(ng3);

            ng1g2 = g1 & g2 & ~g3;
            saifuuchi = Biton(ng1g2);
            // asemara1, asemara2, asemara3 and asemara count pairs drawn from a single group; GG0
            // counts triples from the all-rows group.
            if (saifuuchi >= 2)
            {
                asemara1 = saifuuchi * (saifuuchi - 1) / 2;
            }
            else
            {
                asemara1 = 0;
            }

            ng2g3 = g2 & g3 & ~g1;
            ng2uchi = Biton(ng2g3);
            if (ng2uchi >= 2)
            {
                asemara2 = ng2uchi * (ng2uchi - 1) / 2;
            }
            else
            {
                asemara2 = 0;
            }

            ng1g3 = g1 & g3 & ~g2;
            ng1uchi = Biton(ng1g3);
            if (ng1uchi >= 2)
            {
                asemara3 = ng1uchi * (ng1uchi - 1) / 2;
            }
            else
            {
                asemara3 = 0;
            }

            SGG1 = g1 & g2 & g3;
            saifu = Biton(SGG1);
            if (saifu >= 2)
            {
                asemara = saifu * (saifu - 1) / 2;
            }
            else
            {
                asemara = 0;
            }

            // Triples inside the all-rows group, C(saifu,3); fewer than 3 gives none.
            if (saifu >= 3)
            {
                GG0 = saifu * (saifu - 1) * (saifu - 2) / 6;
            }
            else
            {
                GG0 = 0;
            }


            // Row 0 {1}, row 1 {2} and row 2 {3}: na = ng2g2 = ng3g3 = 1, and the first term gives
            // 1. All rows {1,2,3}: only saifu = 3 is non-zero, every term but GG0 = 1 vanishes,
            // and the total is 1.
            return na * (
                (ng2g2 + saifuuchi) * (ng3g3 + ng2uchi + ng1uchi + saifu) +
                saifu * (ng3g3 + ng1uchi) +
                ng2uchi * (ng3g3 + ng1uchi + saifu) +
                asemara2 + asemara
            ) +
            saifuuchi * (
                ng2g2 * (ng3g3 + ng2uchi + ng1uchi + saifu) +
                ng2uchi * (ng3g3 + ng1uchi + saifu) +
                saifu * (ng3g3 + ng1uchi) +
                asemara2 + asemara
            ) +
            asemara1 * (ng3g3 + ng2uchi + ng1uchi + saifu) +
            ng1uchi * (
                ng2g2 * (ng3g3 + ng2uchi + saifu) +
                ng3g3 * (saifuuchi + ng2uchi + saifu) +
                ng2uchi * saifu +
                asemara2 + asemara
            ) +
            asemara3 * (ng2g2 + saifuuchi + ng2uchi + saifu) +
            saifu * (
                ng2g2 * (ng3g3 + ng2uchi) +
                ng2uchi * ng3g3 +
                asemara2
            ) +
            asemara * (ng2g2 + ng2uchi + ng3g3) +
            GG0;

        }

        /// <summary>
        /// 三連単:フォーメーション計算用
        /// </summary>
        /// <returns></returns>
        private Int32 CombCalc_Form4()
        {
            // Trifecta form count: ordered triples with one distinct entry from each row, in row
            // order. It uses the same seven-group split as CombCalc_Form3: tempG, temp2 and temp3
            // for entries in only one row; wk for rows 0 and 1, tyo for rows 1 and 2, tyo2 for
            // rows 0 and 2; and saifu for all three. D0, D1, B and F count ordered pairs within a
            // group, and G counts ordered triples.
            Int32 g1 = 0, g2 = 0, g3 = 0, saifu = 0, D0 = 0, D1 = 0, F = 0,
            B = 0, G = 0, tyo = 0, tyo2 = 0, wk = 0, temp1 = 0,
            tempG = 0, temp2 = 0, temp3 = 0;

            Int32 Num;


            Num = 262144;
            for (int i = 0; i < NUMBERBUTTON_NUM; i++)
            {
                Num >>= 1;
                if (buttonStates[0, i] == ButtonStatesType.active)
                {
                    g1 |= Num;
                }
                if (buttonStates[1, i] == ButtonStatesType.active)
                {
                    g2 |= Num;
                }
                if (buttonStates[2, i] == ButtonStatesType.active)
                {
                    g3 |= Num;
                }
            }

            temp1 = g1 & ~(g2 | g3);
            tempG = Biton(temp1);

            temp1 = g2 & ~(g1 | g3);
            temp2 = Biton(temp1);

            temp1 = g3 & ~(g1 | g2);
            temp3 = Biton(temp1);

            temp1 = g1 & g2 & ~g3;
            wk = Biton(temp1);
            if (wk >= 2)
            {
                D0 = wk * (wk - 1);
            }
            else
            {
                D0 = 0;
            }

            temp1 = g2 & g3 & ~g1;
            tyo = Biton(temp1);
            if (tyo >= 2)
            {
                D1 = tyo * (tyo - 1);
            }
            else
            {
                D1 = 0;
            }

            temp1 = g3 & g1 & ~g2;
            tyo2 = Biton(temp1);
            if (tyo2 >= 2)
            {
                B = tyo2 * (tyo2 - 1);
            }
            else
            {
                B = 0;
            }

            temp1 = g1 & g2 & g3;
            saifu = Biton(temp1);
            if (saifu >= 2)
            {
                F = saifu * (saifu - 1);
            }
            else
            {
                F = 0;
            }

            if (saifu >= 3)
            {
                G = saifu * (saifu - 1) * (saifu - 2);
            }
            else
            {
                G = 0;
            }


            // Row 0 {1}, row 1 {2} and row 2 {3}: only tempG, temp2 and temp3 are 1, and the total
            // is 1. All rows {1,2,3}: saifu = 3, F = 6 and G = 6; every term except G vanishes, so
            // the total is 6, the six orderings.
            return tempG * (
                    (temp2 + wk) * (temp3 + tyo + tyo2 + saifu) +
                    tyo * (temp3 + tyo2 + saifu) +
                    saifu * (temp3 + tyo + tyo2) +
                    D1 + F
                ) +
                wk * (
                    temp2 * (temp3 + tyo + tyo2 + saifu) +
                    tyo * (temp3 + tyo2 + saifu) +
                    saifu * (temp3 + tyo + tyo2) +
                    D1 + F
                ) +
                D0 * (temp3 + tyo + tyo2 + saifu) +
                tyo2 * (
                    temp2 * (temp3 + tyo + saifu) +
                    wk * (temp3 + tyo + saifu) +
                    tyo * (temp3 + saifu) +
                    saifu * (temp3 + tyo) +
                    D1 + F
                ) +
                B * (temp2 + wk + tyo + saifu) +
                saifu * (
                    temp2 * (temp3 + tyo + tyo2) +
                    wk * (temp3 + tyo + tyo2) +
                    tyo * (temp3 + tyo2) +
                    D1
                ) +
                F * (temp2 + wk + tyo) +
                F * (temp3 + tyo + tyo2) +
                G;
        }
        /// <summary>
        /// ビット演算:ビットの数えた結果を呼び出す
        /// </summary>
        /// <param name="i_val"></param>
        /// <returns></returns>
        private Int32 Biton(Int32 i_val)
        {
            // Counts the set bits among the low 18 bits of i_val, so 0b1011 gives 3; higher bits
            // are ignored.
            Int32 d = 0;
            Int32 n = 1;

            Int32 i;

            for (i = 0; i < NUMBERBUTTON_NUM; i++)
            {
                if ((i_val & n) != 0)
                {
                    d += 1;
                }
                n *= 2;
            }
            return d;
        }

        /// <summary>
        /// Returns, per row, the two-digit numbers of the active entries. In bracket form, a
        /// bracket picked in both rows that holds more than one entry is also appended to row 2's
        /// list; that list is otherwise empty in this mode, because row 2 is hidden.
        /// </summary>
        public List<String>[] GetButtonState()
        {
            List<String>[] returnStringArr = new List<string>[3];
            for (Int32 j = 0; j < 3; j++)
            {
                returnStringArr[j] = new List<String>();
                for (Int32 i = 0; i < NUMBERBUTTON_NUM; i++)
                {
                    if (buttonStates[j, i] == ButtonStatesType.active)
                    {
                        returnStringArr[j].Add((i + 1).ToString("00"));
                    }
                }
            }
            if (sikibetuType == ClassConst.SikibetuType.bracket && housikiType == ClassConst.HousikiType.form)
            {
                for (Int32 i = 0; i < 8; i++)
                {
                    if (buttonStates[0, i] == ButtonStatesType.active)
                    {
                        if (buttonStates[1, i] == ButtonStatesType.active)
                        {
                            if (canPushButtonNum[i] > 1)
                            {
                                returnStringArr[2].Add((i + 1).ToString("00"));
                            }
                        }
                    }
                }
            }
            return returnStringArr;
        }

        /// <summary>
        /// Enables a row of entries. An entry below horseNum that is not cancelled becomes normal;
        /// the rest become unable. Clear is always enabled, and all and mark follow allFlg and
        /// markFlg. Any selection in the row is lost.
        /// </summary>
        private void SetButtonStates(Int32 row, Int32 horseNum, Boolean allFlg, Boolean markFlg)
        {
            for (Int32 j = 0; j < NUMBERBUTTON_NUM; j++)
            {
                if (isCancelHorse[j])
                {
                    buttonStates[row, j] = ButtonStatesType.unable;
                }
                else
                {
                    if (j < horseNum)
                    {
                        buttonStates[row, j] = ButtonStatesType.normal;
                    }
                    else
                    {
                        buttonStates[row, j] = ButtonStatesType.unable;
                    }
                }
            }
            buttonStates[row, CLEARBUTTON_INDEX] = ButtonStatesType.normal;
            if (allFlg)
            {
                buttonStates[row, 18] = ButtonStatesType.normal;
            }
            else
            {
                buttonStates[row, 18] = ButtonStatesType.unable;
            }
            if (markFlg)
            {
                buttonStates[row, MARKBUTTON_INDEX] = ButtonStatesType.normal;
            }
            else
            {
                buttonStates[row, MARKBUTTON_INDEX] = ButtonStatesType.unable;
            }

        }

        /// <summary>
        /// Bracket version: the first bracketNum brackets that hold at least one entry become
        /// normal and the rest unable. Clear is enabled, all follows allFlg, and mark is always
        /// disabled.
        /// </summary>
        private void SetButtonStates(Int32 row, Int32 bracketNum, Boolean allFlg)
        {
            for (Int32 j = 0; j < NUMBERBUTTON_NUM; j++)
            {

                // The j < bracketNum test comes first, so canPushButtonNum, which has only 8
                // slots, is read only for j below bracketNum, which is at most 8.
                if (j < bracketNum)
                {
                    if (canPushButtonNum[j] == 0)
                    {
                        buttonStates[row, j] = ButtonStatesType.unable;
                    }
                    else
                    {
                        buttonStates[row, j] = ButtonStatesType.normal;
                    }
                }
                else
                {
                    buttonStates[row, j] = ButtonStatesType.unable;
                }

            }
            buttonStates[row, CLEARBUTTON_INDEX] = ButtonStatesType.normal;
            if (allFlg)
            {
                buttonStates[row, 18] = ButtonStatesType.normal;
            }
            else
            {
                buttonStates[row, 18] = ButtonStatesType.unable;
            }
            buttonStates[row, MARKBUTTON_INDEX] = ButtonStatesType.unable;

        }

        /// <summary>
        /// Hides a whole row by setting all 21 buttons to visible, which OnPaint skips and mouse
        /// down ignores.
        /// </summary>
        private void SetButtonStates(Int32 row)
        {
            for (Int32 i = 0; i < normalButtonImages.Length; i++)
            {
                buttonStates[row, i] = ButtonStatesType.visible;
            }

        }

        /// <summary>
        /// Greys out every button in all rows and clears the labels; SetPattern calls it for mode
        /// combinations it does not handle.
        /// </summary>
        private void SetButtonStates_Unable()
        {
            headerString[0] = "";
            headerString[1] = "";
            headerString[2] = "";
            for (Int32 j = 0; j < normalButtonImages.Length; j++)
            {
                buttonStates[0, j] = ButtonStatesType.unable;
                buttonStates[1, j] = ButtonStatesType.unable;
                buttonStates[2, j] = ButtonStatesType.unable;
            }
        }
        #endregion

        //デザイン読み込み用
        #region Drawing
        protected override void OnPaint(PaintEventArgs e)
        {
            // Paints the labels, then each button with the image for its state; visible and none
            // are not drawn. It walks the whole state table on every paint, while the mouse
            // handlers invalidate only the rectangles they changed.
            StringFormat stringformat = new StringFormat();
            stringformat.Alignment = StringAlignment.Center;


            for (int i = 0; i < 3; i++)
            {
                if (_isOdd)
                {
                    // IsOdd layout: labels are drawn at a point, with rows 25 pixels apart
                    // starting at y = 4.
                    e.Graphics.DrawString(headerString[i], ClassConst.FontMS9, ClassConst.BlackBrush, new Point(0, 25 * i + 4));
                }
                else
                {
                    // Other layout: each label is centred horizontally in a 50×35 box, with rows
                    // 30 pixels apart starting at y = 5.
                    e.Graphics.DrawString(headerString[i], ClassConst.FontMS9, ClassConst.BlackBrush, new Rectangle(new Point(0, 30 * i + 5), new Size(50, 35)), stringformat);
                }


                for (int j = 0; j < normalButtonImages.Length; j++)
                {
                    if (buttonStates[i, j] == ButtonStatesType.normal)
                    {
                        e.Graphics.DrawImage(normalButtonImages[j], buttonSize[i, j]);
                    }
                    else if (buttonStates[i, j] == ButtonStatesType.over)
                    {
                        e.Graphics.DrawImage(overButtonImages[j], buttonSize[i, j]);
                    }
                    else if (buttonStates[i, j] == ButtonStatesType.push)
                    {
                        e.Graphics.DrawImage(pushButtonImages[j], buttonSize[i, j]);
                    }
                    else if (buttonStates[i, j] == ButtonStatesType.push_active)
                    {
                        e.Graphics.DrawImage(pushButtonImages[j], buttonSize[i, j]);
                    }
                    else if (buttonStates[i, j] == ButtonStatesType.push_normal)
                    {
                        e.Graphics.DrawImage(pushButtonImages[j], buttonSize[i, j]);
                    }
                    else if (buttonStates[i, j] == ButtonStatesType.active)
                    {
                        // A selected button is drawn with the hover image.
                        e.Graphics.DrawImage(overButtonImages[j], buttonSize[i, j]);
                    }
                    else if (buttonStates[i, j] == ButtonStatesType.unable)
                    {
                        e.Graphics.DrawImage(unableButtonImages[j], buttonSize[i, j]);
                    }
                }

            }
            // IsOdd layout only: two separators between the rows, each a darker line with a
            // lighter one just below it. CMN.isVertical selects how far they extend horizontally.
            if (IsOdd)
            {
                if (CMN.isVertical)
                {
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(131, 131, 136)), 0, 22, 712, 22);
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(218, 219, 220)), 0, 23, 712, 23);
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(131, 131, 136)), 0, 47, 712, 47);
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(218, 219, 220)), 0, 48, 712, 48);
                }
                else
                {
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(131, 131, 136)), 5, 22, 650, 22);
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(218, 219, 220)), 5, 23, 650, 23);
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(131, 131, 136)), 5, 47, 650, 47);
                    e.Graphics.DrawLine(new Pen(Color.FromArgb(218, 219, 220)), 5, 48, 650, 48);
                }
            }
        }
        #endregion

        #region Mouse Event
        //マウスイベント
        private void NumberButtons_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the control drops hover highlights and returns any button held down to the
            // state it had before the press. isDown is left unchanged here.
            for (Int32 i = 0; i < 3; i++)
            {
                for (Int32 j = 0; j < normalButtonImages.Length; j++)
                {
                    if (buttonStates[i, j] == ButtonStatesType.over)
                    {
                        buttonStates[i, j] = ButtonStatesType.normal;
                        this.Invalidate(buttonSize[i, j], true);
                    }
                    else if (buttonStates[i, j] == ButtonStatesType.push_active)
                    {
                        buttonStates[i, j] = ButtonStatesType.active;
                        this.Invalidate(buttonSize[i, j], true);
                    }
                    else if (buttonStates[i, j] == ButtonStatesType.push_normal)
                    {
                        buttonStates[i, j] = ButtonStatesType.normal;
                        this.Invalidate(buttonSize[i, j], true);
                    }
                }
            }
            this.Update();
        }
        private void NumberButtons_MouseUp(object sender, MouseEventArgs e)
        {
            // Ignores releases whose press did not start on an enabled button.
            if (!this.isDown)
            {
                return;
            }
            for (Int32 i = 0; i < 3; i++)
            {
                for (Int32 j = 0; j < normalButtonImages.Length; j++)
                {
                    // Hit test with strict comparisons, so a release exactly on a button's edge
                    // counts as outside it.
                    if (e.X > buttonSize[i, j].Left && e.X < buttonSize[i, j].Right && e.Y > buttonSize[i, j].Top && e.Y < buttonSize[i, j].Bottom)
                    {
                        // Release over the held selected button: the deselect rules run, then the
                        // button is forced to normal whatever the handler set, and the new count
                        // is reported.
                        if (buttonStates[i, j] == ButtonStatesType.push_active)
                        {
                            NumberButtons_MouseClick_Active(i, j);
                            buttonStates[i, j] = ButtonStatesType.normal;
                            this.isDown = false;
                            this.Invalidate(buttonSize[i, j], true);
                            this.Update();
                            Inform_BettingPattern();
                            return;
                        }
                        else if (buttonStates[i, j] == ButtonStatesType.push_normal)
                        {
                            // Release over the held unselected button: the select rules (or the
                            // command button's action) run. A numbered button ends active; a
                            // command button ends over, because the cursor is still on it.
                            NumberButtons_MouseClick_Normal(i, j);
                            if (j < ALLBUTTON_INDEX)
                            {
                                buttonStates[i, j] = ButtonStatesType.active;
                            }
                            else
                            {
                                buttonStates[i, j] = ButtonStatesType.over;
                            }
                            this.isDown = false;
                            this.Invalidate(buttonSize[i, j], true);
                            this.Update();
                            Inform_BettingPattern();
                            return;
                        }
                    }
                }
                // Released somewhere else: the press is cancelled and every held button in this
                // row reverts, so nothing is selected or deselected. This runs per row inside the
                // outer loop, before later rows are hit-tested.
                this.isDown = false;
                for (Int32 j = 0; j < normalButtonImages.Length; j++)
                {
                    if (buttonStates[i, j] == ButtonStatesType.push)
                    {
                        buttonStates[i, j] = ButtonStatesType.normal;
                        this.Invalidate(buttonSize[i, j], true);
                    }
                    else if (buttonStates[i, j] == ButtonStatesType.push_active)
                    {
                        buttonStates[i, j] = ButtonStatesType.active;
                        this.Invalidate(buttonSize[i, j], true);
                    }
                    else if (buttonStates[i, j] == ButtonStatesType.push_normal)
                    {
                        buttonStates[i, j] = ButtonStatesType.normal;
                        this.Invalidate(buttonSize[i, j], true);
                    }
                }
                this.Update();
            }
        }
        private void NumberButtons_MouseDown(object sender, MouseEventArgs e)
        {
            // Starts a press on the enabled button under the cursor, recording through push_normal
            // or push_active whether it was unselected or selected. A press outside every button
            // leaves isDown as it was.
            for (Int32 i = 0; i < 3; i++)
            {
                for (Int32 j = 0; j < normalButtonImages.Length; j++)
                {
                    if (e.X > buttonSize[i, j].Left && e.X < buttonSize[i, j].Right && e.Y > buttonSize[i, j].Top && e.Y < buttonSize[i, j].Bottom)
                    {
                        // A press on an unable or hidden button clears isDown, so the matching
                        // mouse up does nothing.
                        if (buttonStates[i, j] == ButtonStatesType.unable || buttonStates[i, j] == ButtonStatesType.visible)
                        {
                            this.isDown = false;
                            this.Update();
                            return;
                        }
                        else
                        {
                            this.isDown = true;
                            // over counts as unselected here, since MouseMove sets it only from
                            // normal.
                            if (buttonStates[i, j] == ButtonStatesType.normal || buttonStates[i, j] == ButtonStatesType.over)
                            {
                                buttonStates[i, j] = ButtonStatesType.push_normal;
                                this.Invalidate(buttonSize[i, j], true);
                            }
                            else
                            {
                                buttonStates[i, j] = ButtonStatesType.push_active;
                                this.Invalidate(buttonSize[i, j], true);
                            }
                        }
                    }
                }
            }
            this.Update();
        }
        private void NumberButtons_MouseMove(object sender, MouseEventArgs e)
        {
            // Hover tracking: only normal buttons light up, and only when no press is in progress.
            // Buttons the cursor has left drop back from over to normal, and selected buttons are
            // untouched.
            for (Int32 i = 0; i < 3; i++)
            {
                for (Int32 j = 0; j < normalButtonImages.Length; j++)
                {
                    if (e.X > buttonSize[i, j].Left && e.X < buttonSize[i, j].Right && e.Y > buttonSize[i, j].Top && e.Y < buttonSize[i, j].Bottom)
                    {
                        if (buttonStates[i, j] == ButtonStatesType.normal && !isDown)
                        {
                            buttonStates[i, j] = ButtonStatesType.over;
                            this.Invalidate(buttonSize[i, j], true);
                        }
                    }
                    else
                    {
                        if (buttonStates[i, j] == ButtonStatesType.over)
                        {
                            buttonStates[i, j] = ButtonStatesType.normal;
                            this.Invalidate(buttonSize[i, j], true);
                        }
                    }
                }
            }
            this.Update();
        }
        #endregion

        #region Button Mouse Event
        /// <summary>
        /// 選択されているボタンが選ばれたときのイベント
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        private void NumberButtons_MouseClick_Active(Int32 row, Int32 column)
        {

            // Deselect rules for a click on an active button, run from MouseUp before it sets the
            // button to normal. Each mode undoes what the matching branch of
            // NumberButtons_MouseClick_Normal did: the row's remaining count goes back up, and
            // buttons that were locked because a row or a shared bracket was full are re-enabled.
            if (sikibetuType == ClassConst.SikibetuType.win || sikibetuType == ClassConst.SikibetuType.show)
            {
                // win and show have no cross-button rules; MouseUp alone clears the selection.
                return;
            }
            else if (sikibetuType == ClassConst.SikibetuType.bracket)
            {
                // soehouindex is the other of the two bracket rows.
                int soehouindex;
                if (row == 0)
                {
                    soehouindex = 1;
                }
                else
                {
                    soehouindex = 0;
                }
                if (housikiType == ClassConst.HousikiType.normal)
                {
                    // One pick per row with per-bracket reuse limits, handled by
                    // MouseClick_Active_Pattern3.
                    MouseClick_Active_Pattern3(row, column);
                    return;
                }
                else if (housikiType == ClassConst.HousikiType.nagasi)
                {
                    if (row == 0) //1段目の時
                    {
                        MouseClick_Active_Pattern3(row, column);
                        return;
                    }
                    else //2段目の時
                    {
                        // Deselecting a partner bracket gives one use back to that bracket.
                        buttonStates[row, column] = ButtonStatesType.normal;
                        canPushButtonRestNum[column]++;
                        // If row 0 still has its pick free, the same bracket becomes pickable
                        // there again. Once row 0 holds its fixed bracket, the rest of row 0 stays
                        // unable, so the cell is set unable instead.
                        if (canPushButtonRestNum_Row[soehouindex] != 0)
                        {
                            if (buttonStates[soehouindex, column] != ButtonStatesType.active)
                            {
                                buttonStates[soehouindex, column] = ButtonStatesType.normal;
                                this.Invalidate(buttonSize[soehouindex, column], true);
                                return;
                            }
                        }
                        else
                        {
                            if (buttonStates[soehouindex, column] != ButtonStatesType.active)
                            {
                                buttonStates[soehouindex, column] = ButtonStatesType.unable;
                                this.Invalidate(buttonSize[soehouindex, column], true);
                                return;
                            }
                        }
                    }
                }
            }
            else if (sikibetuType == ClassConst.SikibetuType.quinella || sikibetuType == ClassConst.SikibetuType.quiPlace)
            {
                if (housikiType == ClassConst.HousikiType.normal)
                {
                    MouseClick_Active_Pattern1(row, column);
                    return;
                }
                else if (housikiType == ClassConst.HousikiType.nagasi)
                {
                    MouseClick_Active_Pattern2(row, column);
                    return;
                }
            }
            else if (sikibetuType == ClassConst.SikibetuType.exacta)
            {
                if (housikiType == ClassConst.HousikiType.normal)
                {
                    // Nothing selected in this row, so there is nothing to undo.
                    if (canPushButtonRestNum_Row[row] == canPushButtonNum_Row[row])
                    {
                        return;
                    }
                    int soehouindex;
                    if (row == 0)
                    {
                        soehouindex = 1;
                    }
                    else
                    {
                        soehouindex = 0;
                    }
                    //対象段の全てのボタンが押されてないなら全てのボタンを白での通常の通常表示にする
                    for (int j = 0; j < maxHorseNumber; j++)
                    {
                        // Row 0 holds 3 and row 1 holds 5, so both rows are full. Deselecting 3 in
                        // row 0 makes 3 normal in row 0 but unable in row 1, since row 1 is full.
                        // The other row 0 buttons become normal, except 5, which stays unable
                        // because it is row 1's pick.
                        if (j == column)
                        {
                            buttonStates[row, j] = ButtonStatesType.normal;
                            this.Invalidate(buttonSize[row, j], true);
                            if (canPushButtonRestNum_Row[soehouindex] == 0)//もう一つ段の押せる数が０なら使用不可な通常表示に
                            {
                                buttonStates[soehouindex, j] = ButtonStatesType.unable;
                                this.Invalidate(buttonSize[soehouindex, j], true);
                            }
                            else
                            {
                                buttonStates[soehouindex, j] = ButtonStatesType.normal;
                                this.Invalidate(buttonSize[soehouindex, j], true);
                            }
                        }
                        else
                        {
                            if (canPushButtonRestNum_Row[soehouindex] == 0)
                            {
                                if (buttonStates[soehouindex, j] == ButtonStatesType.active)
                                {
                                    buttonStates[row, j] = ButtonStatesType.unable;
                                }
                                else
                                {
                                    if (!isCancelHorse[j])
                                    {
                                        buttonStates[row, j] = ButtonStatesType.normal;
                                    }
                                }
                            }
                            else
                            {
                                if (!isCancelHorse[j])
                                {
                                    buttonStates[row, j] = ButtonStatesType.normal;
                                }
                            }
                            this.Invalidate(buttonSize[row, j], true);
                        }

                    }

                    // The row has room for one pick again.
                    canPushButtonRestNum_Row[row] += 1;
                    return;
                }
                else if (housikiType == ClassConst.HousikiType.nagasi)
                {
                    MouseClick_Active_Pattern2(row, column);
                    return;
                }
            }
            else if (sikibetuType == ClassConst.SikibetuType.trio)
            {
                if (housikiType == ClassConst.HousikiType.normal)
                {
                    MouseClick_Active_Pattern1(row, column);
                    return;
                }
                else if (housikiType == ClassConst.HousikiType.nagasi)
                {
                    // axisOne uses the shared single-fixed-entry rules; the else branch handles
                    // two fixed entries in row 0.
                    if (nagasiType == ClassConst.NagasiType.axisOne)
                    {
                        MouseClick_Active_Pattern2(row, column);
                        return;
                    }
                    else
                    {
                        int soehouindex;

                        if (row == 0)
                        {
                            // Row 0 holds up to two fixed entries; if none is picked there is
                            // nothing to undo.
                            if (canPushButtonRestNum_Row[row] == canPushButtonNum_Row[row])
                            {
                                return;
                            }
                            soehouindex = 1;
                            for (int j = 0; j < maxHorseNumber; j++)
                            {
                                if (j == column)
                                {
                                    // The deselected entry becomes pickable in both rows again.
                                    buttonStates[row, column] = ButtonStatesType.normal;
                                    this.Invalidate(buttonSize[row, column], true);
                                    buttonStates[soehouindex, column] = ButtonStatesType.normal;
                                    this.Invalidate(buttonSize[soehouindex, column], true);
                                }
                                else if (!isCancelHorse[j] && buttonStates[soehouindex, j] != ButtonStatesType.active && buttonStates[row, j] != ButtonStatesType.active)
                                {
                                    // Re-enables the row 0 entries that were locked when row 0
                                    // filled up, except those picked in row 1 or still picked in
                                    // row 0.
                                    buttonStates[row, j] = ButtonStatesType.normal;
                                    this.Invalidate(buttonSize[row, j], true);
                                }
                            }
                            canPushButtonRestNum_Row[row] += 1;
                        }
                        else
                        {
                            // Partner row: the entry becomes normal, and returns to row 0 only
                            // while row 0 still has a free fixed slot.
                            soehouindex = 0;

                            buttonStates[row, column] = ButtonStatesType.normal;
                            this.Invalidate(buttonSize[row, column], true);
                            if (canPushButtonRestNum_Row[soehouindex] != 0)
                            {
                                buttonStates[soehouindex, column] = ButtonStatesType.normal;
                                this.Invalidate(buttonSize[soehouindex, column], true);
                            }

                        }
                    }
                }
            }
            else if (sikibetuType == ClassConst.SikibetuType.trifecta)
            {
                // The two rows other than the clicked one.
                int soehouindex_1st, soehouindex_2nd;
                if (row == 0)
                {
                    soehouindex_1st = 1;
                    soehouindex_2nd = 2;
                }
                else if (row == 1)
                {
                    soehouindex_1st = 0;
                    soehouindex_2nd = 2;
                }
                else
                {
                    soehouindex_1st = 0;
                    soehouindex_2nd = 1;
                }
                if (housikiType == ClassConst.HousikiType.normal)
                {
                    // Works like exacta normal, but with two other rows to check.
                    if (canPushButtonRestNum_Row[row] == canPushButtonNum_Row[row])
                    {
                        return;
                    }
                    //対象段の全てのボタンが押されてないなら全てのボタンを白での通常の通常表示にする
                    for (int j = 0; j < maxHorseNumber; j++)
                    {
                        if (j == column)
                        {
                            buttonStates[row, j] = ButtonStatesType.normal;
                            this.Invalidate(buttonSize[row, j], true);
                            // A row that already has its pick keeps its other buttons unable, so
                            // the same entry stays unable there; a row with no pick gets it back
                            // as normal.
                            if (canPushButtonRestNum_Row[soehouindex_1st] != canPushButtonNum_Row[soehouindex_1st])
                            {
                                buttonStates[soehouindex_1st, j] = ButtonStatesType.unable;
                                this.Invalidate(buttonSize[soehouindex_1st, j], true);
                            }
                            else
                            {
                                buttonStates[soehouindex_1st, j] = ButtonStatesType.normal;
                                this.Invalidate(buttonSize[soehouindex_1st, j], true);
                            }
                            if (canPushButtonRestNum_Row[soehouindex_2nd] != canPushButtonNum_Row[soehouindex_2nd])
                            {
                                buttonStates[soehouindex_2nd, j] = ButtonStatesType.unable;
                                this.Invalidate(buttonSize[soehouindex_2nd, j], true);
                            }
                            else
                            {
                                buttonStates[soehouindex_2nd, j] = ButtonStatesType.normal;
                                this.Invalidate(buttonSize[soehouindex_2nd, j], true);
                            }
                        }
                        else
                        {
                            // Another entry stays locked in this row only when a full row has
                            // picked it.
                            if (canPushButtonRestNum_Row[soehouindex_1st] == 0 || canPushButtonRestNum_Row[soehouindex_2nd] == 0)
                            {
                                if (buttonStates[soehouindex_1st, j] == ButtonStatesType.active || buttonStates[soehouindex_2nd, j] == ButtonStatesType.active)
                                {
                                    buttonStates[row, j] = ButtonStatesType.unable;
                                }
                                else
                                {
                                    if (!isCancelHorse[j])
                                    {
                                        buttonStates[row, j] = ButtonStatesType.normal;
                                    }
                                }
                            }
                            else
                            {
                                if (!isCancelHorse[j])
                                {
                                    buttonStates[row, j] = ButtonStatesType.normal;
                                }
                            }
                            this.Invalidate(buttonSize[row, j], true);
                        }

                    }
                    canPushButtonRestNum_Row[row] += 1;
                    return;
                }
                else if (housikiType == ClassConst.HousikiType.nagasi)
                {
                    if (nagasiType == ClassConst.NagasiType.first || nagasiType == ClassConst.NagasiType.second || nagasiType == ClassConst.NagasiType.third)
                    {
                        MouseClick_Active_Pattern2(row, column);
                        return;
                    }
                    else
                    {
                        // The clicked row is one of the two fixed rows (limit 1), so its whole row
                        // is restored. Otherwise it is the unlimited partner row, and only the
                        // clicked entry is restored.
                        if (canPushButtonNum_Row[row] == 1)
                        {
                            for (int j = 0; j < maxHorseNumber; j++)
                            {
                                if (!isCancelHorse[j])
                                {
                                    if (j == column)
                                    {
                                        buttonStates[row, j] = ButtonStatesType.normal;
                                        this.Invalidate(buttonSize[row, j], true);
                                        // The other rows get the entry back only while they still
                                        // have room.
                                        if (canPushButtonRestNum_Row[soehouindex_1st] != 0)
                                        {
                                            buttonStates[soehouindex_1st, j] = ButtonStatesType.normal;
                                            this.Invalidate(buttonSize[soehouindex_1st, j], true);
                                        }
                                        if (canPushButtonRestNum_Row[soehouindex_2nd] != 0)
                                        {
                                            buttonStates[soehouindex_2nd, j] = ButtonStatesType.normal;
                                            this.Invalidate(buttonSize[soehouindex_2nd, j], true);
                                        }
                                    }
                                    else
                                    {
                                        if (buttonStates[soehouindex_1st, j] != ButtonStatesType.active && buttonStates[soehouindex_2nd, j] != ButtonStatesType.active)
                                        {
                                            buttonStates[row, j] = ButtonStatesType.normal;
                                            this.Invalidate(buttonSize[row, j], true);
                                        }
                                    }
                                }
                            }
                            canPushButtonRestNum_Row[row] += 1;
                        }
                        else
                        {
                            buttonStates[row, column] = ButtonStatesType.normal;
                            this.Invalidate(buttonSize[row, column], true);
                            if (canPushButtonRestNum_Row[soehouindex_1st] != 0)
                            {
                                buttonStates[soehouindex_1st, column] = ButtonStatesType.normal;
                                this.Invalidate(buttonSize[soehouindex_1st, column], true);
                            }
                            if (canPushButtonRestNum_Row[soehouindex_2nd] != 0)
                            {
                                buttonStates[soehouindex_2nd, column] = ButtonStatesType.normal;
                                this.Invalidate(buttonSize[soehouindex_2nd, column], true);
                            }
                        }
                    }
                }

            }
        }
        /// <summary>
        /// 選択ができる状態のボタンが選ばれたときのイベント
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        private void NumberButtons_MouseClick_Normal(int row, int column)
        {
            // Select rules for a click on an unselected, enabled button, run from MouseUp before
            // it sets a numbered button active. Command buttons are dispatched first. For numbered
            // buttons, each mode locks out what the pick rules out: the other buttons of a row
            // that just filled up, the same entry in other rows, or a bracket whose uses ran out.
            if (column == ALLBUTTON_INDEX)
            {
                ALLButton_MouseClick(row);
                return;
            }
            else if (column == CLEARBUTTON_INDEX)
            {
                ClearButton_MouseClick(row);
                return;
            }
            else if (column == MARKBUTTON_INDEX)
            {
                MarkButton_MouseClick(row);
                return;
            }
            // win and show have no locks; MouseUp makes the button active.
            if (sikibetuType == ClassConst.SikibetuType.win || sikibetuType == ClassConst.SikibetuType.show)
            {
                return;
            }
            else if (sikibetuType == ClassConst.SikibetuType.bracket)
            {
                int soehouindex;
                if (row == 0)
                {
                    soehouindex = 1;
                }
                else
                {
                    soehouindex = 0;
                }
                if (housikiType == ClassConst.HousikiType.normal)
                {
                    MouseClick_Normal_Pattern3(row, column);
                }
                else if (housikiType == ClassConst.HousikiType.nagasi)
                {
                    if (row == 0) //1段目の時
                    {
                        MouseClick_Normal_Pattern3(row, column);
                    }
                    else //2段目の時
                    {
                        // Partner pick: it uses one of the bracket's slots. When none are left and
                        // row 0 has not picked this bracket, row 0 can no longer take it.
                        buttonStates[row, column] = ButtonStatesType.active;
                        canPushButtonRestNum[column]--;
                        if (buttonStates[soehouindex, column] != ButtonStatesType.active && canPushButtonRestNum[column] == 0)
                        {
                            buttonStates[soehouindex, column] = ButtonStatesType.unable;
                            this.Invalidate(buttonSize[soehouindex, column], true);
                        }
                    }
                }
            }
            else if (sikibetuType == ClassConst.SikibetuType.quinella || sikibetuType == ClassConst.SikibetuType.quiPlace)
            {
                if (housikiType == ClassConst.HousikiType.normal)
                {
                    MouseClick_Normal_Pattern1(row, column);
                }
                else if (housikiType == ClassConst.HousikiType.nagasi)
                {
                    MouseClick_Normal_Pattern2(row, column);
                }
            }
            else if (sikibetuType == ClassConst.SikibetuType.exacta)
            {
                if (housikiType == ClassConst.HousikiType.normal)
                {
                    // Exacta normal takes one pick per row, so a pick locks the rest of its row
                    // and the same entry in the other row.
                    int soehouindex;
                    if (row == 0)
                    {
                        soehouindex = 1;
                    }
                    else
                    {
                        soehouindex = 0;
                    }

                    // Picking 3 in row 0 makes 3 active, every other row 0 button unable, and 3
                    // unable in row 1.
                    for (int j = 0; j < maxHorseNumber; j++)
                    {
                        if (j == column)
                        {
                            buttonStates[row, j] = ButtonStatesType.active;
                            this.Invalidate(buttonSize[row, j], true);
                            buttonStates[soehouindex, j] = ButtonStatesType.unable;
                            this.Invalidate(buttonSize[soehouindex, j], true);
                        }
                        else
                        {
                            buttonStates[row, j] = ButtonStatesType.unable;
                            this.Invalidate(buttonSize[row, j], true);
                        }
                    }
                    // The row goes from 1 remaining to 0.
                    canPushButtonRestNum_Row[row] -= 1;
                }
                else if (housikiType == ClassConst.HousikiType.nagasi)
                {
                    MouseClick_Normal_Pattern2(row, column);

                }
            }
            else if (sikibetuType == ClassConst.SikibetuType.trio)
            {
                if (housikiType == ClassConst.HousikiType.normal)
                {
                    MouseClick_Normal_Pattern1(row, column);
                }
                else if (housikiType == ClassConst.HousikiType.nagasi)
                {
                    if (nagasiType == ClassConst.NagasiType.axisOne)
                    {
                        MouseClick_Normal_Pattern2(row, column);
                    }
                    else
                    {
                        int soehouindex;

                        // Row 0 holds the two fixed entries. The pick is locked out of row 1, and
                        // once the second one is taken (remaining was 1) the rest of row 0 is
                        // locked.
                        if (row == 0)
                        {
                            soehouindex = 1;
                            for (int j = 0; j < maxHorseNumber; j++)
                            {
                                if (j == column)
                                {
                                    buttonStates[row, column] = ButtonStatesType.active;
                                    this.Invalidate(buttonSize[row, column], true);
                                    buttonStates[soehouindex, column] = ButtonStatesType.unable;
                                    this.Invalidate(buttonSize[soehouindex, column], true);
                                }
                                else
                                {
                                    if (canPushButtonRestNum_Row[row] == 1 && buttonStates[row, j] != ButtonStatesType.active)
                                    {
                                        buttonStates[row, j] = ButtonStatesType.unable;
                                        this.Invalidate(buttonSize[row, j], true);
                                    }

                                }
                            }
                            canPushButtonRestNum_Row[row] -= 1;
                        }
                        else
                        {
                            // Partner pick: active here and unable in row 0. Row 1 has no limit,
                            // so its remaining count is left alone.
                            soehouindex = 0;

                            for (int j = 0; j < maxHorseNumber; j++)
                            {
                                if (j == column)
                                {
                                    buttonStates[row, column] = ButtonStatesType.active;
                                    this.Invalidate(buttonSize[row, column], true);

                                    buttonStates[soehouindex, column] = ButtonStatesType.unable;
                                    this.Invalidate(buttonSize[soehouindex, column], true);
                                }

                            }
                        }
                    }
                }

            }
            else if (sikibetuType == ClassConst.SikibetuType.trifecta)
            {
                int soehouindex_1st, soehouindex_2nd;
                if (row == 0)
                {
                    soehouindex_1st = 1;
                    soehouindex_2nd = 2;
                }
                else if (row == 1)
                {
                    soehouindex_1st = 0;
                    soehouindex_2nd = 2;
                }
                else
                {
                    soehouindex_1st = 0;
                    soehouindex_2nd = 1;
                }
                if (housikiType == ClassConst.HousikiType.normal)
                {
                    // Trifecta normal takes one pick per row: the entry is locked in both other
                    // rows, and the rest of this row is locked.
                    for (int j = 0; j < maxHorseNumber; j++)
                    {
                        if (j == column)
                        {
                            buttonStates[row, j] = ButtonStatesType.active;
                            this.Invalidate(buttonSize[row, j], true);
                            buttonStates[soehouindex_1st, j] = ButtonStatesType.unable;
                            this.Invalidate(buttonSize[soehouindex_1st, j], true);
                            buttonStates[soehouindex_2nd, j] = ButtonStatesType.unable;
                            this.Invalidate(buttonSize[soehouindex_2nd, j], true);
                        }
                        else
                        {
                            buttonStates[row, j] = ButtonStatesType.unable;
                            this.Invalidate(buttonSize[row, j], true);
                        }
                    }
                    canPushButtonRestNum_Row[row] -= 1;
                }
                else if (housikiType == ClassConst.HousikiType.nagasi)
                {
                    if (nagasiType == ClassConst.NagasiType.first || nagasiType == ClassConst.NagasiType.second || nagasiType == ClassConst.NagasiType.third)
                    {
                        MouseClick_Normal_Pattern2(row, column);
                    }
                    else
                    {
                        // Fixed row (limit 1): same as trifecta normal. Partner row: only the
                        // entry itself is locked out of the other two rows.
                        if (canPushButtonNum_Row[row] == 1)
                        {
                            for (int j = 0; j < maxHorseNumber; j++)
                            {
                                if (j == column)
                                {
                                    buttonStates[row, j] = ButtonStatesType.active;
                                    this.Invalidate(buttonSize[row, j], true);
                                    buttonStates[soehouindex_1st, j] = ButtonStatesType.unable;
                                    this.Invalidate(buttonSize[soehouindex_1st, j], true);
                                    buttonStates[soehouindex_2nd, j] = ButtonStatesType.unable;
                                    this.Invalidate(buttonSize[soehouindex_2nd, j], true);
                                }
                                else
                                {
                                    buttonStates[row, j] = ButtonStatesType.unable;
                                    this.Invalidate(buttonSize[row, j], true);
                                }
                            }
                            canPushButtonRestNum_Row[row] -= 1;
                        }
                        else
                        {
                            for (int j = 0; j < maxHorseNumber; j++)
                            {
                                if (j == column)
                                {
                                    buttonStates[row, column] = ButtonStatesType.active;
                                    this.Invalidate(buttonSize[row, column], true);
                                    buttonStates[soehouindex_1st, column] = ButtonStatesType.unable;
                                    this.Invalidate(buttonSize[soehouindex_1st, column], true);
                                    buttonStates[soehouindex_2nd, column] = ButtonStatesType.unable;
                                    this.Invalidate(buttonSize[soehouindex_2nd, column], true);
                                }
                            }
                        }
                    }
                }
            }
            this.Update();
        }
        /// <summary>
        /// すべてボタンが選ばれた時
        /// </summary>
        /// <param name="row"></param>
        private void ALLButton_MouseClick(int row)
        {
            // Selects every available entry in the row. The bracket nagasi case also honours the
            // per-bracket use limits. All other modes simply make every numbered button that is
            // not unable or hidden active, without touching counters or other rows.
            int soehouindex;
            if (row == 0)
            {
                soehouindex = 1;
            }
            else
            {
                soehouindex = 0;
            }

            // In bracket nagasi the all button is enabled only on row 1, the partner row, so
            // soehouindex is the fixed row here.
            if (sikibetuType == ClassConst.SikibetuType.bracket && housikiType == ClassConst.HousikiType.nagasi)
            {
                for (int i = 0; i < 8; i++)
                {
                    if (canPushButtonNum[i] != 0)
                    {
                        // The fixed bracket itself can also become a partner if it still has a
                        // spare use, as a bracket holding two entries does.
                        if (buttonStates[soehouindex, i] == ButtonStatesType.active)
                        {
                            if (canPushButtonNum[i] >= 1)
                            {
                                if (buttonStates[row, i] != ButtonStatesType.active && canPushButtonRestNum[i] != 0)
                                {
                                    buttonStates[row, i] = ButtonStatesType.active;
                                    this.Invalidate(buttonSize[row, i], true);
                                    canPushButtonRestNum[i] -= 1;
                                }
                                if (canPushButtonRestNum[i] == 0 && buttonStates[soehouindex, i] == ButtonStatesType.normal)
                                {
                                    buttonStates[soehouindex, i] = ButtonStatesType.unable;
                                    this.Invalidate(buttonSize[soehouindex, i], true);
                                }
                            }
                        }
                        else
                        {
                            // Any other bracket is added as a partner; if that used up its only
                            // slot, row 0 can no longer take it.
                            if (canPushButtonNum[i] >= 1)
                            {
                                if (buttonStates[row, i] != ButtonStatesType.active)
                                {
                                    buttonStates[row, i] = ButtonStatesType.active;
                                    this.Invalidate(buttonSize[row, i], true);
                                    canPushButtonRestNum[i] -= 1;

                                }
                                if ((canPushButtonRestNum[i]) == 0)
                                {
                                    buttonStates[soehouindex, i] = ButtonStatesType.unable;
                                    this.Invalidate(buttonSize[soehouindex, i], true);
                                }
                            }
                            else
                            {
                                buttonStates[soehouindex, i] = ButtonStatesType.unable;
                                this.Invalidate(buttonSize[soehouindex, i], true);
                                buttonStates[row, i] = ButtonStatesType.active;
                                this.Invalidate(buttonSize[row, i], true);
                            }
                        }
                    }
                }
            }
            else
            {
                for (int j = 0; j < NUMBERBUTTON_NUM; j++)
                {
                    if (buttonStates[row, j] != ButtonStatesType.unable && buttonStates[row, j] != ButtonStatesType.visible)
                    {
                        buttonStates[row, j] = ButtonStatesType.active;
                        this.Invalidate(buttonSize[row, j], true);
                    }
                }
            }
            this.Update();
        }
        /// <summary>
        /// クリアボタンが押された時
        /// </summary>
        /// <param name="row"></param>
        private void ClearButton_MouseClick(int row)
        {
            // Clears the selections in one row and re-enables what those selections had locked,
            // keeping the locks caused by picks in other rows. The row's remaining count is reset
            // to its limit at the end, after the branches have read the old value.
            int soehouindex_1st, soehouindex_2nd;
            if (row == 0)
            {
                soehouindex_1st = 1;
                soehouindex_2nd = 2;
            }
            else if (row == 1)
            {
                soehouindex_1st = 0;
                soehouindex_2nd = 2;
            }
            else
            {
                soehouindex_1st = 0;
                soehouindex_2nd = 1;
            }
            if (sikibetuType == ClassConst.SikibetuType.win || sikibetuType == ClassConst.SikibetuType.show)
            {
                MouseClick_Clear_Pattern2(row);
            }
            else if (sikibetuType == ClassConst.SikibetuType.bracket)
            {
                if (housikiType == ClassConst.HousikiType.normal)
                {
                    // Rebuilds each bracket's remaining uses from scratch: full capacity, minus
                    // one if the other row has picked that bracket.
                    for (int j = 0; j < 8; j++)
                    {
                        if (canPushButtonNum[j] != 0)
                        {
                            canPushButtonRestNum[j] = canPushButtonNum[j];
                            if (buttonStates[soehouindex_1st, j] != ButtonStatesType.active)
                            {
                                buttonStates[row, j] = ButtonStatesType.normal;
                                this.Invalidate(buttonSize[row, j], true);
                                if (canPushButtonRestNum_Row[soehouindex_1st] != 0)
                                {
                                    buttonStates[soehouindex_1st, j] = ButtonStatesType.normal;
                                    this.Invalidate(buttonSize[soehouindex_1st, j], true);
                                }
                            }
                            else
                            {
                                // The other row holds this bracket, so it stays pickable here only
                                // if the bracket has a second entry.
                                if (canPushButtonNum[j] == 1)
                                {
                                    buttonStates[row, j] = ButtonStatesType.unable;
                                }
                                else
                                {
                                    buttonStates[row, j] = ButtonStatesType.normal;
                                }
                                this.Invalidate(buttonSize[row, j], true);
                                canPushButtonRestNum[j]--;
                            }
                        }
                    }
                }
                else if (housikiType == ClassConst.HousikiType.nagasi)
                {
                    if (row == 0)
                    {
                        // Fixed row: freed brackets give their use back and return to row 1 unless
                        // already partners there. Other brackets return unless they are partners
                        // with no uses left.
                        for (int j = 0; j < 8; j++)
                        {
                            if (canPushButtonNum[j] != 0)
                            {
                                if (buttonStates[row, j] == ButtonStatesType.active)
                                {
                                    canPushButtonRestNum[j]++;
                                    buttonStates[row, j] = ButtonStatesType.normal;
                                    this.Invalidate(buttonSize[row, j], true);
                                    if (buttonStates[soehouindex_1st, j] != ButtonStatesType.active)
                                    {
                                        buttonStates[soehouindex_1st, j] = ButtonStatesType.normal;
                                        this.Invalidate(buttonSize[soehouindex_1st, j], true);
                                    }
                                }
                                else
                                {
                                    if (buttonStates[soehouindex_1st, j] == ButtonStatesType.active)
                                    {
                                        if (canPushButtonRestNum[j] == 0)
                                        {
                                            buttonStates[row, j] = ButtonStatesType.unable;
                                        }
                                        else
                                        {
                                            buttonStates[row, j] = ButtonStatesType.normal;
                                        }
                                        this.Invalidate(buttonSize[row, j], true);
                                    }
                                    else
                                    {
                                        buttonStates[row, j] = ButtonStatesType.normal;
                                        this.Invalidate(buttonSize[row, j], true);
                                    }
                                }

                            }
                        }
                        canPushButtonRestNum_Row[row] = canPushButtonNum_Row[row];
                    }
                    else
                    {
                        // Partner row: each cleared bracket gives its use back, and returns to row
                        // 0 if row 0 is still free and has not picked it.
                        for (int j = 0; j < 8; j++)
                        {
                            if (canPushButtonNum[j] != 0 && buttonStates[row, j] == ButtonStatesType.active)
                            {
                                buttonStates[row, j] = ButtonStatesType.normal;
                                this.Invalidate(buttonSize[row, j], true);
                                canPushButtonRestNum[j]++;
                                if (canPushButtonRestNum_Row[soehouindex_1st] != 0 && buttonStates[soehouindex_1st, j] != ButtonStatesType.active)
                                {
                                    buttonStates[soehouindex_1st, j] = ButtonStatesType.normal;
                                    this.Invalidate(buttonSize[soehouindex_1st, j], true);
                                }
                            }
                        }
                        canPushButtonRestNum_Row[row] = canPushButtonNum_Row[row];
                    }
                }
                else if (housikiType == ClassConst.HousikiType.box || housikiType == ClassConst.HousikiType.form)
                {
                    MouseClick_Clear_Pattern2(row);
                }
            }
            else if (sikibetuType == ClassConst.SikibetuType.quinella || sikibetuType == ClassConst.SikibetuType.quiPlace)
            {
                if (housikiType == ClassConst.HousikiType.normal || housikiType == ClassConst.HousikiType.box || housikiType == ClassConst.HousikiType.form)
                {
                    MouseClick_Clear_Pattern2(row);
                }
                else if (housikiType == ClassConst.HousikiType.nagasi)
                {
                    MouseClick_Clear_Pattern1(row);
                }
            }
            else if (sikibetuType == ClassConst.SikibetuType.exacta)
            {
                if (housikiType == ClassConst.HousikiType.normal)
                {
                    // Exacta normal: cleared picks are released to the other row if it has room;
                    // other buttons here return to normal unless the other row picked them.
                    for (int j = 0; j < maxHorseNumber; j++)
                    {
                        if (!isCancelHorse[j])
                        {
                            if (buttonStates[row, j] == ButtonStatesType.active)
                            {
                                if (canPushButtonRestNum_Row[soehouindex_1st] != 0)
                                {
                                    buttonStates[soehouindex_1st, j] = ButtonStatesType.normal;
                                    this.Invalidate(buttonSize[soehouindex_1st, j], true);
                                }
                                buttonStates[row, j] = ButtonStatesType.normal;
                                this.Invalidate(buttonSize[row, j], true);
                            }
                            else
                            {
                                if (buttonStates[soehouindex_1st, j] != ButtonStatesType.active)
                                {
                                    buttonStates[row, j] = ButtonStatesType.normal;
                                    this.Invalidate(buttonSize[row, j], true);
                                }
                            }
                        }

                    }
                }
                else if (housikiType == ClassConst.HousikiType.nagasi)
                {
                    MouseClick_Clear_Pattern1(row);
                }
                else if (housikiType == ClassConst.HousikiType.box || housikiType == ClassConst.HousikiType.form)
                {
                    MouseClick_Clear_Pattern2(row);
                }
            }
            else if (sikibetuType == ClassConst.SikibetuType.trio)
            {
                if (housikiType == ClassConst.HousikiType.normal || housikiType == ClassConst.HousikiType.box || housikiType == ClassConst.HousikiType.form)
                {
                    MouseClick_Clear_Pattern2(row);
                }
                else if (housikiType == ClassConst.HousikiType.nagasi)
                {
                    if (nagasiType == ClassConst.NagasiType.axisOne)
                    {
                        MouseClick_Clear_Pattern1(row);
                    }
                    else
                    {
                        // Two fixed entries in row 0, or partners in row 1; applies the same
                        // per-entry rules as MouseClick_Clear_Pattern1.
                        for (int j = 0; j < maxHorseNumber; j++)
                        {
                            if (!isCancelHorse[j])
                            {
                                if (row == 0)
                                {
                                    if (buttonStates[row, j] == ButtonStatesType.active)
                                    {
                                        buttonStates[row, j] = ButtonStatesType.normal;
                                        this.Invalidate(buttonSize[row, j], true);
                                        buttonStates[soehouindex_1st, j] = ButtonStatesType.normal;
                                        this.Invalidate(buttonSize[soehouindex_1st, j], true);
                                    }
                                    else if (buttonStates[row, j] == ButtonStatesType.unable)
                                    {
                                        if (buttonStates[soehouindex_1st, j] == ButtonStatesType.active)
                                        {
                                            buttonStates[row, j] = ButtonStatesType.unable;
                                            this.Invalidate(buttonSize[row, j], true);
                                        }
                                        else
                                        {
                                            buttonStates[row, j] = ButtonStatesType.normal;
                                            this.Invalidate(buttonSize[row, j], true);
                                        }
                                    }
                                }
                                else
                                {
                                    if (buttonStates[row, j] == ButtonStatesType.active)
                                    {
                                        buttonStates[row, j] = ButtonStatesType.normal;
                                        this.Invalidate(buttonSize[row, j], true);
                                        if (canPushButtonRestNum_Row[soehouindex_1st] != 0)
                                        {
                                            buttonStates[soehouindex_1st, j] = ButtonStatesType.normal;
                                            this.Invalidate(buttonSize[soehouindex_1st, j], true);
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }
            else if (sikibetuType == ClassConst.SikibetuType.trifecta)
            {
                if (housikiType == ClassConst.HousikiType.normal)
                {
                    // Trifecta normal: works like exacta normal with two other rows, so an entry
                    // stays locked here if either other row picked it.
                    for (int j = 0; j < maxHorseNumber; j++)
                    {
                        if (!isCancelHorse[j])
                        {
                            if (buttonStates[row, j] == ButtonStatesType.active)
                            {
                                if (canPushButtonRestNum_Row[soehouindex_1st] != 0)
                                {
                                    buttonStates[soehouindex_1st, j] = ButtonStatesType.normal;
                                    this.Invalidate(buttonSize[soehouindex_1st, j], true);
                                }
                                if (canPushButtonRestNum_Row[soehouindex_2nd] != 0)
                                {
                                    buttonStates[soehouindex_2nd, j] = ButtonStatesType.normal;
                                    this.Invalidate(buttonSize[soehouindex_2nd, j], true);
                                }
                                buttonStates[row, j] = ButtonStatesType.normal;
                                this.Invalidate(buttonSize[row, j], true);
                            }
                            else
                            {
                                if (buttonStates[soehouindex_1st, j] != ButtonStatesType.active && buttonStates[soehouindex_2nd, j] != ButtonStatesType.active)
                                {
                                    buttonStates[row, j] = ButtonStatesType.normal;
                                    this.Invalidate(buttonSize[row, j], true);
                                }
                            }
                        }

                    }
                }
                else if (housikiType == ClassConst.HousikiType.nagasi)
                {
                    if (nagasiType == ClassConst.NagasiType.first || nagasiType == ClassConst.NagasiType.second || nagasiType == ClassConst.NagasiType.third)
                    {
                        MouseClick_Clear_Pattern1(row);
                    }
                    else
                    {
                        // Fixed row: cleared picks go back to other rows that have room, and
                        // locked entries here are re-enabled unless another row picked them.
                        if (canPushButtonNum_Row[row] == 1)
                        {
                            for (int j = 0; j < maxHorseNumber; j++)
                            {
                                if (!isCancelHorse[j])
                                {
                                    if (buttonStates[row, j] == ButtonStatesType.active)
                                    {
                                        buttonStates[row, j] = ButtonStatesType.normal;
                                        this.Invalidate(buttonSize[row, j], true);
                                        if (canPushButtonRestNum_Row[soehouindex_1st] != 0)
                                        {
                                            buttonStates[soehouindex_1st, j] = ButtonStatesType.normal;
                                            this.Invalidate(buttonSize[soehouindex_1st, j], true);
                                        }
                                        if (canPushButtonRestNum_Row[soehouindex_2nd] != 0)
                                        {
                                            buttonStates[soehouindex_2nd, j] = ButtonStatesType.normal;
                                            this.Invalidate(buttonSize[soehouindex_2nd, j], true);
                                        }
                                    }
                                    else if (buttonStates[row, j] == ButtonStatesType.unable)
                                    {
                                        if (buttonStates[soehouindex_1st, j] == ButtonStatesType.active || buttonStates[soehouindex_2nd, j] == ButtonStatesType.active)
                                        {
                                            buttonStates[row, j] = ButtonStatesType.unable;
                                            this.Invalidate(buttonSize[row, j], true);
                                        }
                                        else
                                        {
                                            buttonStates[row, j] = ButtonStatesType.normal;
                                            this.Invalidate(buttonSize[row, j], true);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Partner row: the same release logic, applied to its possibly many
                            // picks.
                            for (int j = 0; j < maxHorseNumber; j++)
                            {
                                if (!isCancelHorse[j])
                                {
                                    if (buttonStates[row, j] == ButtonStatesType.active)
                                    {
                                        if (canPushButtonRestNum_Row[soehouindex_1st] != 0)
                                        {
                                            buttonStates[soehouindex_1st, j] = ButtonStatesType.normal;
                                            this.Invalidate(buttonSize[soehouindex_1st, j], true);
                                        }
                                        if (canPushButtonRestNum_Row[soehouindex_2nd] != 0)
                                        {
                                            buttonStates[soehouindex_2nd, j] = ButtonStatesType.normal;
                                            this.Invalidate(buttonSize[soehouindex_2nd, j], true);
                                        }
                                        buttonStates[row, j] = ButtonStatesType.normal;
                                        this.Invalidate(buttonSize[row, j], true);
                                    }
                                    else
                                    {
                                        if (buttonStates[soehouindex_1st, j] != ButtonStatesType.active && buttonStates[soehouindex_2nd, j] != ButtonStatesType.active)
                                        {
                                            buttonStates[row, j] = ButtonStatesType.normal;
                                            this.Invalidate(buttonSize[row, j], true);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (housikiType == ClassConst.HousikiType.box || housikiType == ClassConst.HousikiType.form)
                {
                    MouseClick_Clear_Pattern2(row);
                }
            }
            this.Update();
            // Reset after the mode branches, because they read the old remaining counts.
            canPushButtonRestNum_Row[row] = canPushButtonNum_Row[row];
        }
        /// <summary>
        /// 印ボタンが押された時
        /// </summary>
        /// <param name="row"></param>
        private void MarkButton_MouseClick(int row)
        {
            // Selects the marked entries (isMarkHorse) in the row, skipping cancelled and unable
            // ones. Modes with a partner row also lock each marked entry out of the other row. The
            // remaining counts are left as they are.
            if (sikibetuType == ClassConst.SikibetuType.win || sikibetuType == ClassConst.SikibetuType.show)
            {
                MouseClick_Mark_Pattern1(row);
            }
            else if (sikibetuType == ClassConst.SikibetuType.quinella || sikibetuType == ClassConst.SikibetuType.quiPlace)
            {
                if (housikiType == ClassConst.HousikiType.nagasi)
                {
                    MouseClick_Mark_Pattern2(row);
                }
                else if (housikiType == ClassConst.HousikiType.box || housikiType == ClassConst.HousikiType.form)
                {
                    MouseClick_Mark_Pattern1(row);
                }
            }
            else if (sikibetuType == ClassConst.SikibetuType.exacta)
            {
                if (housikiType == ClassConst.HousikiType.nagasi)
                {
                    MouseClick_Mark_Pattern2(row);

                }
                else if (housikiType == ClassConst.HousikiType.box || housikiType == ClassConst.HousikiType.form)
                {
                    MouseClick_Mark_Pattern1(row);
                }
            }
            else if (sikibetuType == ClassConst.SikibetuType.trio)
            {
                if (housikiType == ClassConst.HousikiType.nagasi)
                {
                    MouseClick_Mark_Pattern2(row);

                }
                else if (housikiType == ClassConst.HousikiType.box || housikiType == ClassConst.HousikiType.form)
                {
                    MouseClick_Mark_Pattern1(row);
                }
            }
            else if (sikibetuType == ClassConst.SikibetuType.trifecta)
            {
                if (housikiType == ClassConst.HousikiType.nagasi)
                {
                    if (nagasiType == ClassConst.NagasiType.first || nagasiType == ClassConst.NagasiType.second || nagasiType == ClassConst.NagasiType.third)
                    {
                        MouseClick_Mark_Pattern2(row);
                    }
                    else
                    {
                        // Trifecta place variants: the mark button is enabled only on the
                        // unlimited row. Each marked entry picked there is locked out of both
                        // fixed rows, unless it is already unable or hidden.
                        int semiRow1 = 0;
                        int semiRow2 = 0;

                        if (row == 0)
                        {
                            semiRow1 = 1; semiRow2 = 2;
                        }
                        else if (row == 1)
                        {
                            semiRow1 = 0; semiRow2 = 2;
                        }
                        else
                        {
                            semiRow1 = 0; semiRow2 = 1;
                        }

                        for (int j = 0; j < maxHorseNumber; j++)
                        {
                            if (isMarkHorse[j] && buttonStates[row, j] != ButtonStatesType.unable && !isCancelHorse[j])
                            {
                                buttonStates[row, j] = ButtonStatesType.active;
                                this.Invalidate(buttonSize[row, j], true);
                                if (buttonStates[semiRow1, j] != ButtonStatesType.unable && buttonStates[semiRow1, j] != ButtonStatesType.visible)
                                {
                                    buttonStates[semiRow1, j] = ButtonStatesType.unable;
                                    this.Invalidate(buttonSize[semiRow1, j], true);
                                }
                                if (buttonStates[semiRow2, j] != ButtonStatesType.unable && buttonStates[semiRow2, j] != ButtonStatesType.visible)
                                {
                                    buttonStates[semiRow2, j] = ButtonStatesType.unable;
                                    this.Invalidate(buttonSize[semiRow2, j], true);
                                }
                            }
                        }

                    }
                }
                else if (housikiType == ClassConst.HousikiType.box || housikiType == ClassConst.HousikiType.form)
                {
                    MouseClick_Mark_Pattern1(row);
                }
            }

            this.Update();
        }
        /// <summary>
        /// ボタンが押された時　選択→選択できる
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        private void MouseClick_Active_Pattern1(int row, int column)
        {
            // Deselect for modes where every pick is in row 0 (quinella and quiPlace normal, trio
            // normal); it reads row 0's counter whatever row is passed.
            if (canPushButtonRestNum_Row[0] == canPushButtonNum_Row[0])
            {
                return;
            }
            //対象段の全てのボタンが押されてないなら全てのボタンを白での通常の通常表示にする
            for (int j = 0; j < maxHorseNumber; j++)
            {
                if (j == column)
                {
                    buttonStates[row, column] = ButtonStatesType.normal;
                    this.Invalidate(buttonSize[row, column], true);
                }
                else
                {
                    // The other buttons were locked only when the row was full, so only then are
                    // they re-enabled. Trio normal with 1, 4 and 6 picked: deselecting 4
                    // re-enables every unselected, non-cancelled entry and leaves 1 and 6 active,
                    // with remaining going from 0 to 1.
                    if (canPushButtonRestNum_Row[0] == 0)
                    {
                        if (buttonStates[row, j] != ButtonStatesType.active)
                        {
                            if (!isCancelHorse[j])
                            {
                                buttonStates[row, j] = ButtonStatesType.normal;
                                this.Invalidate(buttonSize[row, j], true);
                            }
                        }
                    }
                }

            }
            canPushButtonRestNum_Row[0]++;
        }
        /// <summary>
        /// ボタンが押された時 選択→押せない
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        private void MouseClick_Active_Pattern2(int row, int column)
        {
            // Deselect for single-fixed-entry nagasi modes: row 0 holds one fixed entry and row 1
            // the partners.
            int soehouindex;
            if (row == 0)
            {
                // No fixed entry picked, so there is nothing to undo.
                if (canPushButtonRestNum_Row[row] == canPushButtonNum_Row[row])
                {
                    return;
                }
                soehouindex = 1;
                for (int j = 0; j < maxHorseNumber; j++)
                {
                    if (j == column)
                    {
                        buttonStates[row, column] = ButtonStatesType.normal;
                        this.Invalidate(buttonSize[row, column], true);
                        // The freed entry becomes pickable as a partner again.
                        buttonStates[soehouindex, column] = ButtonStatesType.normal;
                        this.Invalidate(buttonSize[soehouindex, column], true);
                    }
                    else
                    {
                        // Every other row 0 entry comes back unless it is currently a partner.
                        if (!isCancelHorse[j] && buttonStates[soehouindex, j] != ButtonStatesType.active)
                        {
                            buttonStates[row, j] = ButtonStatesType.normal;
                            this.Invalidate(buttonSize[row, j], true);
                        }
                    }
                }
                canPushButtonRestNum_Row[row] += 1;
            }
            else
            {
                soehouindex = 0;

                buttonStates[row, column] = ButtonStatesType.normal;
                this.Invalidate(buttonSize[row, column], true);
                // Row 0 gets the entry back only while its fixed slot is empty. With a fixed entry
                // chosen, the rest of row 0 stays unable.
                if (canPushButtonRestNum_Row[soehouindex] != 0)
                {
                    buttonStates[soehouindex, column] = ButtonStatesType.normal;
                    this.Invalidate(buttonSize[soehouindex, column], true);
                } 
            }
        }
        /// <summary>
        /// ボタンが押された時 選択→ボタン初期設定(枠連)
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        private void MouseClick_Active_Pattern3(int row, int column)
        {
            // Bracket deselect for one-pick rows (bracket normal, and row 0 of bracket nagasi).
            // Returns the bracket's use and re-enables, in this row, every bracket that still has
            // uses left.
            int soehouindex;
            if (row != 0)
            {
                soehouindex = 0;
            }
            else
            {
                soehouindex = 1;
            }
            for (int j = 0; j < 8; j++)
            {
                if (j == column)
                {
                    buttonStates[row, column] = ButtonStatesType.normal;
                    this.Invalidate(buttonSize[row, column], true);
                    canPushButtonRestNum[column]++;
                    // The other row regains the bracket only if it did not pick it and still has
                    // room.
                    if (buttonStates[soehouindex, j] != ButtonStatesType.active && canPushButtonRestNum_Row[soehouindex] != 0)
                    {
                        buttonStates[soehouindex, column] = ButtonStatesType.normal;
                        this.Invalidate(buttonSize[soehouindex, column], true);
                    }
                }
                else
                {
                    // Brackets with no uses left stay unable.
                    if (canPushButtonNum[j] != 0 && canPushButtonRestNum[j] != 0)
                    {
                        if (buttonStates[row, j] != ButtonStatesType.active)
                        {
                            buttonStates[row, j] = ButtonStatesType.normal;
                            this.Invalidate(buttonSize[row, j], true);
                        }
                    }
                }
            }
            canPushButtonRestNum_Row[row]++;
        }
        /// <summary>
        /// ボタンが押された時　押せる→選択
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        private void MouseClick_Normal_Pattern1(int row, int column)
        {
            // Select for modes where every pick is in row 0. It marks the entry and, when this
            // pick fills the row, locks every other unselected entry. Quinella normal (limit 2):
            // picking 3 leaves 1 remaining; picking 7 then locks the rest and leaves 0.
            for (int j = 0; j < maxHorseNumber; j++)
            {
                if (j == column)
                {
                    buttonStates[row, column] = ButtonStatesType.active;
                    this.Invalidate(buttonSize[row, column], true);
                }
                else
                {
                    if (canPushButtonRestNum_Row[0] == 1)
                    {
                        if (buttonStates[row, j] != ButtonStatesType.active)
                        {
                            buttonStates[row, j] = ButtonStatesType.unable;
                            this.Invalidate(buttonSize[row, j], true);
                        }
                    }
                }

            }
            canPushButtonRestNum_Row[0]--;
        }
        /// <summary>
        /// ボタンが押された時　押せる→選択→押せない
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        private void MouseClick_Normal_Pattern2(int row, int column)
        {
            // Select for single-fixed-entry nagasi modes. A row 0 pick becomes the fixed entry:
            // every other row 0 button is locked and the entry is locked out of row 1. A row 1
            // pick is a partner: it is locked out of row 0, and row 1's counter is left alone
            // because that row has no limit.
            int soehouindex;
            if (row == 0)
            {
                soehouindex = 1;
                for (int j = 0; j < maxHorseNumber; j++)
                {
                    if (j == column)
                    {
                        buttonStates[row, column] = ButtonStatesType.active;
                        this.Invalidate(buttonSize[row, column], true);
                        buttonStates[soehouindex, column] = ButtonStatesType.unable;
                        this.Invalidate(buttonSize[soehouindex, column], true);
                    }
                    else
                    {
                        buttonStates[row, j] = ButtonStatesType.unable;
                        this.Invalidate(buttonSize[row, j], true);
                    }
                }
                canPushButtonRestNum_Row[row] -= 1;
            }
            else
            {
                soehouindex = 0;

                for (int j = 0; j < maxHorseNumber; j++)
                {
                    if (j == column)
                    {
                        buttonStates[row, column] = ButtonStatesType.active;
                        this.Invalidate(buttonSize[row, column], true);
                        buttonStates[soehouindex, column] = ButtonStatesType.unable;
                        this.Invalidate(buttonSize[soehouindex, column], true);
                    }

                }
            }
        }
        /// <summary>
        /// ボタンが押された時　押せる→選択(枠連)
        /// </summary>
        /// <param name="row"></param>
        /// <param name="column"></param>
        private void MouseClick_Normal_Pattern3(int row, int column)
        {
            // Bracket select for one-pick rows: uses one of the bracket's slots, locks the rest of
            // the row, and locks the bracket in the other row when its slots have run out and that
            // row has not picked it. A bracket with one entry picked in row 0 becomes unable in
            // row 1; one with two entries stays pickable.
            int soehouindex;
            if (row == 0)
            {
                soehouindex = 1;
            }
            else
            {
                soehouindex = 0;
            }
            for (int j = 0; j < 8; j++)
            {
                if (j == column)
                {
                    buttonStates[row, column] = ButtonStatesType.active;
                    this.Invalidate(buttonSize[row, column], true);
                    canPushButtonRestNum[column]--;
                    if (canPushButtonRestNum[column] == 0 && buttonStates[soehouindex, column] != ButtonStatesType.active)
                    {
                        buttonStates[soehouindex, column] = ButtonStatesType.unable;
                        this.Invalidate(buttonSize[soehouindex, column], true);
                    }
                }
                else
                {
                    if (buttonStates[row, j] != ButtonStatesType.active)
                    {
                        buttonStates[row, j] = ButtonStatesType.unable;
                        this.Invalidate(buttonSize[row, j], true);
                    }
                }

            }
            canPushButtonRestNum_Row[row]--;
        }
        /// <summary>
        /// クリアボタンが押された時
        /// </summary>
        /// <param name="row"></param>
        private void MouseClick_Clear_Pattern1(int row)
        {
            // Clear for single-fixed-entry nagasi rows. Row 0: the fixed entry is freed in both
            // rows, and locked entries return unless they are partners. Row 1: each partner is
            // freed, and returns to row 0 only while row 0's slot is empty.
            int soehouindex;
            if (row != 0)
            {
                soehouindex = 0;
            }
            else
            {
                soehouindex = 1;
            }

            for (int j = 0; j < maxHorseNumber; j++)
            {
                if (!isCancelHorse[j])
                {
                    if (row == 0)
                    {
                        if (buttonStates[row, j] == ButtonStatesType.active)
                        {
                            buttonStates[row, j] = ButtonStatesType.normal;
                            this.Invalidate(buttonSize[row, j], true);
                            buttonStates[soehouindex, j] = ButtonStatesType.normal;
                            this.Invalidate(buttonSize[soehouindex, j], true);
                        }
                        else if (buttonStates[row, j] == ButtonStatesType.unable)
                        {
                            if (buttonStates[soehouindex, j] == ButtonStatesType.active)
                            {
                                buttonStates[row, j] = ButtonStatesType.unable;
                                this.Invalidate(buttonSize[row, j], true);
                            }
                            else
                            {
                                buttonStates[row, j] = ButtonStatesType.normal;
                                this.Invalidate(buttonSize[row, j], true);
                            }
                        }
                    }
                    else
                    {
                        if (buttonStates[row, j] == ButtonStatesType.active)
                        {
                            buttonStates[row, j] = ButtonStatesType.normal;
                            this.Invalidate(buttonSize[row, j], true);
                            if (canPushButtonRestNum_Row[soehouindex] != 0)
                            {
                                buttonStates[soehouindex, j] = ButtonStatesType.normal;
                                this.Invalidate(buttonSize[soehouindex, j], true);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// クリアボタンが押された時
        /// </summary>
        /// <param name="row"></param>
        private void MouseClick_Clear_Pattern2(int row)
        {
            // Clear for rows without cross-row locks: every usable entry in the row becomes
            // normal. Bracket mode limits the range to 8 brackets and skips empty ones; other
            // modes skip cancelled entries.
            Int32 maxHorseButtonNum = maxHorseNumber;
            if (sikibetuType == ClassConst.SikibetuType.bracket)
            {
                if (maxHorseNumber >= 8)
                {
                    maxHorseButtonNum = 8;
                }
                for (int j = 0; j < maxHorseButtonNum; j++)
                {
                    if (canPushButtonNum[j] != 0)
                    {
                        buttonStates[row, j] = ButtonStatesType.normal;
                        this.Invalidate(buttonSize[row, j], true);
                    }
                }
            }
            else
            {
                for (int j = 0; j < maxHorseButtonNum; j++)
                {
                    if (!isCancelHorse[j])
                    {
                        buttonStates[row, j] = ButtonStatesType.normal;
                        this.Invalidate(buttonSize[row, j], true);
                    }
                }
            }
            this.Update();
        }
        /// <summary>
        /// 印ボタンが押された時
        /// </summary>
        /// <param name="row"></param>
        private void MouseClick_Mark_Pattern1(int row)
        {
            // Marks selectable entries as active without locking anything elsewhere.
            for (int j = 0; j < maxHorseNumber; j++)
            {
                if (!isCancelHorse[j])
                {
                    if (isMarkHorse[j])
                    {
                        if (buttonStates[row, j] != ButtonStatesType.unable)
                        {
                            buttonStates[row, j] = ButtonStatesType.active;
                            this.Invalidate(buttonSize[row, j], true);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 印ボタンが押された時
        /// </summary>
        /// <param name="row"></param>
        private void MouseClick_Mark_Pattern2(int row)
        {
            // Marks entries as active and locks each one out of the other row, as a partner pick
            // does.
            int soehouindex;
            if (row == 0)
            {
                soehouindex = 1;
            }
            else
            {
                soehouindex = 0;
            }
            for (int j = 0; j < maxHorseNumber; j++)
            {
                if (isMarkHorse[j] && buttonStates[row, j] != ButtonStatesType.unable && !isCancelHorse[j])
                {
                    buttonStates[row, j] = ButtonStatesType.active;
                    this.Invalidate(buttonSize[row, j], true);
                    buttonStates[soehouindex, j] = ButtonStatesType.unable;
                    this.Invalidate(buttonSize[soehouindex, j], true);
                }
            }
        }
        /// <summary>
        /// 枠連の押せるパターンを設定
        /// </summary>
        /// <returns>表示する枠数</returns>
        private Int32 BracketPattern()
        {
            // Assigns the entries to the 8 brackets and counts the non-cancelled entries in each,
            // writing both canPushButtonNum and canPushButtonRestNum. Cancelled entries still take
            // their place in the sequence but add nothing. Returns how many bracket buttons to
            // enable: maxHorseNumber when it is below 8, otherwise 8. maxHorseNumber and
            // isCancelHorse must be set first.
            canPushButtonNum = new Int32[8];
            canPushButtonRestNum = new Int32[8];
            //出走頭数が８未満のパターン
            if (maxHorseNumber < 8)
            {
                // Fewer than 8 entries: entry j alone forms bracket j.
                for (int j = 0; j < maxHorseNumber; j++)
                {
                    if (!isCancelHorse[j])
                    {
                        canPushButtonNum[j]++;
                        canPushButtonRestNum[j]++;
                    }
                }
            }
            //出走頭数が８以上１６未満のパターン
            else if (8 <= maxHorseNumber && maxHorseNumber < 8 * 2)
            {
                // 8 to 15 entries: the first 8-count brackets take one entry each and the last
                // count brackets take two. With 10 entries, brackets 1 to 6 take entries 1 to 6,
                // and brackets 7 and 8 take entries 7-8 and 9-10. If entry 8 is cancelled, bracket
                // 7 counts 1.
                int count = maxHorseNumber - 8;
                int j = 0;
                int k = 0;
                for (; j < 8 - count; j++)
                {
                    if (isCancelHorse[k])
                    {
                        k++;
                    }
                    else
                    {
                        canPushButtonNum[j] += 1;
                        canPushButtonRestNum[j] += 1;
                        k++;
                    }
                }
                for (; j < 8; j++)
                {
                    for (int i = 0; i < 2; i++)
                    {
                        if (isCancelHorse[k])
                        {
                            k++;
                        }
                        else
                        {
                            canPushButtonNum[j] += 1;
                            canPushButtonRestNum[j] += 1;
                            k++;
                        }
                    }
                }
            }
            //出走頭数が１６以上のパターン
            else
            {
                // 16 or more entries: the first 8-count brackets take two entries each and the
                // last count brackets take three. With 18 entries, brackets 1 to 6 take entries 1
                // to 12, and brackets 7 and 8 take three each.
                int count = maxHorseNumber - 8 * 2;
                int j = 0;
                int k = 0;
                for (; j < 8 - count; j++)
                {
                    for (int i = 0; i < 2; i++)
                    {
                        if (isCancelHorse[k])
                        {
                            k++;
                        }
                        else
                        {
                            canPushButtonNum[j] += 1;
                            canPushButtonRestNum[j] += 1;
                            k++;
                        }
                    }
                }
                for (; j < 8; j++)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        if (isCancelHorse[k])
                        {
                            k++;
                        }
                        else
                        {
                            canPushButtonNum[j] += 1;
                            canPushButtonRestNum[j] += 1;
                            k++;
                        }
                    }
                }
            }

            if (maxHorseNumber < 8)
            {
                //表示枠数は８未満
                return maxHorseNumber;
            }
            else
            {
                //出走数が８以上の場合は８枠まで表示
                return 8;
            }

        }
        #endregion

        #region Event
        /// <summary>
        /// Reports the current combination count to the ShowMessage subscriber; it is called after
        /// each completed click and from SetMulti.
        /// </summary>
        private void Inform_BettingPattern()
        {
            Int32 msg = CombCalc();

            // The empty catch swallows any exception, including the one raised by calling
            // ShowMessage while it is unassigned. A failed report therefore leaves the control
            // running with no feedback.
            try
            {
                ShowMessage(msg);
            }
            catch
            { }
        }
        #endregion
    }
}
