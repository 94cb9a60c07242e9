/*
 * Builds and fills the horizontal layout of the odds screen on top of TateOddWindow, reusing its
 * controls and data and overriding its layout and table-building hooks. InitializeComponent and
 * the constructor move the inherited controls into a side-by-side arrangement. ChangeDispContents,
 * ChangeWebbrowserPoint, AxisRankSetVisible and ReSetWindowSize then switch the browser, labels
 * and combo boxes between two placements: one when m_dispType is list or popularity, another for
 * every other display type. The MakeLayout methods write HTML tables into m_Browser's document
 * with Ids and Names built from horse or frame numbers, and the SetData methods find those cells
 * by Id and fill them from m_DispContentsList.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using Com.Solvaza.Common;
using Com.Solvaza.TorrelinInterface;


namespace Com.Solvaza.Odd
{
    /// <summary>
    /// フローの画面のクラス（横型）
    /// </summary>
    [ComVisible(true)]
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public class YokoOddWindow : TateOddWindow
    {
        /// <summary>
        /// Container for designer-created components. Dispose releases it only when it is non-null,
        /// and nothing in this class assigns it.
        /// </summary>
        private IContainer components = null;


        #region コンポーネント コードは、Windows フォーム
        /// <summary>
        /// デザイナ サポートに必須のメソッドです。コードエディタを使用して
        /// コードを変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.rad_panelNagashi.SuspendLayout();
            this.rad_panelBox.SuspendLayout();
            this.rad_Panel4.SuspendLayout();
            this.SuspendLayout();

            this.Cmb_NumberXY.Location = new Point(55, 81);
            this.chk_ChoiceHolder.Location = new Point(130, 156);

            this.rad_ListHyouji.FlatAppearance.BorderSize = 0;
            this.rad_ListHyouji.Location = new Point(0, 3);

            this.rad_PopularityHyouji.FlatAppearance.BorderSize = 0;
            this.rad_PopularityHyouji.Location = new Point(0, 24);

            this.rad_panelNagashi.Location = new Point(403, 6);
            this.rad_panelNagashi.Size = new System.Drawing.Size(180, 47);

            this.rad_NagashiPlace23.FlatAppearance.BorderSize = 0;
            this.rad_NagashiPlace23.Location = new System.Drawing.Point(90, 24);

            this.rad_NagashiPlace13.FlatAppearance.BorderSize = 0;
            this.rad_NagashiPlace13.Location = new System.Drawing.Point(45, 24);

            this.rad_NagashiJikuTwo.FlatAppearance.BorderSize = 0;
            this.rad_NagashiJikuTwo.Location = new System.Drawing.Point(135, 24);

            this.rad_NagashiTwo.FlatAppearance.BorderSize = 0;
            this.rad_NagashiTwo.Location = new System.Drawing.Point(45, 3);

            this.rad_NagashiPlace12.FlatAppearance.BorderSize = 0;
            this.rad_NagashiPlace12.Location = new System.Drawing.Point(0, 24);

            this.rad_NagashiJikuOne.FlatAppearance.BorderSize = 0;
            this.rad_NagashiJikuOne.Location = new System.Drawing.Point(135, 3);

            this.rad_NagashiOne.FlatAppearance.BorderSize = 0;
            this.rad_NagashiOne.Location = new System.Drawing.Point(0, 3);

            this.rad_panelBox.Location = new System.Drawing.Point(196, 6);
            this.rad_panelBox.Size = new System.Drawing.Size(200, 47);

            this.rad_Formation.FlatAppearance.BorderSize = 0;
            this.rad_Formation.Location = new System.Drawing.Point(67, 24);

            this.rad_Box.FlatAppearance.BorderSize = 0;
            this.rad_Box.Location = new System.Drawing.Point(134, 3);

            this.rad_Nagashi.FlatAppearance.BorderSize = 0;
            this.rad_Nagashi.Location = new System.Drawing.Point(67, 3);

            this.rad_Panel4.Location = new System.Drawing.Point(10, 6);
            this.rad_Panel4.Size = new System.Drawing.Size(180, 47);

            this.rad_Umaren.FlatAppearance.BorderSize = 0;

            this.rad_Wide.FlatAppearance.BorderSize = 0;

            this.rad_Wakuren.FlatAppearance.BorderSize = 0;
            this.rad_Wakuren.Location = new System.Drawing.Point(90, 3);

            this.rad_Umatan.FlatAppearance.BorderSize = 0;

            this.nmb_NumberXY.Location = new System.Drawing.Point(-3, 61);

            this.selectNumberBox.Location = new System.Drawing.Point(364, 81);

            this.selectNumberLabel.Location = new System.Drawing.Point(299, 84);

            this.betCountTotalLabel1.Location = new System.Drawing.Point(13, 63);
            this.betCountTotalLabel2.Location = new System.Drawing.Point(13, 84);

            this.lbl_XY.Location = new System.Drawing.Point(13, 84);
            this.lbl_X.Location = new System.Drawing.Point(205, 84);
            this.Cmb_NumberX.Location = new System.Drawing.Point(247, 81);

            this.rad_Fuku.FlatAppearance.BorderSize = 0;
            this.rad_Fuku.Location = new System.Drawing.Point(436, 81);

            this.rad_Combination.FlatAppearance.BorderSize = 0;
            this.rad_Combination.Location = new System.Drawing.Point(509, 61);

            this.rad_NagashiThree.FlatAppearance.BorderSize = 0;
            this.rad_NagashiThree.Location = new System.Drawing.Point(90, 3);

            this.rad_SanrenTan.FlatAppearance.BorderSize = 0;
            this.rad_SanrenTan.Location = new System.Drawing.Point(135, 24);

            this.rad_SanrenPuku.FlatAppearance.BorderSize = 0;
            this.rad_SanrenPuku.Location = new System.Drawing.Point(135, 3);

            this.rad_Tan.FlatAppearance.BorderSize = 0;
            this.rad_Tan.Location = new System.Drawing.Point(0, 3);

            this.timeLabel.Location = new Point(400, 63);


            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(183)))), ((int)(((byte)(190)))));
            this.Location = new Point(0, 0);
            this.Name = "YokoOddWindow";
            this.Size = new System.Drawing.Size(646, 628);
            this.rad_panelNagashi.ResumeLayout(false);
            this.rad_panelBox.ResumeLayout(false);
            this.rad_Panel4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        ///  指定されたコントロールに使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param> 
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose(true). When disposing is false,
            // managed objects are left alone.
            if (disposing && (components != null))
                components.Dispose();

            // Chained in every case, so TateOddWindow can release its own resources whether or not
            // components existed.
            base.Dispose(disposing);

        }

        //Constructor
        public YokoOddWindow(ITotalControl control)
            : base(control)
        {
            // Must run after the base constructor, because every control that InitializeComponent
            // moves is created by TateOddWindow.
            InitializeComponent();
            // With these three settings, a file dropped on the embedded browser does not replace
            // the odds page, and the browser's own right-click menu and shortcut keys are
            // unavailable.
            m_Browser.webBrowser.AllowWebBrowserDrop = false;
            m_Browser.webBrowser.IsWebBrowserContextMenuEnabled = false;
            m_Browser.webBrowser.WebBrowserShortcutsEnabled = false;

            // Replaces the 646-pixel width set by InitializeComponent. The 628-pixel height is the
            // value that ReSetWindowSize and ChangeWebbrowserPoint subtract from when they size
            // the browser.
            this.Size = new System.Drawing.Size(656, 628);
            // Starts in the list/popularity placement (Point1 and Size1). ChangeWebbrowserPoint
            // and ReSetWindowSize move the browser to Point2 for the other display types.
            m_Browser.Location = OddConst.YokoWebBrowserPoint1;
            m_Browser.Size = OddConst.YokoWebBrowserSize1;
        }

        /// <summary>
        /// Paints on the control's own surface, beneath the child controls. It draws the caution
        /// caption and a two-tone frame around each of the three radio panels.
        /// </summary>
        protected override void OnPaint(PaintEventArgs graphics)
        {
            Graphics grad = graphics.Graphics;

            // The caption goes to YokoCautionLabelPoint1 in list and popularity modes and to
            // Point2 otherwise. The mouse handlers test YokoCautionLabelArea1 and Area2 under the
            // same condition, so changing one pair means changing the other.
            if (m_dispType == OddConst.OddHousikiType.list ||
                m_dispType == OddConst.OddHousikiType.popularity)
                grad.DrawString("注意事項", ClassConst.FontMSP9, ClassConst.LinkTextBrush, OddConst.YokoCautionLabelPoint1);
            else
                grad.DrawString("注意事項", ClassConst.FontMSP9, ClassConst.LinkTextBrush, OddConst.YokoCautionLabelPoint2);

            // Two-tone frames: a light inner rectangle and a dark outer one around each panel. The
            // first surrounds rad_Panel4 at (10,6) 180x47, the second rad_panelBox at (196,6),
            // the third rad_panelNagashi at (403,6).
            grad.DrawRectangle(new Pen(Color.FromArgb(218, 219, 220)), 7, 5, 185, 48);
            // The dark outer frame is one pixel larger on every side. (6,4) with size 187x50 spans
            // x 6–193 and y 4–54. The light inner frame (7,5) 185x48 spans x 7–192 and y 5–53.
            // Together they surround rad_Panel4, which covers x 10–190 and y 6–53.
            grad.DrawRectangle(new Pen(Color.FromArgb(131, 131, 136)), 6, 4, 187, 50);

            // Frame pair for rad_panelBox. The panel is 200 wide at x 196, hence the wider 206 and
            // 208 sizes.
            grad.DrawRectangle(new Pen(Color.FromArgb(218, 219, 220)), 193, 5, 206, 48);
            // Same offsets as the first pair: 3 and 4 pixels left of the panel, 1 and 2 above it.
            grad.DrawRectangle(new Pen(Color.FromArgb(131, 131, 136)), 192, 4, 208, 50);


            // Frame pair for rad_panelNagashi at x 403, with the same offsets, so the sizes match
            // the first pair because both panels are 180 wide.
            grad.DrawRectangle(new Pen(Color.FromArgb(218, 219, 220)), 400, 5, 185, 48);
            grad.DrawRectangle(new Pen(Color.FromArgb(131, 131, 136)), 399, 4, 187, 50);
        }

        /// <summary>
        /// Recomputes the browser's position and height. It uses Point1 for list and popularity and
        /// Point2 otherwise, the same rule ChangeDispContents applies through
        /// ChangeWebbrowserPoint.
        /// </summary>
        public override void ReSetWindowSize()
        {
            if (m_dispType == OddConst.OddHousikiType.list ||
                m_dispType == OddConst.OddHousikiType.popularity)
            {
                m_Browser.Location = OddConst.YokoWebBrowserPoint1;
                // The browser fills the form from its top edge down to 3 pixels above the form's
                // bottom. If the placement's Y were 150, the 628-pixel form would give 628 - 150 -
                // 3 = 475.
                int odd_height = (this.Size.Height - m_Browser.Location.Y - 3);
                m_Browser.Height = odd_height;
            }
            else
            {
                // Same calculation against the second placement, so the browser's height differs
                // between modes only by the difference in Y.
                m_Browser.Location = OddConst.YokoWebBrowserPoint2;
                int odd_height = (this.Size.Height - m_Browser.Location.Y - 3);
                m_Browser.Height = odd_height;
            }
        }

        /// <summary>
        /// オッズ画面・表示方法に合わせて、オッズ画面の
        /// 投票数合計Label、選択頭数TextBox、オッズ表WebBrowserの
        /// 位置を調整する。
        /// </summary>
        public override void ChangeDispContents()
        {
            // Runner count from the odds data. It stays 0 when the text is not a number, and then
            // every combination count below also comes out as 0.
            int syusso_tosu = 0;
            int.TryParse(m_Odd.AllOddData.SyussoTosu, out syusso_tosu);

            /*
                オッズを取得したことがない状態で地方の馬券または
                順番・人気表示しか表示できない所にボタンを押される可能性がある。
                その場合は直前のデータの状態の表示方式にする
            */
            if (m_dispShikibetu == ClassConst.SikibetuType.bracket
            && (m_Odd.AllOddData.Wakuren.Equals("0"))
            || m_dispShikibetu == ClassConst.SikibetuType.quinella
            && (m_Odd.AllOddData.Umaren.Equals("0"))
            || m_dispShikibetu == ClassConst.SikibetuType.quiPlace
            && (m_Odd.AllOddData.Wide.Equals("0"))
            || m_dispShikibetu == ClassConst.SikibetuType.exacta
            && (m_Odd.AllOddData.Umatan.Equals("0"))
            || m_dispShikibetu == ClassConst.SikibetuType.trio
            && (m_Odd.AllOddData.Sanrenfuku.Equals("0"))
            || m_dispShikibetu == ClassConst.SikibetuType.trifecta
            && (m_Odd.AllOddData.Sanrentan.Equals("0")))
            {
                // Reached when the field for the selected bet type equals "0". Because && binds
                // tighter than ||, each bet type is tested only against its own field. The screen
                // then falls back to win odds shown as a list: both the state fields and the radio
                // buttons change, the nagashi state is cleared and redrawn through
                // SetNagashiButton, and chk_ChoiceHolder is hidden. The field for the current bet
                // type must be non-null, since Equals is called on it.
                m_dispShikibetu = ClassConst.SikibetuType.win;
                rad_Tan.Checked = true;

                m_dispType = OddConst.OddHousikiType.list;
                rad_ListHyouji.Checked = true;
                m_dispNagasi = ClassConst.NagasiType.none;
                SetNagashiButton();
                chk_ChoiceHolder.Visible = false;
            }

            // From here a branch is chosen by bet type and, for every type except win, by whether
            // m_dispType is list or popularity. Win uses the list placement whatever m_dispType
            // is. Every branch except the final else calls ChangeWebbrowserPoint(true) and hides
            // nmb_NumberXY.
            if (m_dispShikibetu == ClassConst.SikibetuType.win)
            {
                AxisRankSetVisible(false, false);
                // Win is the only branch that shows betCountTotalLabel2, because it displays both
                // the win and the place vote totals. The raw total strings go through
                // createsemiquote before display.
                betCountTotalLabel1.Text = "単勝投票数合計：" + createsemiquote(m_Odd.AllOddData.TansyoHyosu);
                betCountTotalLabel2.Text = "複勝投票数合計：" + createsemiquote(m_Odd.AllOddData.FukusyoHyosu);
                betCountTotalLabel1.Visible = true;
                betCountTotalLabel2.Visible = true;
                // For win, the count of selectable items equals the runner count; 16 runners give
                // 16.
                selectNumberBox.Text = syusso_tosu.ToString();
                this.ChangeWebbrowserPoint(true);
                this.nmb_NumberXY.Visible = false;
            }
            else if ((m_dispShikibetu == ClassConst.SikibetuType.bracket && m_dispType == OddConst.OddHousikiType.list)
                  || (m_dispShikibetu == ClassConst.SikibetuType.bracket && m_dispType == OddConst.OddHousikiType.popularity))
            {
                // In bracket list/popularity mode selectNumberBox is not written, so it keeps its
                // previous text.
                AxisRankSetVisible(false, false);
                betCountTotalLabel1.Text = "枠連投票数合計：" + createsemiquote(m_Odd.AllOddData.WakurenHyosu);
                betCountTotalLabel1.Visible = true;
                betCountTotalLabel2.Visible = false;
                this.ChangeWebbrowserPoint(true);
                this.nmb_NumberXY.Visible = false;

            }
            else if ((m_dispShikibetu == ClassConst.SikibetuType.quinella && m_dispType == OddConst.OddHousikiType.list)
                  || (m_dispShikibetu == ClassConst.SikibetuType.quinella && m_dispType == OddConst.OddHousikiType.popularity))
            {
                AxisRankSetVisible(false, false);
                betCountTotalLabel1.Text = "馬連投票数合計：" + createsemiquote(m_Odd.AllOddData.UmarenHyosu);
                betCountTotalLabel1.Visible = true;
                betCountTotalLabel2.Visible = false;
                // Unordered pairs of runners, n(n-1)/2. For 18 runners this is 18*17/2 = 153.
                selectNumberBox.Text = (syusso_tosu * (syusso_tosu - 1) / 2).ToString();
                this.ChangeWebbrowserPoint(true);
                this.nmb_NumberXY.Visible = false;

            }
            else if ((m_dispShikibetu == ClassConst.SikibetuType.quiPlace && m_dispType == OddConst.OddHousikiType.list)
                  || (m_dispShikibetu == ClassConst.SikibetuType.quiPlace && m_dispType == OddConst.OddHousikiType.popularity))
            {
                AxisRankSetVisible(false, false);
                betCountTotalLabel1.Text = "ワイド投票数合計：" + createsemiquote(m_Odd.AllOddData.WideHyosu);
                betCountTotalLabel1.Visible = true;
                betCountTotalLabel2.Visible = false;
                // Wide counts the same unordered pairs as quinella: 153 for 18 runners.
                selectNumberBox.Text = (syusso_tosu * (syusso_tosu - 1) / 2).ToString();
                this.ChangeWebbrowserPoint(true);
                this.nmb_NumberXY.Visible = false;
            }
            else if ((m_dispShikibetu == ClassConst.SikibetuType.exacta && m_dispType == OddConst.OddHousikiType.list)
                  || (m_dispShikibetu == ClassConst.SikibetuType.exacta && m_dispType == OddConst.OddHousikiType.popularity))
            {
                AxisRankSetVisible(false, false);
                betCountTotalLabel1.Text = "馬単投票数合計：" + createsemiquote(m_Odd.AllOddData.UmatanHyosu);
                betCountTotalLabel1.Visible = true;
                betCountTotalLabel2.Visible = false;
                // Ordered pairs, n(n-1). For 18 runners this is 306.
                selectNumberBox.Text = (syusso_tosu * (syusso_tosu - 1)).ToString();
                this.ChangeWebbrowserPoint(true);
                this.nmb_NumberXY.Visible = false;
            }
            else if ((m_dispShikibetu == ClassConst.SikibetuType.trio && m_dispType == OddConst.OddHousikiType.list)
                  || (m_dispShikibetu == ClassConst.SikibetuType.trio && m_dispType == OddConst.OddHousikiType.popularity))
            {
                betCountTotalLabel1.Text = "3連複投票数合計：" + createsemiquote(m_Odd.AllOddData.SanrenfukuHyosu);
                betCountTotalLabel1.Visible = true;
                betCountTotalLabel2.Visible = false;
                // Trio shows the axis-horse combo but not the rank combo. SetAxisNumberComboBox
                // runs after AxisRankSetVisible has set visibility.
                AxisRankSetVisible(true, false);
                SetAxisNumberComboBox();
                // Unordered triples, n(n-1)(n-2)/6; 18 runners give 816. The product is taken
                // before dividing, and three consecutive integers always multiply to a multiple of
                // 6, so the result is exact.
                selectNumberBox.Text = (syusso_tosu * (syusso_tosu - 1) * (syusso_tosu - 2) / 6).ToString();
                this.ChangeWebbrowserPoint(true);
                this.nmb_NumberXY.Visible = false;
            }
            else if ((m_dispShikibetu == ClassConst.SikibetuType.trifecta && m_dispType == OddConst.OddHousikiType.list))
            {
                betCountTotalLabel1.Text = "3連単投票数合計：" + createsemiquote(m_Odd.AllOddData.SanrentanHyosu);
                betCountTotalLabel1.Visible = true;
                betCountTotalLabel2.Visible = false;
                // Trifecta in list mode is the only case that shows the rank combo (Cmb_NumberX)
                // as well as the axis combo.
                AxisRankSetVisible(true, true);
                SetAxisNumberComboBox();
                // Ordered triples, n(n-1)(n-2); 18 runners give 4896.
                selectNumberBox.Text = (syusso_tosu * (syusso_tosu - 1) * (syusso_tosu - 2)).ToString();
                this.ChangeWebbrowserPoint(true);
                this.nmb_NumberXY.Visible = false;
            }
            else if ((m_dispShikibetu == ClassConst.SikibetuType.trifecta && m_dispType == OddConst.OddHousikiType.popularity))
            {
                betCountTotalLabel1.Text = "3連単投票数合計：" + createsemiquote(m_Odd.AllOddData.SanrentanHyosu);
                betCountTotalLabel1.Visible = true;
                betCountTotalLabel2.Visible = false;
                // Same as the list branch except that isRank is false, so the rank combo stays
                // hidden.
                AxisRankSetVisible(true, false);
                SetAxisNumberComboBox();
                selectNumberBox.Text = (syusso_tosu * (syusso_tosu - 1) * (syusso_tosu - 2)).ToString();
                this.ChangeWebbrowserPoint(true);
                this.nmb_NumberXY.Visible = false;
            }
            else
            {
                // Reached for every display type other than list and popularity, as long as the
                // bet type is not win. The vote-total caption depends on bet type alone. If the
                // bet type is none of these six, betCountTotalLabel1 keeps its old text.
                if (m_dispShikibetu == ClassConst.SikibetuType.bracket)
                {
                    betCountTotalLabel1.Text = "枠連投票数合計：" + createsemiquote(m_Odd.AllOddData.WakurenHyosu);
                }
                else if (m_dispShikibetu == ClassConst.SikibetuType.quinella)
                {
                    betCountTotalLabel1.Text = "馬連投票数合計：" + createsemiquote(m_Odd.AllOddData.UmarenHyosu);
                }
                else if (m_dispShikibetu == ClassConst.SikibetuType.quiPlace)
                {
                    betCountTotalLabel1.Text = "ワイド投票数合計：" + createsemiquote(m_Odd.AllOddData.WideHyosu);
                }
                else if (m_dispShikibetu == ClassConst.SikibetuType.exacta)
                {
                    betCountTotalLabel1.Text = "馬単投票数合計：" + createsemiquote(m_Odd.AllOddData.UmatanHyosu);
                }
                else if (m_dispShikibetu == ClassConst.SikibetuType.trio)
                {
                    betCountTotalLabel1.Text = "3連複投票数合計：" + createsemiquote(m_Odd.AllOddData.SanrenfukuHyosu);
                }
                else if (m_dispShikibetu == ClassConst.SikibetuType.trifecta)
                {
                    betCountTotalLabel1.Text = "3連単投票数合計：" + createsemiquote(m_Odd.AllOddData.SanrentanHyosu);
                }

                // Cleared and then hidden below, since only the win branch uses the second total
                // label.
                betCountTotalLabel2.Text = "";

                betCountTotalLabel1.Visible = true;
                betCountTotalLabel2.Visible = false;
                this.AxisRankSetVisible(false, false);
                // Moves the browser and its control row to the second placement, the same
                // placement ReSetWindowSize picks for these display types.
                this.ChangeWebbrowserPoint(false);
                // The count starts at 0 here. This method computes no combination count for these
                // display types.
                selectNumberBox.Text = "0";

                // HoushikiValue is converted to a ClassConst.HousikiType through GetHousikiType
                // before it is handed to nmb_NumberXY.
                ClassConst.HousikiType val = GetHousikiType(this.HoushikiValue);

                // Shown only in this branch; every other branch hides it.
                this.nmb_NumberXY.Visible = true;

                // nmb_NumberXY receives the bet type, the display type, the nagashi value, the
                // chk_ChoiceHolder state, the runner count, and the cancelled and marked horses.
                // Unlike the TryParse at the top, int.Parse throws FormatException when SyussoTosu
                // is not a number and ArgumentNullException when it is null.
                this.nmb_NumberXY.SetPattern(this.ShikibetuValue, val, this.NagashiValue
                                                        , this.chk_ChoiceHolder.Checked, int.Parse(m_Odd.AllOddData.SyussoTosu)
                                                        , m_Odd.canselHorse, m_Odd.markHorse);
            }

            // These three calls run after the branches, so they see the bet type and display type
            // as possibly reset by the fallback at the top.
            this.SetShikibetuButton();
            SetHousikiButton();
            basecollect();
            // rad_ListHyouji and rad_PopularityHyouji are enabled only when win odds data exists.
            if (m_Odd.AllOddData.Tansyo == null)
            {
                // With no win data, both display-mode buttons are disabled and switched to their
                // DisableBackImage.
                this.rad_ListHyouji.Enabled = false;
                this.rad_ListHyouji.BackgroundImage = this.rad_ListHyouji.DisableBackImage;
                this.rad_PopularityHyouji.Enabled = false;
                this.rad_PopularityHyouji.BackgroundImage = this.rad_PopularityHyouji.DisableBackImage;
            }
            else
            {
                this.rad_ListHyouji.Enabled = true;
                this.rad_PopularityHyouji.Enabled = true;
            }
        }

        /// <summary>
        /// Places the browser and the control row above it for one of two layouts: true uses every
        /// Point1 constant (the list and popularity screens), false uses every Point2 constant. The
        /// five controls that move are hidden first and shown again at the end, so after the call
        /// all five are visible whichever branch ran, even if they were hidden before.
        /// betCountTotalLabel1 and betCountTotalLabel2 are moved, but their visibility is left to
        /// the caller.
        /// </summary>
        public override void ChangeWebbrowserPoint(bool isNormal)
        {
            this.selectNumberBox.Visible = false;
            this.selectNumberLabel.Visible = false;
            this.rad_Fuku.Visible = false;
            this.rad_Combination.Visible = false;
            this.timeLabel.Visible = false;

            if (isNormal == true)
            {
                m_Browser.Location = OddConst.YokoWebBrowserPoint1;
                // The browser's height follows the same rule as ReSetWindowSize: form height minus
                // Y minus 3.
                int odd_height = (this.Size.Height - m_Browser.Location.Y - 3);
                m_Browser.Height = odd_height;
                betCountTotalLabel1.Location = OddConst.YokoBetCountTotalLabel1Point1;
                betCountTotalLabel2.Location = OddConst.YokoBetCountTotalLabel2Point1;
                selectNumberBox.Location = OddConst.YokoSelectNumberBoxPoint1;
                selectNumberLabel.Location = OddConst.YokoSelectNumberLabelPoint1;
                // rad_Fuku takes the YokoRenewButton position and rad_Combination the
                // YokoPurchaseButton position.
                rad_Fuku.Location = OddConst.YokoRenewButtonPoint1;
                rad_Combination.Location = OddConst.YokoPurchaseButtonPoint1;
                timeLabel.Location = OddConst.YokoTimeLabelPoint1;
            }
            else
            {
                // Second placement; ChangeDispContents uses it for the display types other than
                // list and popularity.
                m_Browser.Location = OddConst.YokoWebBrowserPoint2;
                int odd_height = (this.Size.Height - m_Browser.Location.Y - 3);
                m_Browser.Height = odd_height;
                betCountTotalLabel1.Location = OddConst.YokoBetCountTotalLabel1Point2;
                betCountTotalLabel2.Location = OddConst.YokoBetCountTotalLabel2Point2;
                selectNumberBox.Location = OddConst.YokoSelectNumberBoxPoint2;
                selectNumberLabel.Location = OddConst.YokoSelectNumberLabelPoint2;
                rad_Fuku.Location = OddConst.YokoRenewButtonPoint2;
                rad_Combination.Location = OddConst.YokoPurchaseButtonPoint2;
                timeLabel.Location = OddConst.YokoTimeLabelPoint2;
            }

            // Made visible again unconditionally, whatever their state was before the call.
            selectNumberBox.Visible = true;
            selectNumberLabel.Visible = true;
            rad_Fuku.Visible = true;
            rad_Combination.Visible = true;
            timeLabel.Visible = true;
        }



        /// <summary>
        /// 単複、枠連、馬連、ワイド以外の馬券種が選ばれたときに、
        /// 軸馬とランクと枠連コンボボックスの位置と表示の入力を
        /// 式別によって行う。
        /// 以下のコンボボックスはそれぞれ、表示したいときにtrueにする。
        /// 1.軸馬コンボボックス 　isAxis : UMATAN、SANRENFUKU、SANRENTANのとき
        /// 2.ランク判定コンボボックス isRank : SANRENTANのとき
        /// </summary>
        /// <param name="isAxis">1.軸馬コンボボックス 　 表示ならtrue</param>
        /// <param name="isRank">ランク判定コンボボックス 　表示ならtrue</param>
        /// 
        public override void AxisRankSetVisible(bool isAxis, bool isRank)
        {
            // All four axis and rank controls are hidden first. Only what the branch below and the
            // last two lines turn back on stays visible.
            this.lbl_XY.Visible = false;
            this.Cmb_NumberXY.Visible = false;
            this.lbl_X.Visible = false;
            this.Cmb_NumberX.Visible = false;

            // There are three placements for the axis combo. Trio or trifecta in list mode uses
            // area 1 with lbl_XY; the same bet types in popularity mode use area 2 without the
            // label; every other case uses area 3 with the label. isAxis only decides whether the
            // chosen placement is shown.
            if ((m_dispShikibetu == ClassConst.SikibetuType.trifecta && m_dispType == OddConst.OddHousikiType.list)
            || (m_dispShikibetu == ClassConst.SikibetuType.trio && m_dispType == OddConst.OddHousikiType.list))
            {
                // SetBounds sets location and size together from the area rectangle.
                this.Cmb_NumberXY.SetBounds(
                    OddConst.YokoAxisHorseComboArea1.X,
                    OddConst.YokoAxisHorseComboArea1.Y,
                    OddConst.YokoAxisHorseComboArea1.Width,
                    OddConst.YokoAxisHorseComboArea1.Height);
                this.lbl_XY.Visible = isAxis;
                this.Cmb_NumberXY.Visible = isAxis;
            }
            else if ((m_dispShikibetu == ClassConst.SikibetuType.trifecta && m_dispType == OddConst.OddHousikiType.popularity)
                 || (m_dispShikibetu == ClassConst.SikibetuType.trio && m_dispType == OddConst.OddHousikiType.popularity))
            {
                this.Cmb_NumberXY.SetBounds(
                    OddConst.YokoAxisHorseComboArea2.X,
                    OddConst.YokoAxisHorseComboArea2.Y,
                    OddConst.YokoAxisHorseComboArea2.Width,
                    OddConst.YokoAxisHorseComboArea2.Height);
                // In popularity mode only the combo is shown, without lbl_XY.
                this.Cmb_NumberXY.Visible = isAxis;
            }
            else
            {
                // The default placement, which SetAxisHorseComboBox also uses.
                this.Cmb_NumberXY.SetBounds(
                    OddConst.YokoAxisHorseComboArea3.X,
                    OddConst.YokoAxisHorseComboArea3.Y,
                    OddConst.YokoAxisHorseComboArea3.Width,
                    OddConst.YokoAxisHorseComboArea3.Height);
                this.lbl_XY.Visible = isAxis;
                this.Cmb_NumberXY.Visible = isAxis;
            }

            // The rank combo and its label follow isRank in every branch. ChangeDispContents
            // passes true only for trifecta in list mode.
            this.lbl_X.Visible = isRank;
            this.Cmb_NumberX.Visible = isRank;
        }

        /// <summary>
        /// In list and popularity modes this returns before the base is called, so the base's combo
        /// setup is skipped entirely. Otherwise the base fills the combo for combNum, and then the
        /// combo is moved to area 3 and forced visible. That overrides whatever visibility
        /// AxisRankSetVisible last set.
        /// </summary>
        public override void SetAxisHorseComboBox(int combNum)
        {
            //人気順・順番ではセットしない
            if (m_dispType == OddConst.OddHousikiType.list ||
                m_dispType == OddConst.OddHousikiType.popularity)
                return;

            base.SetAxisHorseComboBox(combNum);
            this.Cmb_NumberXY.SetBounds(
                OddConst.YokoAxisHorseComboArea3.X,
                OddConst.YokoAxisHorseComboArea3.Y,
                OddConst.YokoAxisHorseComboArea3.Width,
                OddConst.YokoAxisHorseComboArea3.Height);
            this.Cmb_NumberXY.Visible = true;
        }


        #region フロー独自のイベント

        /// <summary>
        /// Shows the hand cursor while the pointer is over the caution caption and the default
        /// cursor elsewhere. The area tested depends on m_dispType in the same way OnPaint chooses
        /// the caption position.
        /// </summary>
        public override void OddWindow_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_dispType == OddConst.OddHousikiType.list
            || m_dispType == OddConst.OddHousikiType.popularity)
            {
                // The bounds are inclusive on all four sides, so the hot area reaches one pixel
                // past the right and bottom edges. For an area at X 400 with Width 50, x values
                // 400 through 450 all match.
                if (e.Location.X >= OddConst.YokoCautionLabelArea1.X
                    && e.Location.Y >= OddConst.YokoCautionLabelArea1.Y
                    && e.Location.X <= OddConst.YokoCautionLabelArea1.X + OddConst.YokoCautionLabelArea1.Width
                    && e.Location.Y <= OddConst.YokoCautionLabelArea1.Y + OddConst.YokoCautionLabelArea1.Height)
                {
                    // The cursor is set on every move, inside the area and outside it, so the hand
                    // does not stay after the pointer leaves.
                    Cursor.Current = CMN.curHand;
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            else
            {
                if (e.Location.X >= OddConst.YokoCautionLabelArea2.X
                    && e.Location.Y >= OddConst.YokoCautionLabelArea2.Y
                    && e.Location.X <= OddConst.YokoCautionLabelArea2.X + OddConst.YokoCautionLabelArea2.Width
                    && e.Location.Y <= OddConst.YokoCautionLabelArea2.Y + OddConst.YokoCautionLabelArea2.Height)
                {
                    Cursor.Current = CMN.curHand;
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// A click inside the same caution area used by OddWindow_MouseMove opens an AlertWindow
        /// constructed with 2. Clicks anywhere else do nothing.
        /// </summary>
        public override void OddWindow_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_dispType == OddConst.OddHousikiType.list
            || m_dispType == OddConst.OddHousikiType.popularity)
            {
                if (e.Location.X >= OddConst.YokoCautionLabelArea1.X
                    && e.Location.Y >= OddConst.YokoCautionLabelArea1.Y
                    && e.Location.X <= OddConst.YokoCautionLabelArea1.X + OddConst.YokoCautionLabelArea1.Width
                    && e.Location.Y <= OddConst.YokoCautionLabelArea1.Y + OddConst.YokoCautionLabelArea1.Height)
                {
                    Form alt = new AlertWindow(2);
                    alt.StartPosition = FormStartPosition.CenterParent;
                    // The window is modal, centred on the owner passed to ShowDialog, and this
                    // handler does not return until it is closed.
                    alt.ShowDialog(this);
                }
            }
            else
            {
                if (e.Location.X >= OddConst.YokoCautionLabelArea2.X
                    && e.Location.Y >= OddConst.YokoCautionLabelArea2.Y
                    && e.Location.X <= OddConst.YokoCautionLabelArea2.X + OddConst.YokoCautionLabelArea2.Width
                    && e.Location.Y <= OddConst.YokoCautionLabelArea2.Y + OddConst.YokoCautionLabelArea2.Height)
                {
                    // Same dialog for the second placement of the caption.
                    Form alt = new AlertWindow(2);
                    alt.StartPosition = FormStartPosition.CenterParent;
                    alt.ShowDialog(this);
                }
            }
        }


        #region オッズ表作成
        //■枠連オッズ表作成 
        //--------------------------------------------------
        //func:オッズ表作成
        //param:なし
        //return:なし
        //recodate:10.01.26
        public override void MakeLayoutWakurenList()
        {
            //出走頭数取得
            int syusso_tosu = 0;
            // The frame count comes from the runner count. If the count does not parse it stays 0,
            // max_frame becomes 0, and the table gets only a caption with colspan 0 and no frame
            // or odds cells.
            int.TryParse(this.m_Odd.AllOddData.SyussoTosu, out syusso_tosu);
            //最大出走頭数=表の最大列数
            int max_frame = 8;
            // 出走頭数8以下の場合は出走頭数分表作成
            if (syusso_tosu < 8)
            {
                // With fewer than 8 runners there is one frame per runner: 6 runners give 6 frames
                // and a 12-column caption.
                max_frame = syusso_tosu;
            }

            //テーブル要素生成
            HtmlElement table = m_Browser.webBrowser.Document.CreateElement("table");
            // The quinella, wide, exacta and trio tables in this class use the same Id.
            table.Id = "odds";
            table.SetAttribute("border", "0");
            table.SetAttribute("cellpadding", "0");
            table.SetAttribute("cellspacing", "0");
            //<tbody>要素生成
            HtmlElement tbody = m_Browser.webBrowser.Document.CreateElement("tbody");
            //<tr>要素生成
            HtmlElement tr = m_Browser.webBrowser.Document.CreateElement("tr");
            // <th>要素生成
            HtmlElement tblhead = m_Browser.webBrowser.Document.CreateElement("th");
            //画面キャプション
            tblhead.InnerText = "枠連";
            //横幅
            tblhead.SetAttribute("colspan", (max_frame * 2).ToString());
            tblhead.SetAttribute("classname", "txt-l b_left");

            //親子孫要素にあたる部分をappend
            tr.AppendChild(tblhead);
            // The table is attached to the body right after its first row. Later rows are appended
            // to the same tbody object, so they still land inside the attached table.
            tbody.AppendChild(tr);
            table.AppendChild(tbody);
            //文章に追加
            m_Browser.webBrowser.Document.Body.AppendChild(table);


            // Header row of frame numbers. Each frame spans the two columns of its label cell and
            // odds cell.
            tr = m_Browser.webBrowser.Document.CreateElement("tr");

            // 列要素 td
            for (int i = 1; i <= max_frame; i++)
            {
                HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                td.SetAttribute("width", "64");
                td.SetAttribute("colspan", "2");

                td.InnerText = i.ToString();

                if (i == 1)
                {
                    td.SetAttribute("classname", "b_left");
                }
                else
                {
                    // Frames after the first are classed by chose_rank; the first gets only
                    // b_left.
                    td.SetAttribute("classname", chose_rank(i));
                }

                tr.AppendChild(td);
            }
            tbody.AppendChild(tr);

            //内部オッズ表生成
            for (int i = 0; i < max_frame; i++)
            {
                // Row i holds pairs whose frames differ by i: column j pairs frame j+1 with frame
                // j+1+i, so row 0 holds the same-frame pairs 1-1 through 8-8. Positions past the
                // last frame become blanks, so the rows shrink by one each time. With 8 frames,
                // row 0 has 8 pairs and row 7 has one.
                HtmlElement othertr = m_Browser.webBrowser.Document.CreateElement("tr");
                for (int j = 0; j < max_frame; j++)
                {

                    if (j + i + 1 <= max_frame)
                    {
                        HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                        // The label shows the second frame of the pair; for i=2 and j=1 it is 4,
                        // for pair 2-4.
                        td.InnerText = (i + j + 1).ToString();
                        td.SetAttribute("width", "16");
                        if (j == 0)
                        {
                            td.SetAttribute("classname", "th2 b_left");
                        }
                        else
                        {
                            td.SetAttribute("classname", "th2");
                        }
                        othertr.AppendChild(td);

                        td = m_Browser.webBrowser.Document.CreateElement("td");
                        //HTMLコントロールの名前と識別名に行と列の数字を繰り込んでいるらしい
                        td.Name = (j + 1).ToString() + (i + j + 1).ToString();
                        // Frame numbers are joined without padding, so pair 2-4 gets Name "24" and
                        // Id prefix + "24". One digit per frame suffices because there are at most
                        // 8 frames.
                        td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.odds) + (j + 1).ToString() + (i + j + 1).ToString();
                        td.SetAttribute("classname", "txt-r");
                        td.SetAttribute("width", "48");
                        // Every odds cell routes its clicks to odds_Click.
                        td.Click += new HtmlElementEventHandler(this.odds_Click);
                        othertr.AppendChild(td);
                    }
                    //右上側（斜め45度に沿ったブランク部分）にあたる部分の生成
                    else
                    {
                        HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                        td.SetAttribute("width", "64");
                        td.SetAttribute("colspan", "2");
                        // A single blank cell stands in for both the label and the odds cell, with
                        // its right and bottom borders removed.
                        td.SetAttribute("classname", "b_none_r b_none_b");
                        othertr.AppendChild(td);
                    }
                }
                tbody.AppendChild(othertr);
            }

        }

        //■馬連オッズ作成 
        //--------------------------------------------------
        //func:オッズ表作成
        //param:なし
        //return:なし
        //recordate:10.01.25

        //・馬連
        //馬連用の表作成
        //description: 
        //　初期→   各索引の中央が45度になる、三角形に（I〇の逆で-の文字なし)
        //          出走馬が８頭以下なら、余分に空白のテーブルがある。
        //          上部分は右寄せ、下部分左寄せ。
        //　9〜18頭立て→　最初は→形（１）→８列×１行まで＋１文字、シプシロン（Σ）
        //                  １行目8列の列とシグマの記号を一致するように出力
        //　             →（２）最後の方は上記逆∑みたいな形

        public override void MakeLayoutUmarenList()
        {
            //出走頭数取得
            int syusso_tosu = 0;
            // Runner count. If it does not parse it is 0, which leaves only the caption and an
            // empty header row.
            int.TryParse(this.m_Odd.AllOddData.SyussoTosu, out syusso_tosu);

            //テーブル要素生成
            HtmlElement table = m_Browser.webBrowser.Document.CreateElement("table");
            table.Id = "odds";
            table.SetAttribute("border", "0");
            table.SetAttribute("cellpadding", "0");
            table.SetAttribute("cellspacing", "0");

            //<tbody>要素生成
            HtmlElement tbody = m_Browser.webBrowser.Document.CreateElement("tbody");

            //<tr>要素生成…　［行要素］
            HtmlElement tr = m_Browser.webBrowser.Document.CreateElement("tr");

            // <th>要素生成 
            HtmlElement tblhead = m_Browser.webBrowser.Document.CreateElement("th");

            //画面キャプションの設定
            tblhead.InnerText = "馬連";
            //横幅
            int loopCnt;
            // The caption spans two columns per displayed horse: 16 when more than 8 run, since at
            // most 8 horse columns are shown, and otherwise 2n (6 runners give 12).
            if (syusso_tosu > 8)
                tblhead.SetAttribute("colspan", "16");
            else
            {
                int horysyu = syusso_tosu * 2;
                tblhead.SetAttribute("colspan", horysyu.ToString());
            }
            tblhead.SetAttribute("classname", "txt-l b_left");

            //親子孫要素にあたる部分をappend
            tr.AppendChild(tblhead);
            tbody.AppendChild(tr);
            table.AppendChild(tbody);
            //文章に追加
            m_Browser.webBrowser.Document.Body.AppendChild(table);

            //繰り返しの処理
            tr = m_Browser.webBrowser.Document.CreateElement("tr");
            // loopCnt is the number of horse columns, at most 8. Every body row below has this
            // many column positions.
            if (syusso_tosu > 8)
            {
                loopCnt = 8;
            }
            else
            {
                loopCnt = syusso_tosu;
            }

            for (int i = 1; i <= loopCnt; i++)
            {

                HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                td.SetAttribute("width", "64");
                td.SetAttribute("colspan", "2");
                td.InnerText = i.ToString();

                if (i == 1)
                {
                    td.SetAttribute("classname", "b_left");
                }
                else
                {
                    // Horses after the first are classed by chose_wide, as in the other tables
                    // here.
                    td.SetAttribute("classname", chose_wide(i));
                }

                tr.AppendChild(td);
            }
            tbody.AppendChild(tr);

            //頭数が9頭以上の時の処理
            int mgn = 9;
            // mgn is the next horse number to head a column of the second, lower-right block,
            // which holds pairs whose first horse is 9 or more. It starts at 9 and rises as
            // headings are written. rowCount is n for up to 12 runners; above that it is
            // (n-1)+3+(n-16) = 2n-14 rows, so 18 runners give 22 rows.
            int rowCount;
            int k;

            if (syusso_tosu > 12)
            {
                rowCount = (syusso_tosu - 1) + 3 + (syusso_tosu - 16);
            }
            else
            {
                rowCount = syusso_tosu;
            }

            for (int i = 0; i < rowCount; i++)
            {
                int loop_plus = 0;
                tr = m_Browser.webBrowser.Document.CreateElement("tr");

                int col_cnt = 0;
                // loopCnt2 counts down from 16 as col_cnt rises, so in the second block column
                // col_cnt belongs to first horse 16 - col_cnt: column 7 is horse 9 and column 0 is
                // horse 16.
                int loopCnt2 = 16;
                while (col_cnt < loopCnt)
                {
                    // First block: column col_cnt pairs horse col_cnt+1 with horse col_cnt+i+2, so
                    // row i holds pairs whose numbers differ by i+1. Row 3, column 2 is pair 3-7.
                    if (col_cnt + i + 1 < syusso_tosu)
                    {
                        HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                        td.InnerText = (col_cnt + 1 + i + 1).ToString();
                        td.SetAttribute("width", "16");
                        if (col_cnt == 0)
                        {
                            td.SetAttribute("classname", "th2 b_left");
                        }
                        else
                        {
                            td.SetAttribute("classname", "th2");
                        }
                        tr.AppendChild(td);

                        td = m_Browser.webBrowser.Document.CreateElement("td");
                        // Names and Ids use two digits per horse, column horse first, for example
                        // "0307". InnerText starts out as the same digits.
                        td.Name = (col_cnt + 1).ToString("00") + (i + col_cnt + 2).ToString("00");
                        td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.odds) + (col_cnt + 1).ToString("00") + (i + col_cnt + 2).ToString("00");
                        td.InnerText = (col_cnt + 1).ToString("00") + (i + col_cnt + 2).ToString("00");
                        td.SetAttribute("width", "48");
                        td.SetAttribute("classname", "txt-r");

                        td.Click += new HtmlElementEventHandler(this.odds_Click);

                        tr.AppendChild(td);
                    }
                    else
                    {

                        // Past the first block's diagonal. Let d = col_cnt + i. At d = n-1 the
                        // cell is blank. At d = n it is the border cell just left of the second
                        // block. At d = n+1 the next second-block heading goes in. Larger d gives
                        // either a second-block pair or a blank once mgn has passed n+1.
                        HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                        td.SetAttribute("width", "64");
                        td.SetAttribute("colspan", "2");

                        //Σ(シグマ)を表示するための虚数図形のブランク枠33?が埋まっていない場合
                        if ((col_cnt + i) == syusso_tosu)
                        {
                            // Border styling at d = n depends on how far the headings have got.
                            // While mgn is below n, only the cell in column 7 loses its right
                            // border. When mgn equals n, the cell loses its bottom border (both
                            // borders for 9 runners). After that, both borders go.
                            if (mgn < syusso_tosu)
                            {
                                if (col_cnt == 7)
                                {
                                    td.SetAttribute("classname", "b_none_r");
                                }
                            }
                            else if (mgn == syusso_tosu)
                            {
                                if (syusso_tosu != 9)
                                {
                                    td.SetAttribute("classname", "b_none_b");
                                }
                                else
                                {
                                    td.SetAttribute("classname", "b_none_r b_none_b");
                                }
                            }
                            else
                            {
                                td.SetAttribute("classname", "b_none_r b_none_b");
                            }
                            tr.AppendChild(td);
                        }

                        //虚数図形33?が埋まった時
                        else if ((col_cnt + i - 1) == syusso_tosu)
                        {
                            //マージンを持ってないとき
                            if (mgn <= syusso_tosu)
                            {
                                // A heading for horse mgn, coloured like the top header row. With
                                // exactly 9 runners, horse 9 has no later horse to pair with, so
                                // the cell stays blank instead. With 10 runners, heading 9 lands
                                // in row 4 at column 7 and heading 10 in row 5 at column 6.
                                if (syusso_tosu != 9)
                                {
                                    td.SetAttribute("classname", chose_wide(mgn) + " b_left");

                                    td.InnerText = mgn.ToString();
                                }
                                else
                                {
                                    td.SetAttribute("classname", "b_none_r b_none_b");
                                }
                            }
                            else
                            {
                                td.SetAttribute("classname", "b_none_r b_none_b");
                            }
                            tr.AppendChild(td);
                            // mgn rises whether or not a heading was written, so blank cells on
                            // the diagonal also use up a number.
                            mgn++;
                        }

                        //33?以降の
                        else if ((col_cnt + i) > syusso_tosu)
                        {
                            //マージンを持ってないとき
                            if (mgn > syusso_tosu + 1)
                            {
                                td.SetAttribute("classname", "b_none_r b_none_b");
                                tr.AppendChild(td);
                            }
                            //マージンを持ってる時??以降のセルの定義かな
                            else
                            {
                                // A second-block pair. The label shows mgn-1, and the cell is
                                // named loopCnt2 followed by mgn-1. In column 0, mgn is raised
                                // first, so the label there shows the value mgn had on entry.
                                td = m_Browser.webBrowser.Document.CreateElement("td");
                                if (col_cnt == 0)
                                {
                                    td.SetAttribute("classname", "th2 b_left");
                                    mgn++;
                                }
                                else
                                {
                                    td.SetAttribute("classname", "th2");
                                }
                                td.InnerText = (mgn - 1).ToString();
                                td.SetAttribute("width", "16");
                                tr.AppendChild(td);

                                td = m_Browser.webBrowser.Document.CreateElement("td");
                                // With 10 runners, row 5 column 7 lands here with mgn 11 and
                                // loopCnt2 9, giving label 10 and Name "0910". Together with the
                                // 44 first-block cells this covers all 45 pairs.
                                td.Name = loopCnt2.ToString("00") + (mgn - 1).ToString("00");
                                td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.odds) + loopCnt2.ToString("00") + (mgn - 1).ToString("00");
                                td.InnerText = loopCnt2.ToString("00") + (mgn - 1).ToString("00");
                                td.SetAttribute("width", "48");
                                td.SetAttribute("classname", "txt-r");
                                td.Click += new HtmlElementEventHandler(this.odds_Click);
                                tr.AppendChild(td);

                                loop_plus++;
                            }
                        }
                        else
                        {
                            td.SetAttribute("classname", "b_none_r b_none_b");
                            tr.AppendChild(td);
                        }

                    }
                    col_cnt++;
                    loopCnt2--;
                }
                tbody.AppendChild(tr);
            }

            // Only 18 runners get a third block, which holds pairs whose first horse is 17.
            if (syusso_tosu < 18)
            {
                return;
            }

            // A blank spacer row across all 16 columns separates the third block from the rows
            // above.
            tr = m_Browser.webBrowser.Document.CreateElement("tr");
            //行要素
            HtmlElement td0 = m_Browser.webBrowser.Document.CreateElement("td");
            td0.InnerText = " ";
            td0.SetAttribute("colspan", "16");
            td0.SetAttribute("classname", "b_none_r b_none_b");
            tr.AppendChild(td0);
            tbody.AppendChild(tr);

            tr = m_Browser.webBrowser.Document.CreateElement("tr");
            td0 = m_Browser.webBrowser.Document.CreateElement("td");
            td0.InnerText = " ";
            // The next row splits into a part with a right border, 2(n-16) columns wide, and a
            // borderless remainder, 2(8-(n-16)) wide. With 18 runners these are 4 and 12, together
            // the full 16.
            k = (syusso_tosu - 16) * 2;
            td0.SetAttribute("colspan", k.ToString());
            td0.SetAttribute("classname", "b_none_r");
            tr.AppendChild(td0);

            td0 = m_Browser.webBrowser.Document.CreateElement("td");
            td0.InnerText = " ";
            k = (8 - (syusso_tosu - 16)) * 2;
            td0.SetAttribute("colspan", k.ToString());
            td0.SetAttribute("classname", "b_none_r b_none_b");
            tr.AppendChild(td0);
            tbody.AppendChild(tr);

            //出走表列挿入
            tr = m_Browser.webBrowser.Document.CreateElement("tr");
            // Heading row for horses 17 through n; the first heading also gets a left border.
            for (int i = 17; i <= syusso_tosu; i++)
            {
                HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                td.SetAttribute("width", "64");
                td.SetAttribute("colspan", "2");
                td.InnerText = i.ToString();
                string color = chose_wide(i);
                if (i == 17)
                {
                    td.SetAttribute("classname", "b_left " + color);
                }
                else
                {
                    td.SetAttribute("classname", color);
                }
                tr.AppendChild(td);
            }
            tbody.AppendChild(tr);

            //出走表行挿入
            for (int i = 16; i < syusso_tosu; i++)
            {

                // Rows start at i = 16, and column j pairs horse j+17 with horse i+j+2. With 18
                // runners, row 16 holds only 17-18 and row 17 is appended empty. No blank fillers
                // are added, so these rows are shorter than the 16 columns above.
                tr = m_Browser.webBrowser.Document.CreateElement("tr");

                for (int j = 0; j < 8; j++)
                {
                    if (j + i + 1 < syusso_tosu)
                    {
                        HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                        td.InnerText = (j + 1 + i + 1).ToString();
                        td.SetAttribute("width", "16");
                        if (j == 0)
                        {
                            td.SetAttribute("classname", "th2 b_left");
                        }
                        else
                        {
                            td.SetAttribute("classname", "th2");
                        }
                        tr.AppendChild(td);

                        td = m_Browser.webBrowser.Document.CreateElement("td");
                        // Named like the other blocks; 17-18 becomes "1718".
                        td.Name = (j + 17).ToString("00") + (i + j + 2).ToString("00");
                        td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.odds) + (j + 17).ToString("00") + (i + j + 2).ToString("00");
                        td.InnerText = (j + 17).ToString("00") + (i + j + 2).ToString("00");
                        td.SetAttribute("width", "48");
                        td.SetAttribute("classname", "txt-r");

                        td.Click += new HtmlElementEventHandler(this.odds_Click);

                        tr.AppendChild(td);
                    }
                }
                tbody.AppendChild(tr);
            }
        }

        //・ワイド  --->    馬連と同様

        public override void MakeLayoutWideList()
        {
            //出走頭数取得
            int syusso_tosu = 0;
            // Same three-block triangle as the quinella table, but with five horse columns per
            // block instead of eight. Each odds position is a span of three cells (lodds, a
            // hyphen, hodds), so two values separated by a hyphen can sit side by side. An
            // unparseable runner count gives 0 and a table with no odds positions.
            int.TryParse(this.m_Odd.AllOddData.SyussoTosu, out syusso_tosu);

            //テーブル要素生成
            HtmlElement table = m_Browser.webBrowser.Document.CreateElement("table");
            table.Id = "odds";
            table.SetAttribute("border", "0");
            table.SetAttribute("cellpadding", "0");
            table.SetAttribute("cellspacing", "0");

            //<tbody>要素生成
            HtmlElement tbody = m_Browser.webBrowser.Document.CreateElement("tbody");

            //<tr>要素生成…　［行要素］
            HtmlElement tr = m_Browser.webBrowser.Document.CreateElement("tr");

            // <th>要素生成 
            HtmlElement tblhead = m_Browser.webBrowser.Document.CreateElement("th");

            //画面キャプションの設定
            tblhead.InnerText = "ワイド";
            //横幅
            int loopCnt;
            // The caption spans four columns per horse: 20 when more than 5 run, otherwise 4n (4
            // runners give 16).
            if (syusso_tosu > 5)
                tblhead.SetAttribute("colspan", "20");
            else
            {
                int horysyu = syusso_tosu * 4;
                tblhead.SetAttribute("colspan", horysyu.ToString());
            }
            tblhead.SetAttribute("classname", "txt-l b_left");

            //親子孫要素にあたる部分をappend
            tr.AppendChild(tblhead);
            tbody.AppendChild(tr);
            table.AppendChild(tbody);
            //文章に追加
            m_Browser.webBrowser.Document.Body.AppendChild(table);

            //繰り返しの処理
            tr = m_Browser.webBrowser.Document.CreateElement("tr");
            if (syusso_tosu > 5)
            {
                loopCnt = 5;
            }
            else
            {
                loopCnt = syusso_tosu;
            }

            for (int i = 1; i <= loopCnt; i++)
            {

                HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                // Each horse heading spans the four columns of one position: the 19-wide label
                // plus the span's three cells of 39, 8 and 39.
                td.SetAttribute("width", "119");
                td.SetAttribute("colspan", "4");
                td.InnerText = i.ToString();

                if (i == 1)
                {
                    td.SetAttribute("classname", "b_left");
                }
                else
                {
                    td.SetAttribute("classname", chose_wide(i));
                }

                tr.AppendChild(td);
            }
            tbody.AppendChild(tr);

            // mgn plays the same role as in the quinella table and starts at 6, because the first
            // block covers first horses 1 to 5. rowCount is n for up to 7 runners and 2n-8 above
            // that, so 18 runners give 28 rows.
            int mgn = 6;
            int rowCount;
            int k;

            if (syusso_tosu > 7)
            {
                rowCount = (syusso_tosu - 1) + 3 + (syusso_tosu - 10);
            }
            else
            {
                rowCount = syusso_tosu;
            }

            for (int i = 0; i < rowCount; i++)
            {
                int loop_plus = 0;
                tr = m_Browser.webBrowser.Document.CreateElement("tr");

                int col_cnt = 0;
                // loopCnt2 counts down from 10, so in the second block column col_cnt holds first
                // horse 10 - col_cnt: column 4 is horse 6 and column 0 is horse 10.
                int loopCnt2 = 10;
                while (col_cnt < loopCnt)
                {
                    // First-block position: column col_cnt pairs horse col_cnt+1 with horse
                    // col_cnt+i+2, as in the quinella table.
                    if (col_cnt + i + 1 < syusso_tosu)
                    {
                        HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                        td.InnerText = (col_cnt + 1 + i + 1).ToString();
                        td.SetAttribute("width", "19");
                        if (col_cnt == 0)
                        {
                            td.SetAttribute("classname", "th2 b_left");
                        }
                        else
                        {
                            td.SetAttribute("classname", "th2");
                        }
                        tr.AppendChild(td);

                        // The clickable unit is the span. It carries the pair's Name and the
                        // odds_Click handler, and its three cells take Ids from the lodds, hyphen
                        // and hodds prefixes followed by the same four digits.
                        HtmlElement hifun1 = m_Browser.webBrowser.Document.CreateElement("span");
                        hifun1.Id = OddConst.getOddTagID(OddConst.OddTagIDType.span) + (col_cnt + 1).ToString("00") + (i + col_cnt + 2).ToString("00");
                        hifun1.Name = (col_cnt + 1).ToString("00") + (i + col_cnt + 2).ToString("00");
                        hifun1.Click += new HtmlElementEventHandler(this.odds_Click);

                        td = m_Browser.webBrowser.Document.CreateElement("td");
                        td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.lodds) + (col_cnt + 1).ToString("00") + (i + col_cnt + 2).ToString("00");
                        td.InnerText = (col_cnt + 1).ToString("00") + (i + col_cnt + 2).ToString("00");
                        td.SetAttribute("width", "39");
                        td.SetAttribute("classname", "txt-r b_none_r");
                        hifun1.AppendChild(td);

                        td = m_Browser.webBrowser.Document.CreateElement("td");
                        td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.hyphen) + (col_cnt + 1).ToString("00") + (i + col_cnt + 2).ToString("00");
                        td.InnerText = "-";
                        td.SetAttribute("width", "8");
                        td.SetAttribute("classname", "b_none_r");
                        hifun1.AppendChild(td);

                        td = m_Browser.webBrowser.Document.CreateElement("td");
                        td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.hodds) + (col_cnt + 1).ToString("00") + (i + col_cnt + 2).ToString("00");
                        //テスト用
                        td.InnerText = "test";
                        td.SetAttribute("classname", "txt-r");
                        td.SetAttribute("width", "39");
                        hifun1.AppendChild(td);

                        tr.AppendChild(hifun1);
                    }
                    else
                    {
                        HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                        td.SetAttribute("width", "119");
                        td.SetAttribute("colspan", "4");
                        //Σ(シグマ)を表示するための虚数図形のブランク枠33?が埋まっていない場合
                        if ((col_cnt + i) == syusso_tosu)
                        {
                            // Same border rules at d = n as the quinella table, with column 4 as
                            // the last column.
                            if (mgn < syusso_tosu)
                            {
                                if (col_cnt == 4)
                                {
                                    td.SetAttribute("classname", "b_none_r");
                                }
                            }
                            else if (mgn == syusso_tosu)
                            {
                                if (syusso_tosu != 6)
                                {
                                    td.SetAttribute("classname", "b_none_b");
                                }
                                else
                                {
                                    td.SetAttribute("classname", "b_none_r b_none_b");
                                }
                            }
                            else
                            {
                                td.SetAttribute("classname", "b_none_r b_none_b");
                            }
                            tr.AppendChild(td);
                        }

                        //虚数図形33?が埋まった時
                        else if ((col_cnt + i - 1) == syusso_tosu)
                        {
                            //マージンを持ってないとき
                            if (mgn <= syusso_tosu)
                            {
                                // With exactly 6 runners, horse 6 has no later horse to pair with,
                                // so no heading is written.
                                if (syusso_tosu != 6)
                                {
                                    td.SetAttribute("classname", chose_wide(mgn) + " b_left");

                                    td.InnerText = mgn.ToString();
                                }
                                else
                                {
                                    td.SetAttribute("classname", "b_none_r b_none_b");
                                }
                            }
                            else
                            {
                                td.SetAttribute("classname", "b_none_r b_none_b");
                            }
                            tr.AppendChild(td);
                            // As in the quinella table, mgn rises here even when the cell is left
                            // blank.
                            mgn++;
                        }

                        //33?以降の
                        else if ((col_cnt + i) > syusso_tosu)
                        {
                            //マージンを持ってないとき
                            if (mgn > syusso_tosu + 1)
                            {
                                td.SetAttribute("classname", "b_none_r b_none_b");
                                tr.AppendChild(td);
                            }
                            //マージンを持ってる時??以降のセルの定義かな
                            else
                            {
                                td = m_Browser.webBrowser.Document.CreateElement("td");
                                if (col_cnt == 0)
                                {
                                    td.SetAttribute("classname", "th2 b_left");
                                    mgn++;
                                }
                                else
                                {
                                    td.SetAttribute("classname", "th2");
                                }
                                td.InnerText = (mgn - 1).ToString();
                                td.SetAttribute("width", "19");
                                tr.AppendChild(td);

                                HtmlElement hifun1 = m_Browser.webBrowser.Document.CreateElement("span");
                                // Traced with 7 runners: rows 0 to 5 hold 5, 5, 4, 3, 2 and 1
                                // first-block pairs. Heading 6 appears at row 4 column 4, and
                                // heading 7 at row 5 column 3. Row 5 column 4 then arrives here
                                // with loopCnt2 6 and mgn 8, so the span is named "0607". That
                                // makes all 21 pairs.
                                hifun1.Id = OddConst.getOddTagID(OddConst.OddTagIDType.span) + loopCnt2.ToString("00") + (mgn - 1).ToString("00");
                                hifun1.Name = loopCnt2.ToString("00") + (mgn - 1).ToString("00");
                                hifun1.Click += new HtmlElementEventHandler(this.odds_Click);

                                td = m_Browser.webBrowser.Document.CreateElement("td");
                                td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.lodds) + loopCnt2.ToString("00") + (mgn - 1).ToString("00");
                                td.InnerText = loopCnt2.ToString("00") + (mgn - 1).ToString("00");
                                td.SetAttribute("width", "39");
                                td.SetAttribute("classname", "txt-r b_none_r");
                                hifun1.AppendChild(td);

                                td = m_Browser.webBrowser.Document.CreateElement("td");
                                td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.hyphen) + loopCnt2.ToString("00") + (mgn - 1).ToString("00");
                                td.InnerText = "-";
                                td.SetAttribute("width", "8");
                                td.SetAttribute("classname", "b_none_r");
                                hifun1.AppendChild(td);

                                td = m_Browser.webBrowser.Document.CreateElement("td");
                                td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.hodds) + loopCnt2.ToString("00") + (mgn - 1).ToString("00");
                                //テスト用
                                td.InnerText = "test";
                                td.SetAttribute("width", "39");
                                td.SetAttribute("classname", "txt-r");
                                hifun1.AppendChild(td);

                                tr.AppendChild(hifun1);

                                loop_plus++;
                            }
                        }
                        else
                        {
                            td.SetAttribute("classname", "b_none_r b_none_b");
                            tr.AppendChild(td);
                        }

                    }
                    col_cnt++;
                    loopCnt2--;
                }
                tbody.AppendChild(tr);
            }

            // Only 12 or more runners get a third block, which covers first horses 11 and up.
            if (syusso_tosu < 12)
            {
                return;
            }

            tr = m_Browser.webBrowser.Document.CreateElement("tr");
            //行要素
            HtmlElement td0 = m_Browser.webBrowser.Document.CreateElement("td");
            td0.InnerText = " ";
            td0.SetAttribute("colspan", "20");
            td0.SetAttribute("classname", "b_none_r b_none_b");
            tr.AppendChild(td0);
            tbody.AppendChild(tr);

            tr = m_Browser.webBrowser.Document.CreateElement("tr");
            td0 = m_Browser.webBrowser.Document.CreateElement("td");
            td0.InnerText = " ";
            // The split row: the left part spans 4(n-10) columns, capped at 20, and the rest spans
            // 4(5-(n-10)), added only when it is above 1. 12 runners give 8 and 12. From 15
            // runners on, the second part is 0 or negative and is left out, so 16 runners give a
            // single 20-column part.
            k = (syusso_tosu - 10) * 4;
            if (k > 20)
            {
                k = 20;
            }
            td0.SetAttribute("colspan", k.ToString());
            td0.SetAttribute("classname", "b_none_r");
            tr.AppendChild(td0);

            td0 = m_Browser.webBrowser.Document.CreateElement("td");
            td0.InnerText = " ";
            k = (5 - (syusso_tosu - 10)) * 4;
            if (k > 1)
            {
                td0.SetAttribute("colspan", k.ToString());
                td0.SetAttribute("classname", "b_none_r b_none_b");
                tr.AppendChild(td0);
            }
            tbody.AppendChild(tr);

            //出走表列挿入
            tr = m_Browser.webBrowser.Document.CreateElement("tr");
            // Headings for horses 11 up to at most 15; the loop stops at 15 however many run.
            // Horses above 15 get their headings from the mgn steps in the rows below.
            for (int i = 11; i <= syusso_tosu; i++)
            {
                HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                td.SetAttribute("width", "119");
                td.SetAttribute("colspan", "4");
                td.InnerText = i.ToString();
                string color = chose_wide(i);
                if (i == 11)
                {
                    td.SetAttribute("classname", "b_left " + color);
                }
                else
                {
                    td.SetAttribute("classname", color);
                }
                tr.AppendChild(td);
                if (i == 15)
                {
                    break;
                }
            }
            tbody.AppendChild(tr);

            // mgn restarts at 16 for the third block's own lower-right part.
            mgn = 16;
            //出走表行挿入
            for (int i = 10; i < syusso_tosu; i++)
            {
                int loop_plus = 0;
                tr = m_Browser.webBrowser.Document.CreateElement("tr");

                // Rows start at i = 10. Column j pairs horse j+11 with horse i+j+2, so row 10
                // column 0 is 11-12.
                for (int j = 0; j < 5; j++)
                {
                    if (j + i + 1 < syusso_tosu)
                    {
                        HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                        td.InnerText = (j + 1 + i + 1).ToString();
                        td.SetAttribute("width", "19");
                        if (j == 0)
                        {
                            td.SetAttribute("classname", "th2 b_left");
                        }
                        else
                        {
                            td.SetAttribute("classname", "th2");
                        }
                        tr.AppendChild(td);

                        HtmlElement hifun1 = m_Browser.webBrowser.Document.CreateElement("span");
                        hifun1.Id = OddConst.getOddTagID(OddConst.OddTagIDType.span) + (j + 11).ToString("00") + (i + j + 2).ToString("00");
                        hifun1.Name = (j + 11).ToString("00") + (i + j + 2).ToString("00");
                        hifun1.Click += new HtmlElementEventHandler(this.odds_Click);

                        td = m_Browser.webBrowser.Document.CreateElement("td");
                        td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.lodds) + (j + 11).ToString("00") + (i + j + 2).ToString("00");
                        td.InnerText = (j + 11).ToString("00") + (i + j + 2).ToString("00");
                        td.SetAttribute("width", "39");
                        td.SetAttribute("classname", "txt-r b_none_r");
                        hifun1.AppendChild(td);

                        td = m_Browser.webBrowser.Document.CreateElement("td");
                        td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.hyphen) + (j + 11).ToString("00") + (i + j + 2).ToString("00");
                        td.InnerText = "-";
                        td.SetAttribute("width", "8");
                        td.SetAttribute("classname", "b_none_r");
                        hifun1.AppendChild(td);

                        td = m_Browser.webBrowser.Document.CreateElement("td");
                        td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.hodds) + (j + 11).ToString("00") + (i + j + 2).ToString("00");
                        //テスト用
                        td.InnerText = "test";
                        td.SetAttribute("classname", "txt-r");
                        td.SetAttribute("width", "39");
                        hifun1.AppendChild(td);

                        tr.AppendChild(hifun1);

                    }
                    else
                    {
                        HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                        td.SetAttribute("width", "119");
                        td.SetAttribute("colspan", "4");
                        //Σ(シグマ)を表示するための虚数図形のブランク枠33?が埋まっていない場合
                        if ((j + i) == syusso_tosu)
                        {
                            if (mgn < syusso_tosu)
                            {
                                if (j == 4)
                                {
                                    td.SetAttribute("classname", "b_none_r");
                                }
                            }
                            else if (mgn == syusso_tosu)
                            {
                                if (syusso_tosu != 16)
                                {
                                    td.SetAttribute("classname", "b_none_b");
                                }
                                else
                                {
                                    td.SetAttribute("classname", "b_none_r b_none_b");
                                }
                            }
                            else
                            {
                                td.SetAttribute("classname", "b_none_r b_none_b");
                            }
                            tr.AppendChild(td);

                        }

                        //虚数図形33?が埋まった時
                        else if ((j + i - 1) == syusso_tosu)
                        {
                            //マージンを持ってないとき
                            if (mgn <= syusso_tosu)
                            {
                                // Same heading step as before, except that the class from
                                // chose_wide is used without b_left. With exactly 16 runners,
                                // horse 16 has no later partner.
                                if (syusso_tosu != 16)
                                {
                                    td.SetAttribute("classname", chose_wide(mgn));

                                    td.InnerText = mgn.ToString();
                                }
                                else
                                {
                                    td.SetAttribute("classname", "b_none_r b_none_b");
                                }
                            }
                            else
                            {
                                td.SetAttribute("classname", "b_none_r b_none_b");
                            }
                            tr.AppendChild(td);
                            mgn++;
                        }

                        //33?以降の
                        else if ((j + i) > syusso_tosu)
                        {
                            //マージンを持ってないとき
                            if (mgn > syusso_tosu + 1)
                            {
                                td.SetAttribute("classname", "b_none_r b_none_b");
                                tr.AppendChild(td);
                            }
                            //マージンを持ってる時??以降のセルの定義かな
                            else
                            {
                                td = m_Browser.webBrowser.Document.CreateElement("td");
                                if (j == 0)
                                {
                                    td.SetAttribute("classname", "th2 b_left");
                                    mgn++;
                                }
                                else
                                {
                                    td.SetAttribute("classname", "th2");
                                }
                                td.InnerText = (mgn - 1).ToString();
                                td.SetAttribute("width", "19");
                                tr.AppendChild(td);

                                HtmlElement hifun1 = m_Browser.webBrowser.Document.CreateElement("span");
                                // Here the first horse is mgn - loop_plus - 2, where loop_plus
                                // counts the pairs already placed this way in the row. With 18
                                // runners, row 16 column 4 gets 16-17. Row 17 gets 17-18 at column
                                // 3, then 16-18 at column 4 once loop_plus has risen to 1.
                                hifun1.Id = OddConst.getOddTagID(OddConst.OddTagIDType.span) + (mgn - loop_plus - 2).ToString("00") + (mgn - 1).ToString("00");
                                hifun1.Name = (mgn - loop_plus - 2).ToString("00") + (mgn - 1).ToString("00");
                                hifun1.Click += new HtmlElementEventHandler(this.odds_Click);

                                td = m_Browser.webBrowser.Document.CreateElement("td");
                                td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.lodds) + (mgn - loop_plus - 2).ToString("00") + (mgn - 1).ToString("00");
                                td.InnerText = (mgn - loop_plus - 2).ToString("00") + (mgn - 1).ToString("00");
                                td.SetAttribute("width", "39");
                                td.SetAttribute("classname", "txt-r b_none_r");
                                hifun1.AppendChild(td);

                                td = m_Browser.webBrowser.Document.CreateElement("td");
                                td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.hyphen) + (mgn - loop_plus - 2).ToString("00") + (mgn - 1).ToString("00");
                                td.InnerText = "-";
                                td.SetAttribute("width", "8");
                                td.SetAttribute("classname", "b_none_r");
                                hifun1.AppendChild(td);

                                td = m_Browser.webBrowser.Document.CreateElement("td");
                                td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.hodds) + (mgn - loop_plus - 2).ToString("00") + (mgn - 1).ToString("00");
                                //テスト用
                                td.InnerText = "test";
                                td.SetAttribute("width", "39");
                                td.SetAttribute("classname", "txt-r");
                                hifun1.AppendChild(td);

                                tr.AppendChild(hifun1);

                                loop_plus++;
                            }
                        }
                        else
                        {
                            td.SetAttribute("classname", "b_none_r b_none_b");
                            tr.AppendChild(td);
                        }

                    }
                }
                tbody.AppendChild(tr);

            }
        }

        //・馬単　
        //?…5頭以下の場合は→ブロック　5頭以上の場合は馬連と同じ％をつくる。

        public override void MakeLayoutUmatanList()
        {
            bool temp1 = false;
            bool temp2 = false;
            int loopCount;

            //出走頭数取得
            int syusso_tosu = 0;
            int.TryParse(this.m_Odd.AllOddData.SyussoTosu, out syusso_tosu);

            //テーブル要素生成
            HtmlElement table = m_Browser.webBrowser.Document.CreateElement("table");
            table.Id = "odds";
            table.SetAttribute("border", "0");
            table.SetAttribute("cellpadding", "0");
            table.SetAttribute("cellspacing", "0");

            // Exacta pairs are ordered, so each block is a full square grid rather than a
            // triangle: columns are one horse of the pair and rows the other. Block one covers
            // column horses 1–8, block two 9–15, and block three 16 and up.
            if (syusso_tosu > 8)
            {

                if (syusso_tosu > 15)
                {
                    temp2 = true;
                }
                loopCount = 8;
                temp1 = true;
            }
            else
            {
                loopCount = syusso_tosu;
            }

            //キャプション欄の長さを求めたい
            int horysyu = loopCount * 2;

            //<tbody>要素生成
            HtmlElement tbody = m_Browser.webBrowser.Document.CreateElement("tbody");
            //<tr>要素生成…　［行要素］
            HtmlElement tr = m_Browser.webBrowser.Document.CreateElement("tr");
            //ヘッダタグ
            HtmlElement tblhead = m_Browser.webBrowser.Document.CreateElement("th");
            tblhead.InnerText = "馬単";
            tblhead.SetAttribute("classname", "txt-l b_left");
            // The caption spans two columns per column horse in block one.
            tblhead.SetAttribute("colspan", horysyu.ToString());

            //親子孫要素にあたる部分をappend
            tr.AppendChild(tblhead);
            tbody.AppendChild(tr);
            table.AppendChild(tbody);
            //文章に追加
            m_Browser.webBrowser.Document.Body.AppendChild(table);

            //列の挿入
            tr = m_Browser.webBrowser.Document.CreateElement("tr");
            for (int i = 1; i <= loopCount; i++)
            {
                HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                td.SetAttribute("width", "64");
                td.SetAttribute("colspan", "2");
                td.InnerText = i.ToString();
                string color = chose_wide(i);
                if (i == 1)
                {
                    color += " b_left";
                }
                td.SetAttribute("classname", color);

                tr.AppendChild(td);
            }
            tbody.AppendChild(tr);

            //行の挿入
            for (int loop_ctr1 = 1; loop_ctr1 <= syusso_tosu; loop_ctr1++)
            {
                // One row per row horse, 1 through n. Odd positions are labels showing the row
                // horse; even positions are the odds cell for column horse loop_ctr2/2. Position 6
                // in row 5 is pair 3-5, named "0305". Where the two horses are the same, the cell
                // stays empty and has no Id.
                tr = m_Browser.webBrowser.Document.CreateElement("tr");

                for (int loop_ctr2 = 1; loop_ctr2 <= horysyu; loop_ctr2++)
                {
                    HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                    if (loop_ctr2 % 2 == 1)
                    {
                        td.SetAttribute("width", "16");
                        td.SetAttribute("classname", "b_left th2");
                        td.InnerText = loop_ctr1.ToString();
                    }
                    else
                    {
                        td.SetAttribute("width", "48");
                        if (loop_ctr1 != (int)(loop_ctr2 / 2))
                        {
                            td.InnerText = OddConst.getOddTagID(OddConst.OddTagIDType.odds) + ((int)(loop_ctr2 / 2)).ToString("00") + loop_ctr1.ToString("00");
                            td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.odds) + ((int)(loop_ctr2 / 2)).ToString("00") + loop_ctr1.ToString("00");
                            td.Name = ((int)(loop_ctr2 / 2)).ToString("00") + loop_ctr1.ToString("00");
                            td.SetAttribute("classname", "txt-r");
                            td.Click += new HtmlElementEventHandler(this.odds_Click);

                        }
                    }
                    tr.AppendChild(td);

                }
                tbody.AppendChild(tr);
            }

            // With 8 or fewer runners, the single block already holds every ordered pair.
            if (!temp1)
                return;

            // A borderless spacer row between blocks.
            tr = m_Browser.webBrowser.Document.CreateElement("tr");
            HtmlElement thd = m_Browser.webBrowser.Document.CreateElement("td");
            tr.SetAttribute("border", "0");
            tr.SetAttribute("classname", "b_none_r b_none_l b_none_t b_none_b");
            thd.SetAttribute("border", "0");
            thd.SetAttribute("classname", "b_none_r b_none_l b_none_t b_none_b");
            thd.InnerText = " ";

            tr.AppendChild(thd);
            tbody.AppendChild(tr);

            //9〜15列を挿入
            tr = m_Browser.webBrowser.Document.CreateElement("tr");
            // temp3 is the last column horse in block two: n itself up to 15 runners, 15
            // otherwise.
            int temp3 = 15;

            //15列までの表示か、それ以上の表示なのかで、改行する必要があるか否か
            if (syusso_tosu < 16)
                temp3 = syusso_tosu;

            for (int loop_ctr3 = 9; loop_ctr3 <= temp3; loop_ctr3++)
            {
                HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                td.SetAttribute("width", "64");
                td.SetAttribute("colspan", "2");

                td.InnerText = loop_ctr3.ToString();
                string color = chose_wide(loop_ctr3);

                td.SetAttribute("classname", color + " b_left b_top");
                tr.AppendChild(td);
            }
            tbody.AppendChild(tr);

            for (int loop_ctr1 = 1; loop_ctr1 <= syusso_tosu; loop_ctr1++)
            {
                tr = m_Browser.webBrowser.Document.CreateElement("tr");
                // Block two rows have 2(temp3-8) positions, with column horse loop_ctr2/2 + 8.
                // Position 2 in row 1 is pair 9-1, named "0901".
                for (int loop_ctr2 = 1; loop_ctr2 <= (temp3 - 8) * 2; loop_ctr2++)
                {
                    HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                    if (loop_ctr2 % 2 == 1)
                    {
                        td.SetAttribute("width", "16");
                        td.SetAttribute("classname", "b_left th2");
                        td.InnerText = loop_ctr1.ToString();
                    }
                    else
                    {
                        td.SetAttribute("width", "48");
                        if (loop_ctr1 != (int)(loop_ctr2 / 2) + 8)
                        {
                            td.InnerText = "odds" + ((int)(loop_ctr2 / 2) + 8).ToString("00") + loop_ctr1.ToString("00");
                            td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.odds) + ((int)(loop_ctr2 / 2) + 8).ToString("00") + loop_ctr1.ToString("00");
                            td.Name = ((int)(loop_ctr2 / 2) + 8).ToString("00") + loop_ctr1.ToString("00");
                            td.SetAttribute("classname", "txt-r");
                            td.Click += new HtmlElementEventHandler(this.odds_Click);
                        }
                    }
                    tr.AppendChild(td);
                }
                tbody.AppendChild(tr);

            }

            // Block three exists only when more than 15 run.
            if (!temp2)
                return;

            tr = m_Browser.webBrowser.Document.CreateElement("tr");
            thd = m_Browser.webBrowser.Document.CreateElement("td");
            tr.SetAttribute("border", "0");
            tr.SetAttribute("classname", "b_none_r b_none_l b_none_t b_none_b");
            thd.SetAttribute("border", "0");
            thd.SetAttribute("classname", "b_none_r b_none_l b_none_t b_none_b");
            thd.InnerText = " ";

            tr.AppendChild(thd);
            tbody.AppendChild(tr);

            //16列以降
            tr = m_Browser.webBrowser.Document.CreateElement("tr");
            for (int loop_ctr3 = 16; loop_ctr3 <= syusso_tosu; loop_ctr3++)
            {
                HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                td.SetAttribute("width", "64");
                td.SetAttribute("colspan", "2");
                td.InnerText = loop_ctr3.ToString();
                string color = chose_wide(loop_ctr3);
                td.SetAttribute("classname", color + " b_left b_top");
                tr.AppendChild(td);
            }
            tbody.AppendChild(tr);

            for (int loop_ctr1 = 1; loop_ctr1 <= syusso_tosu; loop_ctr1++)
            {
                tr = m_Browser.webBrowser.Document.CreateElement("tr");
                // Block three: column horse loop_ctr2/2 + 15 across 2(n-15) positions, so 18
                // runners give columns for horses 16, 17 and 18.
                for (int loop_ctr2 = 1; loop_ctr2 <= (syusso_tosu - 15) * 2; loop_ctr2++)
                {
                    HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                    if (loop_ctr2 % 2 == 1)
                    {
                        td.SetAttribute("width", "16");
                        td.SetAttribute("classname", "b_left th2");
                        td.InnerText = loop_ctr1.ToString();
                    }
                    else
                    {
                        td.SetAttribute("width", "48");
                        if (loop_ctr1 != (int)(loop_ctr2 / 2) + 15)
                        {
                            td.InnerText = "odds" + ((int)(loop_ctr2 / 2) + 15).ToString("00") + loop_ctr1.ToString("00");
                            td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.odds) + ((int)(loop_ctr2 / 2) + 15).ToString("00") + loop_ctr1.ToString("00");
                            td.Name = ((int)(loop_ctr2 / 2) + 15).ToString("00") + loop_ctr1.ToString("00");
                            td.SetAttribute("classname", "txt-r");
                            td.Click += new HtmlElementEventHandler(this.odds_Click);
                        }
                    }
                    tr.AppendChild(td);
                }
                tbody.AppendChild(tr);
            }
        }

        //１：３連複

        public override void MakeLayoutSanhukuList()
        {
            //出走頭数取得
            int syusso_tosu = 0;
            // Runner count. The caption and the axis row span 16 columns when more than 9 run,
            // otherwise 2(n-1), so 8 runners give 14.
            int.TryParse(this.m_Odd.AllOddData.SyussoTosu, out syusso_tosu);

            //テーブル要素生成
            HtmlElement table = m_Browser.webBrowser.Document.CreateElement("table");
            table.Id = "odds";
            table.SetAttribute("border", "0");
            table.SetAttribute("cellpadding", "0");
            table.SetAttribute("cellspacing", "0");

            //<tbody>要素生成
            HtmlElement tbody = m_Browser.webBrowser.Document.CreateElement("tbody");

            //<tr>要素生成…　［行要素］
            HtmlElement tr = m_Browser.webBrowser.Document.CreateElement("tr");

            // <th>要素生成 
            HtmlElement tblhead = m_Browser.webBrowser.Document.CreateElement("th");

            //画面キャプションの設定
            tblhead.InnerText = "3連複";

            //横幅
            if (syusso_tosu > 9)
                tblhead.SetAttribute("colspan", "16");
            else
            {
                int horysyu = (syusso_tosu - 1) * 2;
                tblhead.SetAttribute("colspan", horysyu.ToString());
            }

            tblhead.SetAttribute("classname", "txt-l b_left b_right");

            //親子孫要素にあたる部分をappend
            tr.AppendChild(tblhead);
            tbody.AppendChild(tr);
            table.AppendChild(tbody);
            //文章に追加
            m_Browser.webBrowser.Document.Body.AppendChild(table);

            //軸列
            tr = m_Browser.webBrowser.Document.CreateElement("tr");
            HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
            // SetDataSanhukuList looks up TD_axis and TR_other by Id and overwrites the
            // placeholder text in them.
            td.Id = "TD_axis";
            td.InnerText = "軸番号";
            //横幅
            if (syusso_tosu > 9)
                td.SetAttribute("colspan", "16");
            else
            {
                int horysyu = (syusso_tosu - 1) * 2;
                td.SetAttribute("colspan", horysyu.ToString());
            }

            td.SetAttribute("classname", "b_left b_right");

            tr.AppendChild(td);
            tbody.AppendChild(tr);

            // loopCont1 - 1 is the column count, at most 8. 9 or more runners give 8 columns;
            // fewer give n-1.
            int loopCont1 = syusso_tosu > 9 ? 9 : syusso_tosu;

            //人番が入る行
            tr = m_Browser.webBrowser.Document.CreateElement("tr");
            tr.Id = "TR_other";

            for (int i = 1; i <= loopCont1 - 1; i++)
            {
                td = m_Browser.webBrowser.Document.CreateElement("td");
                td.SetAttribute("width", "64");
                td.SetAttribute("colspan", "2");
                td.InnerText = "@" + i.ToString();
                td.SetAttribute("classname", "b_left b_right");
                tr.AppendChild(td);

            }
            tr.SetAttribute("classname", "b_left b_right");
            tbody.AppendChild(tr);

            //２行目目以降の処理
            int loopCont2 = 10;
            // loopCont3 is both the number of rows and the stride of the span numbering: n+1 rows,
            // or 20 for 18 runners. SetDataSanhukuList recomputes it as hantei with the same
            // formula, so the two must change together.
            int loopCont3 = (syusso_tosu == 18) ? syusso_tosu + 2 : syusso_tosu + 1;
            //行

            for (int j1 = 1; j1 <= loopCont3; j1++)
            {
                int loop_plus = 0;
                tr = m_Browser.webBrowser.Document.CreateElement("tr");

                int col_cnt = 0; int num_ctr = 0;

                // Every column position becomes one span, whatever it holds, so the span numbers
                // cover the whole grid without gaps.
                while (col_cnt < (loopCont1 - 1))
                {
                    HtmlElement hifun1;
                    // A fillable position gets two cells, a label and an odds cell; every other
                    // position gets a single cell. SetDataSanhukuList tells them apart by the
                    // span's child count.
                    if (col_cnt + j1 + 1 < syusso_tosu)
                    {
                        hifun1 = m_Browser.webBrowser.Document.CreateElement("span");
                        if (col_cnt == 0)
                        {
                            // Spans are numbered down columns: the span at row j1, column col_cnt
                            // gets j1 + col_cnt * loopCont3, written as four digits. With 10
                            // runners (loopCont3 = 11), row 3 column 2 is number 25, so its Id is
                            // the prefix + "0025".
                            hifun1.Id = OddConst.getOddTagID(OddConst.OddTagIDType.span) + j1.ToString("0000");
                            num_ctr = j1;
                        }
                        else
                        {
                            hifun1.Id = OddConst.getOddTagID(OddConst.OddTagIDType.span) + (num_ctr + loopCont3).ToString("0000");
                            num_ctr += loopCont3;
                        }

                        td = m_Browser.webBrowser.Document.CreateElement("td");
                        td.SetAttribute("width", "16");
                        // The label starts as col_cnt + j1 + 2 and the odds cell as pair digits;
                        // SetDataSanhukuList replaces both texts.
                        td.InnerText = (col_cnt + 2 + j1).ToString();
                        if (col_cnt == 0)
                        {
                            td.SetAttribute("classname", "th2 b_left");
                        }
                        else
                        {
                            td.SetAttribute("classname", "th2");
                        }
                        hifun1.AppendChild(td);

                        td = m_Browser.webBrowser.Document.CreateElement("td");
                        td.Name = (col_cnt + 1).ToString("00") + (j1 + col_cnt + 2).ToString("00");
                        td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.odds) + (col_cnt + 1).ToString("00") + (j1 + col_cnt + 2).ToString("00");
                        td.InnerText = "@" + (col_cnt + 1).ToString("00") + (j1 + col_cnt + 2).ToString("00");
                        td.SetAttribute("classname", "txt-r");
                        td.SetAttribute("width", "48");

                        td.Click += new HtmlElementEventHandler(this.odds_Click);

                        hifun1.AppendChild(td);
                    }
                    else
                    {
                        hifun1 = m_Browser.webBrowser.Document.CreateElement("span");
                        if (col_cnt == 0)
                        {
                            hifun1.Id = OddConst.getOddTagID(OddConst.OddTagIDType.span) + j1.ToString("0000");
                            num_ctr = j1;
                        }
                        else
                        {
                            hifun1.Id = OddConst.getOddTagID(OddConst.OddTagIDType.span) + (num_ctr + loopCont3).ToString("0000");
                            num_ctr += loopCont3;
                        }

                        td = m_Browser.webBrowser.Document.CreateElement("td");
                        td.SetAttribute("width", "64");
                        td.SetAttribute("colspan", "2");

                        //Σ(シグマ)を表示するための虚数図形のブランク枠33?が埋まっていない場合
                        if ((col_cnt + j1) == syusso_tosu)
                        {
                            // Same border rules on the diagonal as the quinella table, with
                            // loopCont2 in place of mgn and starting at 10. The last column index
                            // is loopCont1 - 2, and 10 runners is the case where the heading cell
                            // stays blank.
                            if (loopCont2 < syusso_tosu)
                            {
                                if (col_cnt == loopCont1 - 2)
                                {
                                    td.SetAttribute("classname", "b_none_r");
                                }
                            }
                            else if (loopCont2 == syusso_tosu)
                            {
                                if (syusso_tosu == 10)
                                {
                                    td.SetAttribute("classname", "b_none_r b_none_b");
                                }
                                else
                                {
                                    td.SetAttribute("classname", "b_none_b");
                                }
                            }
                            else
                            {
                                td.SetAttribute("classname", "b_none_r b_none_b");
                            }
                            hifun1.AppendChild(td);
                        }

                        //虚数図形33?が埋まった時
                        else if ((col_cnt + j1 - 1) == syusso_tosu)
                        {
                            //マージンを持ってないとき
                            if (loopCont2 <= syusso_tosu)
                            {
                                if (syusso_tosu != 10)
                                {
                                    td.SetAttribute("classname", chose_wide(loopCont2) + " b_left");
                                    // isHeader marks this single cell as a heading;
                                    // SetDataSanhukuList rewrites the text of marked cells from
                                    // the runner count and the axis.
                                    td.SetAttribute("isHeader", "true");
                                    td.InnerText = "@" + loopCont2.ToString();
                                }
                                else
                                {
                                    td.SetAttribute("classname", "b_none_r b_none_b");
                                }
                            }
                            else
                            {
                                td.SetAttribute("classname", "b_none_r b_none_b");
                            }
                            hifun1.AppendChild(td);
                            loopCont2++;
                        }

                        //33?以降の　すなわち上記以外のセル
                        else if ((col_cnt + j1) > syusso_tosu)
                        {
                            //マージンを持ってないとき
                            if (loopCont2 > syusso_tosu + 1)
                            {
                                td.SetAttribute("classname", "b_none_r b_none_b");
                                hifun1.AppendChild(td);
                            }
                            //マージンを持ってる時??以降のセルの定義かな
                            else
                            {
                                // Only with 18 runners does the grid have a row 20, since
                                // loopCont3 is 20 then. In that row's first column, loopCont2 is
                                // raised one extra time before the label and name below use it.
                                if (syusso_tosu == 18 && j1 == 20 && col_cnt == 0)
                                {
                                    loopCont2++;
                                }

                                td = m_Browser.webBrowser.Document.CreateElement("td");
                                if (col_cnt == 0)
                                {
                                    td.SetAttribute("classname", "th2 b_left");
                                }
                                else
                                {
                                    td.SetAttribute("classname", "th2");
                                }
                                td.InnerText = (loopCont2 - 1).ToString();
                                td.SetAttribute("width", "16");
                                hifun1.AppendChild(td);

                                td = m_Browser.webBrowser.Document.CreateElement("td");
                                // The first horse is loopCont2 - loop_plus - 2 and the second is
                                // loopCont2 - 1. loop_plus counts the cells already placed this
                                // way in the row.
                                td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.odds) + (loopCont2 - loop_plus - 2).ToString("00") + (loopCont2 - 1).ToString("00");
                                td.Name = (loopCont2 - loop_plus - 2).ToString("00") + (loopCont2 - 1).ToString("00");
                                td.InnerText = "@" + (loopCont2 - loop_plus - 2).ToString("00") + (loopCont2 - 1).ToString("00");
                                td.SetAttribute("classname", "txt-r");
                                td.SetAttribute("width", "48");
                                td.Click += new HtmlElementEventHandler(this.odds_Click);

                                hifun1.AppendChild(td);


                                loop_plus++;
                            }
                        }
                        else
                        {
                            td.SetAttribute("classname", "b_none_r b_none_b");
                            hifun1.AppendChild(td);
                        }

                    }

                    // The span is appended whichever branch ran, so each grid position has exactly
                    // one span holding one or two cells.
                    tr.AppendChild(hifun1);
                    col_cnt++;
                }
                tbody.AppendChild(tr);
            }
        }

        //軸要素を表示する場合の処理
        public override void SetDataSanhukuList()
        {
            //軸番号を取得＋表示
            int axiNum = Int32.Parse(Cmb_NumberXY.Text.Substring(0, 2));
            // axiNum above comes from the first two characters of Cmb_NumberXY. Substring throws
            // if the text is shorter than two characters, and Int32.Parse throws if those
            // characters are not a number.
            int syusso_tosu = 0;
            int.TryParse(this.m_Odd.AllOddData.SyussoTosu, out syusso_tosu);

            //最終軸の値を取得して、表らしくする。
            HtmlElement hifun1 = m_Browser.webBrowser.Document.GetElementById("TD_axis");
            // The axis cell shows the axis number, coloured by chose_wide.
            hifun1.InnerText = axiNum.ToString();
            string waku = chose_wide(axiNum);
            hifun1.SetAttribute("classname", waku + " b_left");

            hifun1 = m_Browser.webBrowser.Document.GetElementById("TR_other");
            int kekkasuu = 0;
            int bannn_seq = 1;
            // Fills the TR_other heading cells with horse numbers in order, skipping the axis
            // once. With axis 3 they read 1, 2, 4, 5 and so on.
            while (kekkasuu < hifun1.Children.Count)
            {
                if (axiNum == bannn_seq)
                {
                    bannn_seq++;
                }
                hifun1.Children[kekkasuu].InnerText = bannn_seq.ToString();
                waku = chose_wide(bannn_seq);
                if (kekkasuu == 0)
                {
                    waku += " b_left";
                }
                hifun1.Children[kekkasuu].SetAttribute("classname", waku);
                kekkasuu++;
                bannn_seq++;
            }

            bool firstTxtEdited = false;
            bool headEdited = false;
            int kakusu = 0;

            HtmlElement lastspan = null;

            // hantei must equal the layout's loopCont3 (n+1, or 20 for 18 runners), because
            // num_ctr1 % hantei == 0 is how the start of a new column is detected.
            int hantei = (syusso_tosu == 18) ? syusso_tosu + 2 : syusso_tosu + 1;
            // sinedex starts one past the last entry. It reads the tail of m_DispContentsList for
            // the parts of columns below a heading, while hyou_ctr reads from the front.
            int sinedex = m_DispContentsList.Count;

            // Walks the spans in the order MakeLayoutSanhukuList numbered them. That order runs
            // down column 0 first and then down column 1, so (num_ctr1 + 1) visits each column top
            // to bottom before moving right. hyou_ctr advances through m_DispContentsList only when a
            // cell is filled from the front of the list.
            for (int hyou_ctr = 0, num_ctr1 = 0; hyou_ctr < m_DispContentsList.Count; hyou_ctr++)
            {
                // At the top of each column both flags reset, so entries are again read from the
                // front until a single-cell span is met.
                if (num_ctr1 % hantei == 0)
                {
                    firstTxtEdited = false;
                    headEdited = false;
                }
                hifun1 = m_Browser.webBrowser.Document.GetElementById(OddConst.getOddTagID(OddConst.OddTagIDType.span) + (num_ctr1 + 1).ToString("0000"));

                // Stops at the first span Id the layout did not create. This ends the walk even if
                // m_DispContentsList still has entries.
                if (hifun1 == null)
                {
                    break;
                }

                // A two-cell span is an odds position. Until a single-cell span appears in this
                // column, it takes the next entry from the front of the list.
                if (hifun1.Children.Count != 1)
                {
                    if (!firstTxtEdited)
                    {
                        // Umakumi holds three two-digit horse numbers. Substring and int.Parse
                        // throw if it is shorter than six characters or not numeric.
                        int num1 = int.Parse(m_DispContentsList[hyou_ctr].Umakumi.Substring(0, 2));
                        int num2 = int.Parse(m_DispContentsList[hyou_ctr].Umakumi.Substring(2, 2));
                        int num3 = int.Parse(m_DispContentsList[hyou_ctr].Umakumi.Substring(4, 2));
                        string text = null;
                        // The label shows the larger of the two non-axis horses: for Umakumi
                        // "030712" with axis 7, it is 12. If none of the three equals the axis,
                        // text stays null.
                        if (num1 == axiNum)
                        {
                            text = num2 > num3 ? num2.ToString() : num3.ToString();
                        }
                        else if (num2 == axiNum)
                        {
                            text = num1 > num3 ? num1.ToString() : num3.ToString();
                        }
                        else if (num3 == axiNum)
                        {
                            text = num1 > num2 ? num1.ToString() : num2.ToString();
                        }

                        hifun1.Children[0].InnerText = text;
                        hifun1.Children[1].InnerText = createodds(m_DispContentsList[hyou_ctr].Odd);
                        hifun1.Children[1].SetAttribute("Mycomb", m_DispContentsList[hyou_ctr].Umakumi);
                        string style = null;
                        // Combinations found in m_dispPages get a highlighted background; any
                        // other cell has its Style set to null.
                        if (m_dispPages.Contains(m_DispContentsList[hyou_ctr].Umakumi))
                        {
                            style += " background : #FFB299;";
                        }

                        hifun1.Children[1].Style = style;
                    }
                    else
                    {
                        // First odds position after a single-cell span in this column. lastspan is
                        // the span visited just before; it is never null here, because
                        // firstTxtEdited is only set after a span in this column has been seen.
                        // Its first child gets n - kakusu - 1, or one less when the axis is above
                        // 9 and not below that value.
                        if (!headEdited)
                        {
                            string toInsertText = (syusso_tosu - kakusu - 1).ToString();

                            if (axiNum > 9 && (syusso_tosu - kakusu - 1 <= axiNum))
                            {
                                toInsertText = (syusso_tosu - kakusu - 2).ToString();
                            }

                            lastspan.Children[0].InnerText = toInsertText;
                            // sinedex steps back so that each column filled from the tail reads a
                            // block one entry longer than the last, placed just before it. With C
                            // entries, the first block is C-1, the next C-3 and C-2, then C-6 to
                            // C-4, provided each earlier block filled all its cells.
                            sinedex -= kakusu;
                            kakusu++;
                            sinedex -= kakusu;
                            headEdited = true;
                        }
                        int num1 = int.Parse(m_DispContentsList[sinedex].Umakumi.Substring(0, 2));
                        int num2 = int.Parse(m_DispContentsList[sinedex].Umakumi.Substring(2, 2));
                        int num3 = int.Parse(m_DispContentsList[sinedex].Umakumi.Substring(4, 2));
                        string text = null;
                        if (num1 == axiNum)
                        {
                            text = num2 > num3 ? num2.ToString() : num3.ToString();
                        }
                        else if (num2 == axiNum)
                        {
                            text = num1 > num3 ? num1.ToString() : num3.ToString();
                        }
                        else if (num3 == axiNum)
                        {
                            text = num1 > num2 ? num1.ToString() : num2.ToString();
                        }

                        hifun1.Children[0].InnerText = text;
                        hifun1.Children[1].InnerText = createodds(m_DispContentsList[sinedex].Odd);
                        hifun1.Children[1].SetAttribute("Mycomb", m_DispContentsList[sinedex].Umakumi);

                        string style = null;
                        if (m_dispPages.Contains(m_DispContentsList[sinedex].Umakumi))
                        {
                            style += " background : #FFB299;";
                        }

                        hifun1.Children[1].Style = style;
                        sinedex++;
                        // hyou_ctr is stepped back because this entry came from the tail, so the
                        // front index does not advance.
                        hyou_ctr--;
                    }
                }
                else
                {
                    // A single-cell span uses no entry. It marks the rest of the column as filled
                    // from the tail.
                    hyou_ctr--;
                    if (!firstTxtEdited)
                    {
                        firstTxtEdited = true;
                    }

                    // Marked headings have their "@" placeholder replaced by the runner count, or
                    // by n-1 when the axis is horse n.
                    if (hifun1.Children[0].GetAttribute("isHeader").Equals("true"))
                    {
                        string toInsertText = syusso_tosu.ToString();
                        if (axiNum == syusso_tosu)
                        {
                            toInsertText = (syusso_tosu - 1).ToString();
                        }

                        hifun1.Children[0].InnerText = toInsertText;
                    }
                }

                // lastspan and num_ctr1 advance for every span visited, whether or not an entry
                // was used.
                lastspan = hifun1;
                num_ctr1 = num_ctr1 + 1;
            }
        }

        //２：３連単欄の作成

        public override void MakeLayoutSantanList()
        {
            // Builds the trifecta grid for one fixed horse at one finishing position as up to
            // three tables, RenTanOdds00, 01 and 02, appended one after another. Each table has a
            // rank-axis row, a row of column horses and n-1 rows of odds. The odds columns add up
            // to n-1: 7 + 7 + 3 for 18 runners, 7 + 4 for 12, and n-1 in a single table for up to
            // 8.
            int loopCnt1, temp1, loopCnt2, loopCnt3;

            //出走頭数取得
            int syusso_tosu = 0;
            int.TryParse(this.m_Odd.AllOddData.SyussoTosu, out syusso_tosu);

            //テーブル要素生成
            HtmlElement table = m_Browser.webBrowser.Document.CreateElement("table");
            table.Id = "RenTanOdds00";
            table.SetAttribute("border", "0");
            table.SetAttribute("cellpadding", "0");
            table.SetAttribute("cellspacing", "0");


            //繰り返しで使う変数を初期化
            loopCnt3 = 0;
            loopCnt2 = 0;
            // Block one shows 7 odds columns when more than 8 run; temp1 = 8 header cells includes
            // the narrow left cell. Block two has loopCnt2 columns, 7 when more than 15 run and
            // n-8 otherwise, plus loopCnt3 = loopCnt2 + 1 header cells.
            if (syusso_tosu > 8)//（ループ1回目の表）
            {
                temp1 = 8;
                loopCnt1 = 7;

                if (syusso_tosu - temp1 > 7)
                {
                    loopCnt3 = 8;
                    loopCnt2 = 7;
                }
                else
                {
                    loopCnt3 = syusso_tosu - temp1 + 1;
                    loopCnt2 = syusso_tosu - temp1;
                }

            }
            else
            {
                temp1 = syusso_tosu;
                loopCnt1 = syusso_tosu - 1;
            }

            // Two columns per odds column plus the narrow left column, so 15 when more than 8 run.
            int horysyu = loopCnt1 * 2 + 1;


            //<tbody>要素生成
            HtmlElement tbody = m_Browser.webBrowser.Document.CreateElement("tbody");

            //<tr>要素生成…　［行の指定］
            HtmlElement tr = m_Browser.webBrowser.Document.CreateElement("tr");

            // <th>要素生成 
            HtmlElement tblhead = m_Browser.webBrowser.Document.CreateElement("th");
            tblhead.InnerText = "３連単";
            tblhead.SetAttribute("classname", "txt-l b_left");
            tblhead.SetAttribute("colspan", horysyu.ToString());

            //親子孫要素にあたる部分をappend
            tr.AppendChild(tblhead);
            tbody.AppendChild(tr);
            table.AppendChild(tbody);
            //文章に追加
            m_Browser.webBrowser.Document.Body.AppendChild(table);


            //一行目の作成。自動ではできないので手動。
            tr = m_Browser.webBrowser.Document.CreateElement("tr");
            // SetDataSantanList finds TR_rank_axis00 and TR_other00 by Id and writes a position
            // caption into the first cell and horse numbers into the rest.
            tr.Id = "TR_rank_axis00";

            for (int i = 0; i < temp1; i++)
            {
                HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");

                // The first cell of each header row is the narrow 25-wide left column; each later
                // cell spans one label and one odds column.
                if (i == 0)
                {
                    td.SetAttribute("width", "25");
                    td.SetAttribute("classname", "b_left");
                }
                else
                {
                    td.SetAttribute("width", "71");
                    td.SetAttribute("colspan", "2");

                }

                tr.AppendChild(td);
            }
            tbody.AppendChild(tr);

            //２行目目以降の作成。これも自動出来ないので手動。
            tr = m_Browser.webBrowser.Document.CreateElement("tr");
            tr.Id = "TR_other00";
            for (int i = 0; i < temp1; i++)
            {
                HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                td.SetAttribute("width", "71");
                if (i == 0)
                {
                    td.SetAttribute("width", "25");
                    td.SetAttribute("classname", "b_left");
                }
                else
                {
                    td.SetAttribute("width", "71");
                    td.SetAttribute("colspan", "2");
                }

                tr.AppendChild(td);
            }
            tbody.AppendChild(tr);

            for (int i = 1; i <= syusso_tosu - 1; i++)
            {
                tr = m_Browser.webBrowser.Document.CreateElement("tr");
                // Row Ids are "TR_odds" + block + row, so block 0 row 3 is TR_odds0003.
                // SetDataSantanList reads rows by this Id.
                tr.Id = "TR_odds00" + i.ToString("00");

                // Only row 1 gets the left cell, spanning all n-1 rows, so row 1 has one more
                // child than the others. SetDataSantanList allows for this by reading labels at
                // odd child indexes in row 1 and at even ones elsewhere.
                if (i == 1)
                {
                    HtmlElement td1 = m_Browser.webBrowser.Document.CreateElement("td");
                    td1.SetAttribute("width", "25");
                    td1.SetAttribute("rowspan", (syusso_tosu - 1).ToString());
                    td1.SetAttribute("classname", "b_left");
                    tr.AppendChild(td1);
                }

                for (int k = 0; k < (temp1 - 1) * 2; k++)
                {
                    HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");

                    if (k % 2 == 0)
                    {
                        td.SetAttribute("width", "19");
                        td.SetAttribute("classname", "b_left");
                    }
                    else
                    {
                        td.SetAttribute("classname", "txt-r");
                        td.SetAttribute("width", "52");
                        // Odds cells get Id "odds00" + row + column and Name "00" + row + column,
                        // so row 3 column 2 is "odds000302" and "000302".
                        td.Id = "odds00" + i.ToString("00") + (k / 2).ToString("00");
                        td.InnerText = "od00" + (k / 2).ToString("00") + i.ToString("00");
                        td.Name = "00" + i.ToString("00") + (k / 2).ToString("00");
                        td.Click += new HtmlElementEventHandler(this.odds_Click);
                    }
                    tr.AppendChild(td);

                }
                tbody.AppendChild(tr);
            }
            // With 8 or fewer runners, block one holds every column.
            if (syusso_tosu < 9)
            {
                return;
            }

            //ループ２回目
            HtmlElement br = m_Browser.webBrowser.Document.CreateElement("br");
            // A line break separates block one from block two.
            m_Browser.webBrowser.Document.Body.AppendChild(br);
            //テーブル作成
            table = m_Browser.webBrowser.Document.CreateElement("table");
            table.Id = "RenTanOdds01";
            table.SetAttribute("border", "0");
            table.SetAttribute("cellpadding", "0");
            table.SetAttribute("cellspacing", "0");

            tbody = m_Browser.webBrowser.Document.CreateElement("tbody");

            table.AppendChild(tbody);
            //文章に追加
            m_Browser.webBrowser.Document.Body.AppendChild(table);

            //1行目の生成
            tr = m_Browser.webBrowser.Document.CreateElement("tr");
            tr.Id = "TR_rank_axis01";
            for (int i = 0; i < loopCnt3; i++)
            {
                HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                if (i == 0)
                {
                    td.SetAttribute("width", "25");
                    td.SetAttribute("classname", "b_left");
                }
                else
                {
                    td.SetAttribute("width", "71");
                    td.SetAttribute("colspan", "2");
                }

                tr.AppendChild(td);
            }
            tbody.AppendChild(tr);

            //２行目目以降の処理
            tr = m_Browser.webBrowser.Document.CreateElement("tr");
            tr.Id = "TR_other01";

            for (int i = 0; i < loopCnt3; i++)
            {
                HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                td.SetAttribute("width", "71");
                if (i == 0)
                {
                    td.SetAttribute("width", "25");
                    td.SetAttribute("classname", "b_left");
                }
                else
                {
                    td.SetAttribute("width", "71");
                    td.SetAttribute("colspan", "2");
                }

                tr.AppendChild(td);

            }
            tbody.AppendChild(tr);

            //2行目以降の生成
            for (int i = 1; i <= syusso_tosu - 1; i++)
            {
                tr = m_Browser.webBrowser.Document.CreateElement("tr");
                tr.Id = "TR_odds01" + i.ToString("00");

                if (i == 1)
                {
                    HtmlElement td1 = m_Browser.webBrowser.Document.CreateElement("td");
                    td1.SetAttribute("width", "25");
                    td1.SetAttribute("rowspan", (syusso_tosu - 1).ToString());
                    td1.SetAttribute("classname", "b_left");
                    tr.AppendChild(td1);
                }

                // Block two rows have loopCnt2 label/odds pairs, with Ids "odds01" + row + column.
                for (int k = 0; k < loopCnt2 * 2; k++)
                {
                    HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");

                    if (k % 2 == 0)
                    {
                        td.SetAttribute("width", "19");
                        td.SetAttribute("classname", "b_left");
                    }
                    else
                    {
                        td.SetAttribute("classname", "txt-r");
                        td.SetAttribute("width", "52");
                        td.Id = "odds01" + i.ToString("00") + (k / 2).ToString("00");
                        td.InnerText = "od01" + (k / 2).ToString("00") + i.ToString("00");
                        td.Name = "01" + i.ToString("00") + (k / 2).ToString("00");
                        td.Click += new HtmlElementEventHandler(this.odds_Click);
                    }
                    tr.AppendChild(td);

                }
                tbody.AppendChild(tr);
            }
            // Block three exists only from 16 runners.
            if (syusso_tosu < 16)
            {
                return;
            }

            table = m_Browser.webBrowser.Document.CreateElement("table");
            table.Id = "RenTanOdds02";
            table.SetAttribute("border", "0");
            table.SetAttribute("cellpadding", "0");
            table.SetAttribute("cellspacing", "0");
            // At this point tbody still refers to block two's body, so this spacer row is appended
            // there. Block three's tbody is created just after.
            tr = m_Browser.webBrowser.Document.CreateElement("tr");
            HtmlElement tdele = m_Browser.webBrowser.Document.CreateElement("td");
            tdele.InnerText = " ";
            tdele.SetAttribute("colspan", "0");
            tdele.SetAttribute("classname", "b_none_r b_none_b");
            tr.AppendChild(tdele);
            tbody.AppendChild(tr);

            tbody = m_Browser.webBrowser.Document.CreateElement("tbody");
            table.AppendChild(tbody);
            //文章に追加
            m_Browser.webBrowser.Document.Body.AppendChild(table);

            //1行目の生成
            tr = m_Browser.webBrowser.Document.CreateElement("tr");
            tr.Id = "TR_rank_axis02";
            // n - (temp1 + loopCnt3) + 2 header cells, which is 4 for 18 runners: 3 odds columns
            // plus the left cell.
            for (int i = 0; i < syusso_tosu - (temp1 + loopCnt3) + 2; i++)
            {
                HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");

                if (i == 0)
                {
                    td.SetAttribute("width", "25");
                    td.SetAttribute("classname", "b_left");
                }
                else
                {
                    td.SetAttribute("width", "71");
                    td.SetAttribute("colspan", "2");
                }

                tr.AppendChild(td);
            }
            tbody.AppendChild(tr);

            //２行目目以降の処理
            tr = m_Browser.webBrowser.Document.CreateElement("tr");
            tr.Id = "TR_other02";

            for (int i = 0; i < syusso_tosu - (temp1 + loopCnt3) + 2; i++)
            {
                HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                td.SetAttribute("width", "71");
                if (i == 0)
                {
                    td.SetAttribute("width", "25");
                    td.SetAttribute("classname", "b_left");
                }
                else
                {
                    td.SetAttribute("width", "71");
                    td.SetAttribute("colspan", "2");
                }
                tr.AppendChild(td);

            }
            tbody.AppendChild(tr);

            for (int i = 1; i <= syusso_tosu - 1; i++)
            {
                tr = m_Browser.webBrowser.Document.CreateElement("tr");
                tr.Id = "TR_odds02" + i.ToString("00");

                if (i == 1)
                {
                    HtmlElement td1 = m_Browser.webBrowser.Document.CreateElement("td");
                    td1.SetAttribute("width", "25");
                    td1.SetAttribute("rowspan", (syusso_tosu - 1).ToString());
                    td1.SetAttribute("classname", "b_left");
                    tr.AppendChild(td1);
                }

                // 2(n - 16 + 1) cells per row, since temp1 + loopCnt3 is 16 here: 3 label/odds
                // pairs for 18 runners and 1 for 16.
                for (int k = 0; k < (syusso_tosu - (temp1 + loopCnt3) + 1) * 2; k++)
                {
                    HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");

                    if (k % 2 == 0)
                    {
                        td.SetAttribute("width", "19");
                        td.SetAttribute("classname", "b_left");
                    }
                    else
                    {
                        td.SetAttribute("classname", "txt-r");
                        td.SetAttribute("width", "52");
                        td.Id = "odds02" + i.ToString("00") + (k / 2).ToString("00");
                        td.InnerText = "od02" + (k / 2).ToString("00") + i.ToString("00");
                        td.Name = "02" + i.ToString("00") + (k / 2).ToString("00");
                        td.Click += new HtmlElementEventHandler(this.odds_Click);
                    }
                    tr.AppendChild(td);
                }

                tbody.AppendChild(tr);
            }
        }

        //軸要素を表示する場合の処理
        public override void SetDataSantanList()
        {
            // axiNum is the finishing position chosen in Cmb_NumberX, taken from its first
            // character converted by CMN.vrWtoS. Int32.Parse throws if the result is not a number.
            int axiNum = Int32.Parse(Com.Solvaza.Common.CMN.vrWtoS(Cmb_NumberX.Text.Substring(0, 1)));

            // banum, from the first two characters of Cmb_NumberXY, is the fixed horse. It is
            // shown in every rank-axis cell and left out of both the column and the row horse
            // lists.
            int banum = Int32.Parse(Cmb_NumberXY.Text.Substring(0, 2));
            int syusso_tosu = 0;
            int.TryParse(this.m_Odd.AllOddData.SyussoTosu, out syusso_tosu);
            //画面のイメージ的にはあまり分割しないほうがよい
            int loopCnt1 = syusso_tosu == 8 ? 7 : syusso_tosu;
            int firstBanum = 0;
            int secondSinex = 0;
            for (int k = 0; k < loopCnt1 / 8 + 1; k++)
            {
                //１行目作成
                HtmlElement hifun1 = m_Browser.webBrowser.Document.GetElementById("TR_rank_axis" + k.ToString("00"));

                // Child 0 of the rank-axis row shows the fixed position as axiNum followed by 着;
                // every other cell shows banum.
                for (int j = 0; j < hifun1.Children.Count; j++)
                {
                    if (j == 0)
                    {
                        hifun1.Children[0].InnerText = axiNum.ToString() + "着";
                    }
                    else
                    {
                        hifun1.Children[j].InnerText = banum.ToString();
                        string waku = chose_wide(banum);
                        hifun1.Children[j].SetAttribute("classname", waku);
                    }
                }

                // ren1 is block k's first column horse. Block one shows 7 horses. If banum is 8 or
                // below it was skipped there, so block one reached 8 and block two starts at 9;
                // otherwise block one ended at 7 and block two starts at 8. Block three starts at
                // 16 or 15 by the same reasoning.
                int ren1 = 1;
                if (k == 1 && banum < 9)
                {
                    ren1 = 9;
                }
                else if (k == 1 && banum >= 9)
                {
                    ren1 = 8;
                }
                else if (k == 2 && banum < 16)
                {
                    ren1 = 16;
                }
                else if (k == 2 && banum >= 16)
                {
                    ren1 = 15;
                }

                hifun1 = m_Browser.webBrowser.Document.GetElementById("TR_other" + k.ToString("00"));
                //２行目作成
                int l = 0;

                while (l < hifun1.Children.Count)
                {
                    //最終書く場所を確認、最終の場合は出走数から値を取る。
                    if (l == 0)
                    {
                        // Child 0 shows which position the column horses stand for: 2着 when the
                        // fixed position is 1, otherwise 1着. ren1 is lowered here only to cancel
                        // the increment at the end of the loop.
                        if (axiNum == 1)
                        {
                            hifun1.Children[0].InnerText = "2着";
                        }
                        else
                        {
                            hifun1.Children[0].InnerText = "1着";
                        }
                        ren1--;//１進んでいるため１つ減らす
                    }
                    else
                    {
                        // banum is skipped once when reached: with banum 3, block one reads 1, 2,
                        // 4, 5, 6, 7, 8.
                        if (ren1 == banum)
                        {
                            ren1 += 1;
                        }
                        hifun1.Children[l].InnerText = ren1.ToString();
                        string waku = chose_wide(ren1);
                        hifun1.Children[l].SetAttribute("classname", waku);
                    }

                    l = l + 1;
                    ren1 = ren1 + 1;
                }

                //３行目以降作成
                int lop2 = 1;
                int loop_plus1 = 1;

                while (lop2 <= syusso_tosu - 1)
                {
                    hifun1 = m_Browser.webBrowser.Document.GetElementById("TR_odds" + k.ToString("00") + lop2.ToString("00"));
                    if (lop2 == 1)
                    {
                        // Row 1's extra left cell names the position of the row horses: 2着 when
                        // the fixed position is 3, otherwise 3着.
                        if (axiNum == 3)
                        {
                            hifun1.Children[0].InnerText = "2着";
                        }
                        else
                        {
                            hifun1.Children[0].InnerText = "3着";
                        }
                    }

                    // Row labels skip banum the same way. loop_plus1 equals lop2 until lop2
                    // reaches banum and then runs one ahead, so with banum 3 the rows read 1, 2,
                    // 4, 5 and so on.
                    if (lop2 == banum)
                    {
                        loop_plus1++;
                    }

                    // firstBanum is the m_DispContentsList index of the row's first odds cell. Each
                    // column consumes n-2 entries, so block 1 starts (n-2)*7 in and block 2 starts
                    // (n-2)*14 in. With 12 runners these are 70 and 140.
                    if (lop2 != 1 && k == 0)
                    {
                        //２行目の場合は第一軸の最小軸番、３番以降
                        firstBanum = lop2 - 2;
                    }
                    else if (lop2 == 1 && k == 1)
                    {
                        //第二軸の場合は第一軸の最大軸番
                        firstBanum = (syusso_tosu - 2) * 7;
                    }
                    else if (lop2 <= 7 && k == 1)
                    {
                        //第二軸の場合は第一軸の最大軸番
                        firstBanum = (syusso_tosu - 2) * 7 + (lop2 - 1);
                    }
                    else if (lop2 > 7 && k == 1)
                    {
                        //第二軸の場合は第一軸の最大軸番
                        firstBanum = (syusso_tosu - 2) * 7 + (lop2 - 2);
                    }
                    else if (lop2 == 1 && k == 2)
                    {
                        //第二軸の場合は第一軸の最大軸番
                        firstBanum = (syusso_tosu - 2) * 14;
                    }
                    else if (lop2 <= 14 && k == 2)
                    {
                        //第二軸の場合は第一軸の最大軸番
                        firstBanum = (syusso_tosu - 2) * 14 + (lop2 - 1);

                    }
                    else if (lop2 > 14 && k == 2)
                    {
                        //第二軸の場合は第一軸の最大軸番
                        firstBanum = (syusso_tosu - 2) * 14 + (lop2 - 2);
                    }


                    // The index arithmetic assumes m_DispContentsList runs column by column with
                    // n-2 entries per column. A row sits at index lop2-2 in columns before its
                    // diagonal and lop2-1 in columns after it. So firstBanum rises by n-2 per
                    // column and by n-1 when the diagonal is crossed. With 12 runners, block 1 row
                    // 10 starts at 70 + 8 = 78.
                    for (int j = 0; j < hifun1.Children.Count; j++)
                    {
                        //１列目　
                        if (lop2 == 1)
                        {
                            // Row 1 has the extra left cell at child 0, so its labels are at odd
                            // indexes and its odds at even indexes from 2. Every other row has
                            // labels at even indexes and odds at odd ones.
                            if (j % 2 == 1)
                            {
                                hifun1.Children[j].InnerText = loop_plus1.ToString();
                                hifun1.Children[j].SetAttribute("classname", "th2");
                            }
                            else if (j != 0)
                            {
                                // secondSinex counts odds cells over the whole call and is never
                                // reset. So only the very first odds cell, where the first column
                                // horse meets the first row horse, is left blank as the diagonal.
                                if (secondSinex == 0 && k == 0)
                                {
                                    hifun1.Children[j].InnerText = "";
                                }
                                else
                                {
                                    // Mycomb stores the combination on the cell, and the cell text
                                    // is the odds as formatted by createodds.
                                    hifun1.Children[j].SetAttribute("Mycomb", m_DispContentsList[firstBanum].Umakumi);
                                    hifun1.Children[j].InnerText = createodds(m_DispContentsList[firstBanum].Odd);

                                    string style = null;
                                    if (m_dispPages.Contains(m_DispContentsList[firstBanum].Umakumi))
                                    {
                                        style += " background : #FFB299;";
                                    }

                                    float dummy = 0f;
                                    // Odds below 50 get red text in addition to any highlight.
                                    // Text that does not parse as a number gets no colour.
                                    if (float.TryParse(hifun1.Children[j].InnerText, out dummy))
                                    {
                                        if (dummy < 50.0d)
                                        {
                                            style += " color : #FF3333;";
                                        }
                                    }

                                    hifun1.Children[j].Style = style;
                                }
                                // Moving one column to the right adds n-2 entries.
                                firstBanum += (syusso_tosu - 2);
                                secondSinex++;
                            }
                        }
                        else
                        {
                            if (j % 2 == 0)
                            {
                                hifun1.Children[j].InnerText = loop_plus1.ToString();
                                hifun1.Children[j].SetAttribute("classname", "th2");
                            }
                            else
                            {

                                // The diagonal, where the column horse equals the row horse, is at
                                // child index 2*lop2 - 1 in block 0, 2*lop2 - 15 in block 1 and
                                // 2*lop2 - 29 in block 2: the same position shifted by the 7
                                // columns of each earlier block. It stays blank, and firstBanum
                                // jumps by n-1 because in every later column this row lies above
                                // the diagonal and sits one index further in.
                                if ((lop2 * 2 - j == 1 && k == 0) ||
                                    (lop2 * 2 - j == 15 && k == 1) || (lop2 * 2 - j == 29 && k == 2))
                                {
                                    hifun1.Children[j].InnerText = "";
                                    firstBanum += syusso_tosu - 1;
                                }
                                else
                                {
                                    hifun1.Children[j].InnerText = createodds(m_DispContentsList[firstBanum].Odd);
                                    hifun1.Children[j].SetAttribute("Mycomb", m_DispContentsList[firstBanum].Umakumi);

                                    string style = null;
                                    if (m_dispPages.Contains(m_DispContentsList[firstBanum].Umakumi))
                                    {
                                        style += " background : #FFB299;";
                                    }

                                    float dummy = 0f;
                                    if (float.TryParse(hifun1.Children[j].InnerText, out dummy))
                                    {
                                        if (dummy < 50.0d)
                                        {
                                            style += " color : #FF3333;";
                                        }
                                    }

                                    hifun1.Children[j].Style = style;
                                    // Each filled cell moves one column along, n-2 entries.
                                    firstBanum += syusso_tosu - 2;
                                }
                                // Counted for blank and filled cells alike. It is only read by the
                                // first-cell test in row 1.
                                secondSinex++;
                            }
                        }
                    }
                    // Next row; the row-label counter moves in step.
                    lop2++;
                    loop_plus1++;
                }
            }
        }
        #endregion
        #endregion

    }
}
