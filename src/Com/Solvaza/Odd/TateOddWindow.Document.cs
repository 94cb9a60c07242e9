/*
 * Fills the HTML odds table in an embedded web browser for the vertical odds window, and keeps the
 * range and axis combo boxes and the page visibility in step with it. When the document finishes
 * loading, m_Browser_DocumentCompleted sets m_isTimerStop and picks a layout builder from the bet
 * type (m_dispShikibetu) and display mode (m_dispType). It then writes data through ChangeDocument
 * or SetDataSanrenHousiki, and SetPageLayout hides whatever lies beyond the entry count.
 * ChangeDocument does nothing until that load has happened. Trio and trifecta split their
 * combinations into pages of 120, taken from the "from ～ to" text selected in Cmb_NumberXY. The
 * SetData writers mark combinations found in m_dispPages (and, for win, m_dispTimes) with a
 * highlight background.
 */
#region " Imports "
using System;
using Com.Solvaza.Common;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.DataClass;
using Com.Solvaza.CreateWindow;
using Com.Solvaza.SearchCondition;
using System.Windows.Forms;
using System.Security.Permissions;
using Com.Solvaza.DAO;
using System.Linq;
#endregion

namespace Com.Solvaza.Odd
{
    /// <summary>
    /// オッズウィンドウ（縦型）
    /// </summary>
    public partial class TateOddWindow : UserControl, BaseInterface
    {
        #region 軸、数字の表示設定
        /// <summary>
        /// Shows or hides the axis combo and the rank combo with their labels. isAxis controls
        /// Cmb_NumberXY and also lbl_XY, except in trio and trifecta popularity mode. isRank
        /// controls lbl_X and Cmb_NumberX. The combo's bounds are also moved to the area that the
        /// branch below picks.
        /// </summary>
        public virtual void AxisRankSetVisible(bool isAxis, bool isRank)
        {
            // All four controls start hidden, so a call with both flags false leaves nothing from
            // an earlier call on screen.
            this.lbl_XY.Visible = false;
            this.Cmb_NumberXY.Visible = false;
            this.lbl_X.Visible = false;
            this.Cmb_NumberX.Visible = false;

            // For Sanhuku and Santan in popularity mode, the combo uses the second area and lbl_XY
            // stays hidden. Every other case uses the first area and shows both lbl_XY and Cmb_NumberXY.
            if ((this.m_dispShikibetu == ClassConst.SikibetuType.trifecta && this.m_dispType == OddConst.OddHousikiType.popularity) ||
                (this.m_dispShikibetu == ClassConst.SikibetuType.trio && this.m_dispType == OddConst.OddHousikiType.popularity))
            {
                Cmb_NumberXY.SetBounds(OddConst.TateAxisHorseComboArea2.X, OddConst.TateAxisHorseComboArea2.Y,
                             OddConst.TateAxisHorseComboArea2.Width, OddConst.TateAxisHorseComboArea2.Height);
                this.Cmb_NumberXY.Visible = isAxis;
            }
            else
            {
                Cmb_NumberXY.SetBounds(OddConst.TateAxisHorseComboArea1.X, OddConst.TateAxisHorseComboArea1.Y,
                             OddConst.TateAxisHorseComboArea1.Width, OddConst.TateAxisHorseComboArea1.Height);
                this.lbl_XY.Visible = isAxis;
                this.Cmb_NumberXY.Visible = isAxis;
            }
            // lbl_X and Cmb_NumberX follow isRank no matter which branch set the combo.
            this.lbl_X.Visible = isRank;
            this.Cmb_NumberX.Visible = isRank;
        }
        #endregion
        /// <summary>
        /// Rebuilds the items of Cmb_NumberXY from the entry count in m_Odd.AllOddData.SyussoTosu.
        /// List mode gives one item per horse. Popularity mode gives one item per page of 120
        /// combinations. Other modes leave the list empty, and SetAxisHorseComboBox fills it
        /// instead.
        /// </summary>
        protected void SetAxisNumberComboBox()
        {
            int syussoTosu = 0;
            // If SyussoTosu does not parse, syussoTosu stays 0. That gives no items in list mode
            // and a total of 0 in popularity mode.
            int.TryParse(this.m_Odd.AllOddData.SyussoTosu, out syussoTosu);

            //軸馬コンボボックスに格納
            var vItems = this.Cmb_NumberXY.Items;
            vItems.Clear();

            if (this.m_dispType == OddConst.OddHousikiType.list)
            {
                for (int i = 0; i < syussoTosu; i++)
                {
                    // Each item is the two-digit horse number, a space and the name, so index 0
                    // becomes "01 " plus HorseName[0]. HorseName needs at least syussoTosu
                    // entries.
                    vItems.Insert(i, ((i + 1).ToString("00") + " " + m_Odd.HorseName[i]));
                }
            }
            else if (this.m_dispType == OddConst.OddHousikiType.popularity)
            {
                int maxComb = 0;
                if (this.m_dispShikibetu == ClassConst.SikibetuType.trio)
                {
                    // Trio combinations are unordered, so this is n choose 3. With 18 horses:
                    // 18*17*16/6 = 816.
                    maxComb = syussoTosu * (syussoTosu - 1) * (syussoTosu - 2) / 6;
                }
                else
                {
                    // Every other type in popularity mode (trifecta here) counts ordered triples.
                    // With 18 horses: 18*17*16 = 4896.
                    maxComb = syussoTosu * (syussoTosu - 1) * (syussoTosu - 2);
                }
                int j = 0;
                int k = 0;

                // Writes one item per block of 120, with k as the offset of the block. For 816,
                // 816/120 = 6. Items j = 0..5 are "1 ～ 120" through "601 ～ 720", and j = 6 is the
                // partial "721 ～ 816". When the total is an exact multiple, such as 240, the final
                // pass finds 241 > 240 and adds nothing.
                for (; j <= maxComb / 120; j++)
                {
                    if (j != maxComb / 120)
                    {
                        vItems.Insert(j, ((k + 1).ToString() + " ～ " + (k + 120).ToString()));
                    }
                    else if (k + 1 <= maxComb)
                    {
                        vItems.Insert(j, ((k + 1).ToString() + " ～ " + maxComb));
                    }
                    k += 120;
                }
                // A total of 120 or less fits on one page, so there is nothing to choose and the
                // combo is hidden. A total of 0 also leaves the list empty.
                if (maxComb <= 120)
                {
                    this.Cmb_NumberXY.Visible = false;
                }
            }
            // The first entry, if any, is selected as the default.
            if (vItems.Count > 0)
            {
                this.Cmb_NumberXY.Text = vItems[0].ToString();
            }
            // Cmb_NumberX must already hold at least one item; its first item becomes the shown
            // text.
            this.Cmb_NumberX.Text = this.Cmb_NumberX.Items[0].ToString();
        }

        /// <summary>
        /// Used for modes other than list and popularity, where combNum is the number of
        /// combinations the user picked. It moves Cmb_NumberXY to the third area, shows it, and
        /// fills it with ranges of 120 in the same way as SetAxisNumberComboBox.
        /// </summary>
        public virtual void SetAxisHorseComboBox(int combNum)
        {
            // List and popularity modes fill Cmb_NumberXY in SetAxisNumberComboBox, so this method only handles the modes based
            // on a combination count.
            if (this.m_dispType == OddConst.OddHousikiType.list || this.m_dispType == OddConst.OddHousikiType.popularity)
            {
                return;
            }

            Cmb_NumberXY.SetBounds(OddConst.TateAxisHorseComboArea3.X, OddConst.TateAxisHorseComboArea3.Y,
                            OddConst.TateAxisHorseComboArea3.Width, OddConst.TateAxisHorseComboArea3.Height);
            this.Cmb_NumberXY.Visible = true;

            //軸馬コンボボックスに格納
            var vItems = Cmb_NumberXY.Items;
            vItems.Clear();

            int j = 0;
            int k = 0;

            // With combNum 130, this gives "1 ～ 120" and "121 ～ 130". With exactly 120, it gives
            // only "1 ～ 120", because the second pass fails 121 <= 120.
            for (; j <= combNum / 120; j++)
            {
                if (j != combNum / 120)
                {
                    vItems.Insert(j, ((k + 1).ToString() + " ～ " + (k + 120).ToString()));
                }
                else if (k + 1 <= combNum)
                {
                    vItems.Insert(j, ((k + 1).ToString() + " ～ " + combNum));
                }
                k += 120;
            }
            // Any positive combNum yields at least one item, because the first pass either adds a
            // full block or passes 1 <= combNum. The only caller passes a positive count.
            Cmb_NumberXY.Text = vItems[0].ToString();
        }

        #region 組合せ数が変更されたときの表示更新
        /// <summary>
        /// Reacts to a new combination count from nmb_NumberXY and echoes it in selectNumberBox. A
        /// positive count rebuilds m_CombinationWide and the table. Trio and trifecta then
        /// repaginate the range combo, hiding it when one page is enough. Every other type rewrites
        /// the document through ChangeDocument. A count of 0 only hides the combo.
        /// </summary>
        private void nmb_NumberXY_ShowMessage(int combCount)
        {
            this.selectNumberBox.Text = combCount.ToString();
            if (combCount > 0)
            {
                // m_CombinationWide is rebuilt from the current selection before SetTable runs.
                this.m_CombinationWide.Clear();
                this.m_CombinationWide = this.nmb_NumberXY.GetCombNumber();
                this.SetTable();
                if (this.m_dispShikibetu == ClassConst.SikibetuType.trio || this.m_dispShikibetu == ClassConst.SikibetuType.trifecta)
                {
                    // The trio and trifecta branch does not call ChangeDocument here. It only
                    // rebuilds the page ranges for the new count.
                    this.SetAxisHorseComboBox(combCount);
                    if (combCount <= 120)
                    {
                        this.Cmb_NumberXY.Visible = false;
                    }
                }
                else
                {
                    this.ChangeDocument();
                }
            }
            else
            {
                this.Cmb_NumberXY.Visible = false;
            }
            // Runs for every count, including 0. At 0, SetPageLayout hides every table, row and
            // entry cell.
            this.SetPageLayout(combCount);
        }
        #endregion

        /// <summary>
        /// Passes the checked state of chk_ChoiceHolder, rather than the sender, to
        /// nmb_NumberXY.SetMulti.
        /// </summary>
        private void trioCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.nmb_NumberXY.SetMulti(this.chk_ChoiceHolder.Checked);
        }

        #region ページをめくるとき以下のスクリプトを呼び出し
        /// <summary>
        /// Shows the first count entries of the loaded odds layout and hides the rest. It works at
        /// four levels: whole tables, header cells, rows with an id containing "TR", and the entry
        /// cells identified by four-digit ids. It also sets the class of each entry cell and colors
        /// odds values.
        /// </summary>
        private void SetPageLayout(int count)
        {
            int raceonecomb = (int)m_Browser.webBrowser.Document.InvokeScript("GetKumiNum");

            // Wide tables always have 3 rows. The other types use m_Items.
            int rowCount = ((this.m_dispShikibetu == ClassConst.SikibetuType.quiPlace) ? 3 : m_Items);
            if (this.m_dispShikibetu == ClassConst.SikibetuType.trio || this.m_dispShikibetu == ClassConst.SikibetuType.trifecta)
            {
                // Sanhuku and Santan show at most one page of 120 at a time. The other rows are
                // hidden here, and the page contents are written by SetDataSanrenHousiki.
                count = (count > 120 ? 120 : count);
            }
            HtmlElementCollection tdList = m_Browser.webBrowser.Document.GetElementsByTagName("td");
            HtmlElementCollection thList = m_Browser.webBrowser.Document.GetElementsByTagName("th");
            HtmlElementCollection trList = m_Browser.webBrowser.Document.GetElementsByTagName("tr");
            HtmlElementCollection tableList = m_Browser.webBrowser.Document.GetElementsByTagName("table");

            // colCount is the number of entries per row. Popularity mode uses m_ItemLength, and
            // every other mode uses m_YoutoLine.
            int colCount = ((this.m_dispType == OddConst.OddHousikiType.popularity) ? this.m_ItemLength : this.m_YoutoLine);
            // Ceiling division gives the number of tables needed, each holding colCount*rowCount
            // entries. With colCount 3, rowCount 3 and count 20: 20/9 = 2 remainder 2, so 3
            // tables.
            int tableCount = count / (colCount * rowCount);
            if ((count % (colCount * rowCount)) != 0)
            {
                tableCount++;
            }
            // Ceiling of count/colCount gives the number of rows of entries in use. With colCount
            // 3 and count 20, that is 7.
            int headerCount = count / colCount;
            if ((count % colCount) != 0)
            {
                headerCount++;
            }

            // Tables from index tableCount on are hidden. Tables that are not wide also keep the
            // fixed table layout in the style they are given.
            for (int l = 0; l < tableList.Count; l++)
            {
                if (l >= tableCount)
                {
                    if (this.m_dispShikibetu == ClassConst.SikibetuType.quiPlace)
                    {
                        tableList[l].Style = "DISPLAY:none;";
                    }
                    else
                    {
                        tableList[l].Style = "DISPLAY:none; table-layout: fixed;";
                    }
                }
                else
                {
                    if (this.m_dispShikibetu == ClassConst.SikibetuType.quiPlace)
                    {
                        tableList[l].Style = "DISPLAY:inline;";
                    }
                    else
                    {
                        tableList[l].Style = "DISPLAY:inline; table-layout: fixed;";
                    }
                }
                // Each table owns 3*rowCount th elements, and th m belongs to header group m/3.
                // With rowCount 3, table 1 covers th 9..17, and with headerCount 7, th 21 (group
                // 7) is hidden.
                for (int m = l * (3 * rowCount); m < thList.Count && m < ((l + 1) * (3 * rowCount)); m++)
                {
                    if (m / 3 >= headerCount)
                    {
                        thList[m].Style = "DISPLAY:none;";
                    }
                    else
                    {
                        thList[m].Style = "DISPLAY:inline;";
                    }
                }
            }
            // For rows whose id contains "TR", the number after the first two characters is the
            // row position p, so that number must parse as an integer. n counts how many times p
            // has reached a multiple of colCount. A row is shown while p - n*colCount <= count -
            // colCount*rowCount*n. With colCount 3, rowCount 3 and count 5, TR2 (n = 0) gives 2 <=
            // 5 and is shown. After TR3, n becomes 1, so TR4 gives 1 <= -4 and is hidden.
            for (int m = 0, n = 0; m < trList.Count; m++)
            {
                if (trList[m].Id != null && trList[m].Id.Contains("TR"))
                {
                    int p = int.Parse(trList[m].Id.Substring(2));
                    if ((p - n * colCount) <= (count - colCount * rowCount * n))
                    {
                        trList[m].Style = "DISPLAY:inline;";
                    }
                    else
                    {
                        trList[m].Style = "DISPLAY:none;";
                    }
                    if (p % colCount == 0)
                    {
                        n++;
                    }
                }
            }
            // A wide entry spans five cells (ninki, comb, lowodds, -odds, highodds). Every other
            // type spans three (ninki, comb, odds).
            int cellCount = (this.m_dispShikibetu == ClassConst.SikibetuType.quiPlace ? 5 : 3);

            // m1 is the entry number of the current td. Each block of cellCount*rowCount cells is
            // one column of entries starting at cntIndex, and m1 steps by colCount after each
            // entry. With 3 cells, rowCount 3 and colCount 3, cells 0..8 hold entries 1, 4, 7,
            // cells 9..17 hold 2, 5, 8, and cells 18..26 hold 3, 6, 9.
            int m1 = 0, cntIndex = 1;
            int cntRow = 1;
            for (int l = 0; l < tdList.Count; l++)
            {
                if (l % (cellCount * rowCount) == 0)
                {
                    m1 = cntIndex;
                    cntIndex++;
                }

                //次のページの先頭
                if (l != 0 && l % (cellCount * rowCount * colCount) == 0)
                {
                    // At the first cell of the next page, numbering continues after the entries of
                    // all previous pages. In the example above, cell 27 resets m1 to 10 and
                    // cntIndex to 11, so the next column starts at 11.
                    m1 = rowCount * colCount * cntRow + 1;
                    cntIndex = rowCount * colCount * cntRow + 2;
                    cntRow++;
                }

                HtmlElement td = tdList[l];
                string no = m1.ToString("0000");
                // A cell whose id does not match one of the expected ids for m1 is skipped without
                // advancing m1. The cell order in the document must therefore follow the numbering
                // above.
                if (!(td.Id.Equals("ninki" + no) || td.Id.Equals("comb" + no) || td.Id.Equals("lowodds" + no)
                    || td.Id.Equals("-odds" + no) || td.Id.Equals("highodds" + no) || td.Id.Equals("odds" + no)))
                {
                    continue;
                }

                if (td.Id.Equals("ninki" + no))
                {
                    td.SetAttribute("classname", "th2");
                }
                if (td.Id.Equals("lowodds" + no))
                {
                    td.SetAttribute("classname", "b_none_r txt-r");
                }
                if (td.Id.Equals("-odds" + no))
                {
                    td.SetAttribute("classname", "b_none_r");
                }
                if (td.Id.Equals("highodds" + no))
                {
                    td.SetAttribute("classname", "txt-r");
                }
                if (td.Id.Equals("odds" + no))
                {
                    td.SetAttribute("classname", "txt-r");
                }
                // Entries up to count have their style appended to, not replaced. Odds below 10,
                // or below 50 for trifecta, get the #FF3333 color. Later entries have their style
                // replaced with DISPLAY:none.
                if (m1 <= count)
                {
                    string text = " DISPLAY:inline;";
                    if (td.Id.Equals("odds" + no) || td.Id.Equals("lowodds" + no) || td.Id.Equals("highodds" + no))
                    {
                        float num2 = 0f;
                        if (float.TryParse(td.InnerText, out num2))
                        {
                            if (this.m_dispShikibetu != ClassConst.SikibetuType.trifecta)
                            {
                                if (num2 < 10f)
                                {
                                    text += " color : #FF3333;";
                                }
                            }
                            else if (num2 < 50f)
                            {
                                text += " color : #FF3333;";
                            }
                        }
                    }
                    td.Style += text;
                }
                else
                {
                    td.Style = "DISPLAY:none";
                }
                // odds or highodds is the last cell of an entry, so m1 moves to the entry one row
                // down in the same column.
                if (td.Id.Equals("odds" + no) || td.Id.Equals("highodds" + no))
                {
                    m1 += colCount;
                }
            }
        }
        #endregion

        #region ブラウザーのロード完了イベント
        /// <summary>
        /// Each pair of bet type and display mode gets its own layout builder. List modes use a
        /// dedicated MakeLayout method followed by ChangeDocument. Popularity modes build with
        /// MakeLayoutList(true) and pass the total number of combinations to SetPageLayout.
        /// </summary>
        private void m_Browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The document is loaded, so ChangeDocument may now write into it. Before this point ChangeDocument returns
            // without doing anything.
            this.m_isTimerStop = true;
            int num = 0;
            // num is the entry count, or 0 if SyussoTosu does not parse. The popularity totals
            // below derive from it. With 16 horses, quinella and wide give 16*15/2 = 120 and
            // exacta gives 16*15 = 240.
            int.TryParse(this.m_Odd.AllOddData.SyussoTosu, out num);
            if (this.m_dispShikibetu == ClassConst.SikibetuType.win && this.m_dispType == OddConst.OddHousikiType.popularity)
            {
                this.SetOddListLayout_Row();
                this.ChangeDocument();
                return;
            }
            if (this.m_dispShikibetu == ClassConst.SikibetuType.win && this.m_dispType == OddConst.OddHousikiType.list)
            {
                this.SetOddListLayout_Sample();
                this.ChangeDocument();
                return;
            }
            if (this.m_dispShikibetu == ClassConst.SikibetuType.bracket && this.m_dispType == OddConst.OddHousikiType.list)
            {
                this.MakeLayoutWakurenList();
                this.ChangeDocument();
                return;
            }
            if (this.m_dispShikibetu == ClassConst.SikibetuType.bracket && this.m_dispType == OddConst.OddHousikiType.popularity)
            {
                MakeLayoutList(true);
                ChangeDocument();
                // Bracket popularity uses the count of m_DispContentsList as its total, not a
                // value computed from num.
                SetPageLayout(m_DispContentsList.Count);
                return;
            }
            if (this.m_dispShikibetu == ClassConst.SikibetuType.quinella && this.m_dispType == OddConst.OddHousikiType.list)
            {
                this.MakeLayoutUmarenList();
                this.ChangeDocument();
                return;
            }
            if (this.m_dispShikibetu == ClassConst.SikibetuType.quinella && this.m_dispType == OddConst.OddHousikiType.popularity)
            {
                MakeLayoutList(true);
                ChangeDocument();
                SetPageLayout(num * (num - 1) / 2);
                return;
            }
            if (this.m_dispShikibetu == ClassConst.SikibetuType.quiPlace && this.m_dispType == OddConst.OddHousikiType.list)
            {
                this.MakeLayoutWideList();
                this.ChangeDocument();
                return;
            }
            if (this.m_dispShikibetu == ClassConst.SikibetuType.quiPlace && this.m_dispType == OddConst.OddHousikiType.popularity)
            {
                MakeLayoutList(true);
                ChangeDocument();
                SetPageLayout(num * (num - 1) / 2);
                return;
            }
            if (this.m_dispShikibetu == ClassConst.SikibetuType.exacta && this.m_dispType == OddConst.OddHousikiType.list)
            {
                this.MakeLayoutUmatanList();
                this.ChangeDocument();
                return;
            }
            if (this.m_dispShikibetu == ClassConst.SikibetuType.exacta && this.m_dispType == OddConst.OddHousikiType.popularity)
            {
                MakeLayoutList(true);
                ChangeDocument();
                SetPageLayout(num * (num - 1));
                return;
            }
            if (this.m_dispShikibetu == ClassConst.SikibetuType.trio && this.m_dispType == OddConst.OddHousikiType.list)
            {
                this.MakeLayoutSanhukuList();
                this.ChangeDocument();
                return;
            }
            if (this.m_dispShikibetu == ClassConst.SikibetuType.trio && this.m_dispType == OddConst.OddHousikiType.popularity)
            {
                MakeLayoutList(true);
                // The selected page text, such as "121 ～ 240", splits into "121 " and " 240".
                // int.Parse accepts the surrounding spaces, so entries 121..240 are written
                // straight away instead of going through ChangeDocument.
                string[] array = ((string)this.Cmb_NumberXY.SelectedItem).Split(new char[]
                {
					'～'
                });
                int num2 = int.Parse(array[0]);
                int num3 = int.Parse(array[1]);
                this.SetDataSanrenHousiki(num2, num3);
                SetPageLayout(num * (num - 1) * (num - 2) / 6);
                return;
            }
            // Trio form, box and nagasi modes build a layout without popularity and write the
            // selected page directly.
            if (this.m_dispShikibetu == ClassConst.SikibetuType.trio && (this.m_dispType == OddConst.OddHousikiType.form || this.m_dispType == OddConst.OddHousikiType.box || this.m_dispType == OddConst.OddHousikiType.nagasi))
            {
                MakeLayoutList(false);
                int num4 = 0;
                string[] array2 = ((string)this.Cmb_NumberXY.SelectedItem).Split(new char[]
                {
					'～'
                });
                // A selected item without "～" does not parse as a range. In that case the entry
                // numbering is reset through SetTable and only the first entry is written.
                if (int.TryParse(array2[0], out num4))
                {
                    int num5 = int.Parse(array2[1]);
                    this.SetDataSanrenHousiki(num4, num5);
                }
                else
                {
                    ((string)this.Cmb_NumberXY.SelectedItem).Substring(0, 2);
                    this.SetTable();
                    this.SetDataSanrenHousiki(1, 1);
                }
                // Passing 0 hides every table, row and entry cell until SetPageLayout is called
                // with a positive count, as nmb_NumberXY_ShowMessage does.
                SetPageLayout(0);
                return;
            }
            if (this.m_dispShikibetu == ClassConst.SikibetuType.trifecta && this.m_dispType == OddConst.OddHousikiType.list)
            {
                this.MakeLayoutSantanList();
                this.ChangeDocument();
                return;
            }
            if (this.m_dispShikibetu == ClassConst.SikibetuType.trifecta && this.m_dispType == OddConst.OddHousikiType.popularity)
            {
                // Trifecta popularity goes through ChangeDocument, which parses the selected range
                // itself, and SetPageLayout gets n*(n-1)*(n-2). With 18 horses that is 4896.
                this.MakeLayoutList(true);
                this.ChangeDocument();
                this.SetPageLayout(num * (num - 1) * (num - 2));
                return;
            }
            if (this.m_dispShikibetu == ClassConst.SikibetuType.trifecta && (this.m_dispType == OddConst.OddHousikiType.form || this.m_dispType == OddConst.OddHousikiType.box || this.m_dispType == OddConst.OddHousikiType.nagasi))
            {
                // Trifecta form, box and nagasi modes get their data through ChangeDocument. The
                // trio cases above call SetDataSanrenHousiki directly instead.
                this.MakeLayoutList(false);
                this.ChangeDocument();
                this.SetPageLayout(0);
                return;
            }
            // Every pair not matched above, such as quinella or exacta in form, box or nagasi
            // mode, gets the layout without popularity, the data, and a page count of 0.
            this.MakeLayoutList(false);
            this.ChangeDocument();
            this.SetPageLayout(0);
        }
        #endregion

        #region データセットイベント
        private void ChangeDocument()
        {
            // The browser document has not finished loading, so the element lookups below would
            // find nothing. m_Browser_DocumentCompleted calls this again once loading completes.
            if (!m_isTimerStop)
            {//タイミング保留
                return;
            }

            // Win ignores the display mode. Bracket, quinella, wide and exacta use their Housiki
            // writer for any mode other than list. Trio and trifecta use SetDataSanrenHousiki for
            // the modes that are paged.
            switch (m_dispShikibetu)
            {
                case ClassConst.SikibetuType.win:
                    SetDataTan();
                    break;

                case ClassConst.SikibetuType.bracket:
                    if (m_dispType == OddConst.OddHousikiType.list)
                    {
                        SetDataWakurenList();
                    }
                    else
                    {
                        SetDataWakurenHousiki();
                    }
                    break;

                case ClassConst.SikibetuType.quinella:
                    if (m_dispType == OddConst.OddHousikiType.list)
                    {
                        SetDataUmarenList();
                    }
                    else
                    {
                        SetDataUmarenHousiki();
                    }
                    break;

                case ClassConst.SikibetuType.quiPlace:
                    if (m_dispType == OddConst.OddHousikiType.list)
                    {
                        SetDataWideList();
                    }
                    else
                    {
                        SetDataWideHousiki();
                    }
                    break;

                case ClassConst.SikibetuType.exacta:
                    if (m_dispType == OddConst.OddHousikiType.list)
                    {
                        SetDataUmatanList();
                    }
                    else
                    {
                        SetDataUmatanHousiki();
                    }
                    break;

                case ClassConst.SikibetuType.trio:
                    if (m_dispType == OddConst.OddHousikiType.list)
                    {
                        SetDataSanhukuList();
                    }
                    else if (m_dispType == OddConst.OddHousikiType.popularity || m_dispType == OddConst.OddHousikiType.nagasi
                            || m_dispType == OddConst.OddHousikiType.box || m_dispType == OddConst.OddHousikiType.form)
                    {
                        int num;
                        // Reads the current page range the same way m_Browser_DocumentCompleted
                        // does. Text whose first part is not a number falls back to writing entry
                        // 1 only.
                        string[] array = ((string)this.Cmb_NumberXY.SelectedItem).Split(new char[]
                        {
                            '～'
                        });
                        if (int.TryParse(array[0], out num))
                        {
                            int num2 = int.Parse(array[1]);
                            this.SetDataSanrenHousiki(num, num2);
                        }
                        else
                        {
                            this.SetDataSanrenHousiki(1, 1);
                        }
                    }
                    break;

                case ClassConst.SikibetuType.trifecta:
                    if (m_dispType == OddConst.OddHousikiType.list)
                    {
                        SetDataSantanList();
                    }
                    else if (m_dispType == OddConst.OddHousikiType.popularity || m_dispType == OddConst.OddHousikiType.nagasi
                        || m_dispType == OddConst.OddHousikiType.box || m_dispType == OddConst.OddHousikiType.form)
                    {
                        int num;
                        string[] array = ((string)this.Cmb_NumberXY.SelectedItem).Split(new char[]
                        {
                            '～'
                        });
                        if (int.TryParse(array[0], out num))
                        {
                            int num2 = int.Parse(array[1]);
                            this.SetDataSanrenHousiki(num, num2);
                        }
                        else
                        {
                            this.SetDataSanrenHousiki(1, 1);
                        }
                    }
                    break;
            }
        }
        #endregion

        #region 軸馬コンボボックスが変更されたとき以下のスクリプトを呼び出し
        /// <summary>
        /// Writes entries from..to of m_DispContentsList into the page cells of the popularity or
        /// form layout, with ninki for the rank and SPAN for the combination and odds. Only trio
        /// and trifecta in modes other than list are handled.
        /// </summary>
        private void SetDataSanrenHousiki(int from, int to)
        {
            if (this.m_dispShikibetu != ClassConst.SikibetuType.trio && this.m_dispShikibetu != ClassConst.SikibetuType.trifecta)
            {
                return;
            }

            if (m_dispType == OddConst.OddHousikiType.list)
            {
                return;
            }

            // from and to are 1-based entry numbers from the selected page. j is the position on
            // the page, so the element ids always start at 0001. For example, page "121 ～ 240"
            // writes m_DispContentsList[120..239] into ids 0001..0120.
            for (int i = from - 1, j = 0; i < this.m_DispContentsList.Count && i < to; i++, j++)
            {
                HtmlElement element;
                // Umakumi is read as three two-digit numbers: "010203" becomes "01→02→03" for
                // trifecta and "01-02-03" for trio.
                element = m_Browser.webBrowser.Document.GetElementById("ninki" + (j + 1).ToString("0000"));
                element.InnerText = trimtext(this.m_DispContentsList[i].Ninki);
                element = m_Browser.webBrowser.Document.GetElementById("SPAN" + (j + 1).ToString("0000"));
                if (this.m_dispShikibetu == ClassConst.SikibetuType.trifecta)
                {
                    element.Children[0].InnerText = this.m_DispContentsList[i].Umakumi.Substring(0, 2) + "→" + this.m_DispContentsList[i].Umakumi.Substring(2, 2) + "→" + this.m_DispContentsList[i].Umakumi.Substring(4, 2);
                }
                else if (this.m_dispShikibetu == ClassConst.SikibetuType.trio)
                {
                    element.Children[0].InnerText = this.m_DispContentsList[i].Umakumi.Substring(0, 2) + "-" + this.m_DispContentsList[i].Umakumi.Substring(2, 2) + "-" + this.m_DispContentsList[i].Umakumi.Substring(4, 2);
                }
                element.Children[1].InnerText = createodds(this.m_DispContentsList[i].Odd);
                element.SetAttribute("Mycomb", this.m_DispContentsList[i].Umakumi);
                // text starts null. Appending with += to null yields just the appended part, so an
                // unselected combination gets a null style on Children[0], which clears any
                // earlier style.
                string text = null;
                // m_dispPages holds the selected combinations, and these get the highlight background.
                if (this.m_dispPages.Contains(this.m_DispContentsList[i].Umakumi))
                {
                    text += " background : #FFB299;";
                }
                element.Children[0].Style = text;
                float num2 = 0f;
                // Children[1] carries the same background, plus the #FF3333 color when the odds
                // are below 10 for trio or below 50 for trifecta. Odds that do not parse get no
                // color.
                if (this.m_dispShikibetu == ClassConst.SikibetuType.trio)
                {
                    if (float.TryParse(element.Children[1].InnerText, out num2))
                    {
                        if (num2 < 10f)
                        {
                            text += " color : #FF3333;";
                        }
                    }
                }
                else if (this.m_dispShikibetu == ClassConst.SikibetuType.trifecta && float.TryParse(element.Children[1].InnerText, out num2) && num2 < 50f)
                {
                    text += " color : #FF3333;";
                }
                element.Children[1].Style = text;
            }

        }
        #endregion

        #region データセットする
        /// <summary>
        /// 単勝
        /// </summary>
        private void SetDataTan()
        {
            // Win and place rows use two-digit id suffixes ("01", "02", ...), while the other
            // layouts use four digits. Umakumi must parse as an integer, because it selects the
            // horse-number cell class through chose_wide.
            for (int i = 0; i < this.m_DispContentsList.Count; i++)
            {
                string text = null;
                m_Browser.webBrowser.Document.GetElementById(OddConst.getOddTagID(OddConst.OddTagIDType.ninki) + (i + 1).ToString("00")).InnerText = trimtext(this.m_DispContentsList[i].Ninki);
                HtmlElement htmlElement = m_Browser.webBrowser.Document.GetElementById(OddConst.getOddTagID(OddConst.OddTagIDType.umaban) + (i + 1).ToString("00"));
                htmlElement.SetAttribute("width", "19");
                htmlElement.InnerText = this.m_DispContentsList[i].Umakumi;
                htmlElement.SetAttribute("classname", chose_wide(int.Parse(this.m_DispContentsList[i].Umakumi)));
                // m_dispPages marks selected win bets, and m_dispTimes marks selected place bets.
                bool flag = this.m_dispPages.Contains(this.m_DispContentsList[i].Umakumi);
                m_Browser.webBrowser.Document.GetElementById(OddConst.getOddTagID(OddConst.OddTagIDType.name) + (i + 1).ToString("00")).InnerText = this.m_DispContentsList[i].HorseName;
                HtmlElement htmlElement2 = m_Browser.webBrowser.Document.GetElementById(OddConst.getOddTagID(OddConst.OddTagIDType.tan) + (i + 1).ToString("00"));
                htmlElement2.InnerText = createodds(this.m_DispContentsList[i].Odd);
                htmlElement2.SetAttribute("Mycomb", this.m_DispContentsList[i].Umakumi);
                htmlElement2.SetAttribute("classname", "txt-r");
                float num2 = 0f;
                // Win odds below 10 get the #FF3333 color. The highlight is appended after it, so
                // a selected low odd carries both.
                if (float.TryParse(htmlElement2.InnerText, out num2) && num2 < 10f)
                {
                    text = " color : #FF3333;";
                }
                if (flag)
                {
                    text += " background : #FFB299;";
                }
                htmlElement2.Style = text;
                HtmlElement htmlElement3 = m_Browser.webBrowser.Document.GetElementById(OddConst.getOddTagID(OddConst.OddTagIDType.lodds) + (i + 1).ToString("00"));
                htmlElement3.InnerText = createodds(this.m_DispContentsList[i].LowOdd);
                htmlElement3.SetAttribute("Mycomb", this.m_DispContentsList[i].Umakumi);
                htmlElement3.SetAttribute("classname", "odds_noline txt-r");
                // From here on, flag holds the place selection. The low, hyphen and high cells all
                // share it, so the whole place range is highlighted together.
                flag = this.m_dispTimes.Contains(this.m_DispContentsList[i].Umakumi);
                text = null;
                num2 = 0f;
                // Place odds use a lower threshold of 3 for the color, applied separately to the
                // low and high values.
                if (float.TryParse(htmlElement3.InnerText, out num2) && num2 < 3f)
                {
                    text = " color : #FF3333;";
                }
                if (flag)
                {
                    text += " background : #FFB299;";
                }
                htmlElement3.Style = text;
                HtmlElement htmlElement4 = m_Browser.webBrowser.Document.GetElementById(OddConst.getOddTagID(OddConst.OddTagIDType.hyphen) + (i + 1).ToString("00"));
                htmlElement4.SetAttribute("Mycomb", this.m_DispContentsList[i].Umakumi);
                text = null;

                if (flag)
                {
                    text = " background : #FFB299;";
                }
                htmlElement4.Style = text;
                HtmlElement htmlElement5 = m_Browser.webBrowser.Document.GetElementById(OddConst.getOddTagID(OddConst.OddTagIDType.hodds) + (i + 1).ToString("00"));
                htmlElement5.InnerText = createodds(this.m_DispContentsList[i].HighOdd);
                htmlElement5.SetAttribute("Mycomb", this.m_DispContentsList[i].Umakumi);
                htmlElement5.SetAttribute("classname", "txt-r");
                text = null;
                num2 = 0f;
                if (float.TryParse(htmlElement5.InnerText, out num2) && num2 < 3f)
                {
                    text = " color : #FF3333;";
                }
                if (flag)
                {
                    text += " background : #FFB299;";
                }
                htmlElement5.Style = text;
            }
        }

        /// <summary>
        /// 枠連一覧
        /// </summary>
        private void SetDataWakurenList()
        {
            // Cells are found by odds tag id plus Umakumi. The style and highlight are written
            // only when the shown odds parse as a number. Otherwise the cell keeps its previous
            // style.
            for (int i = 0; i < this.m_DispContentsList.Count; i++)
            {
                HtmlElement htmlElement = m_Browser.webBrowser.Document.GetElementById(OddConst.getOddTagID(OddConst.OddTagIDType.odds) + this.m_DispContentsList[i].Umakumi);
                htmlElement.InnerText = createodds(this.m_DispContentsList[i].Odd);
                htmlElement.SetAttribute("Mycomb", this.m_DispContentsList[i].Umakumi);
                string text = null;
                float num2 = 0f;
                if (float.TryParse(htmlElement.InnerText, out num2))
                {
                    if (num2 < 10f)
                    {
                        text = " color : #FF3333;";
                    }
                    if (this.m_dispPages.Contains(this.m_DispContentsList[i].Umakumi))
                    {
                        text += " background : #FFB299;";
                    }
                    htmlElement.Style = text;
                }
            }
        }

        /// <summary>
        /// 枠連方式
        /// </summary>
        private void SetDataWakurenHousiki()
        {
            // A bracket Umakumi is two single characters, so "18" becomes "1-8". Children[0] gets
            // only the background. Children[1] also gets the #FF3333 color when its odds are below
            // 10.
            for (int i = 0; i < this.m_DispContentsList.Count; i++)
            {
                m_Browser.webBrowser.Document.GetElementById(OddConst.getOddTagID(OddConst.OddTagIDType.ninki) + (i + 1).ToString("0000")).InnerText = trimtext(this.m_DispContentsList[i].Ninki);
                HtmlElement htmlElement = m_Browser.webBrowser.Document.GetElementById(OddConst.getOddTagID(OddConst.OddTagIDType.span) + (i + 1).ToString("0000"));
                htmlElement.Children[0].InnerText = this.m_DispContentsList[i].Umakumi.Substring(0, 1) + "-" + this.m_DispContentsList[i].Umakumi.Substring(1, 1);
                htmlElement.Children[1].InnerText = createodds(this.m_DispContentsList[i].Odd);
                htmlElement.SetAttribute("Mycomb", this.m_DispContentsList[i].Umakumi);
                string text = null;
                if (this.m_dispPages.Contains(this.m_DispContentsList[i].Umakumi))
                {
                    text += " background : #FFB299;";
                }
                htmlElement.Children[0].Style = text;
                float num2 = 0f;
                if (float.TryParse(htmlElement.Children[1].InnerText, out num2) && num2 < 10f)
                {
                    text += " color : #FF3333;";
                }
                htmlElement.Children[1].Style = text;
            }
        }

        /// <summary>
        /// 馬連一覧
        /// </summary>
        private void SetDataUmarenList()
        {
            // Combinations with no matching cell in the layout are skipped instead of failing.
            for (int i = 0; i < this.m_DispContentsList.Count; i++)
            {
                HtmlElement htmlElement = m_Browser.webBrowser.Document.GetElementById(OddConst.getOddTagID(OddConst.OddTagIDType.odds) + this.m_DispContentsList[i].Umakumi);
                if (!(htmlElement == null))
                {
                    htmlElement.InnerText = createodds(this.m_DispContentsList[i].Odd);
                    htmlElement.SetAttribute("Mycomb", this.m_DispContentsList[i].Umakumi);
                    string text = null;
                    float num2 = 0f;
                    if (float.TryParse(htmlElement.InnerText, out num2) && num2 < 10f)
                    {
                        text = " color : #FF3333;";
                    }
                    if (this.m_dispPages.Contains(this.m_DispContentsList[i].Umakumi))
                    {
                        text += " background : #FFB299;";
                    }
                    htmlElement.Style = text;
                }
            }
        }

        /// <summary>
        /// 馬連方式
        /// </summary>
        private void SetDataUmarenHousiki()
        {
            // A quinella Umakumi is two two-digit numbers, so "0105" becomes "01-05". Styling
            // follows the same rules as the bracket form.
            for (int i = 0; i < this.m_DispContentsList.Count; i++)
            {

                m_Browser.webBrowser.Document.GetElementById(OddConst.getOddTagID(OddConst.OddTagIDType.ninki) + (i + 1).ToString("0000")).InnerText = trimtext(this.m_DispContentsList[i].Ninki);
                HtmlElement htmlElement = m_Browser.webBrowser.Document.GetElementById(OddConst.getOddTagID(OddConst.OddTagIDType.span) + (i + 1).ToString("0000"));
                htmlElement.Children[0].InnerText = this.m_DispContentsList[i].Umakumi.Substring(0, 2) + "-" + this.m_DispContentsList[i].Umakumi.Substring(2, 2);
                htmlElement.Children[1].InnerText = createodds(this.m_DispContentsList[i].Odd);
                htmlElement.SetAttribute("Mycomb", this.m_DispContentsList[i].Umakumi);
                string text = null;
                if (this.m_dispPages.Contains(this.m_DispContentsList[i].Umakumi))
                {
                    text += " background : #FFB299;";
                }
                htmlElement.Children[0].Style = text;
                float num2 = 0f;
                if (float.TryParse(htmlElement.Children[1].InnerText, out num2) && num2 < 10f)
                {
                    text += " color : #FF3333;";
                }
                htmlElement.Children[1].Style = text;
            }
        }

        /// <summary>
        /// ワイド一覧
        /// </summary>
        private void SetDataWideList()
        {
            // Children[0] and Children[2] hold the low and high odds, and all three children share
            // the highlight. The color is added to each odds child separately when it is below 10.
            // Because text keeps growing, the high child can carry the color text twice.
            for (int i = 0; i < this.m_DispContentsList.Count; i++)
            {

                HtmlElement htmlElement = m_Browser.webBrowser.Document.GetElementById(OddConst.getOddTagID(OddConst.OddTagIDType.span) + this.m_DispContentsList[i].Umakumi);
                htmlElement.SetAttribute("Mycomb", this.m_DispContentsList[i].Umakumi);
                htmlElement.Children[0].InnerText = createodds(this.m_DispContentsList[i].LowOdd);
                htmlElement.Children[2].InnerText = createodds(this.m_DispContentsList[i].HighOdd);
                string text = null;
                if (this.m_dispPages.Contains(this.m_DispContentsList[i].Umakumi))
                {
                    text = " background : #FFB299;";
                }
                htmlElement.Children[0].Style = text;
                htmlElement.Children[1].Style = text;
                htmlElement.Children[2].Style = text;
                float num2 = 0f;
                if (float.TryParse(htmlElement.Children[0].InnerText, out num2) && num2 < 10f)
                {
                    text += " color : #FF3333;";
                    htmlElement.Children[0].Style = text;
                }
                if (float.TryParse(htmlElement.Children[2].InnerText, out num2) && num2 < 10f)
                {
                    text += " color : #FF3333;";
                    htmlElement.Children[2].Style = text;
                }
            }
        }

        /// <summary>
        /// ワイド方式
        /// </summary>
        private void SetDataWideHousiki()
        {
            // Children[0] is the combination, [1] the low odds and [3] the high odds. Children[2]
            // only gets the highlight. The low and high odds get separate style strings (text3,
            // text2), so coloring one never changes the other.
            for (int i = 0; i < this.m_DispContentsList.Count; i++)
            {
                HtmlElement htmlElement = m_Browser.webBrowser.Document.GetElementById(OddConst.getOddTagID(OddConst.OddTagIDType.ninki) + (i + 1).ToString("0000"));
                htmlElement.InnerText = trimtext(this.m_DispContentsList[i].Ninki);
                htmlElement = m_Browser.webBrowser.Document.GetElementById(OddConst.getOddTagID(OddConst.OddTagIDType.span) + (i + 1).ToString("0000"));
                htmlElement.Children[0].InnerText = this.m_DispContentsList[i].Umakumi.Substring(0, 2) + "-" + this.m_DispContentsList[i].Umakumi.Substring(2, 2);
                htmlElement.Children[1].InnerText = createodds(this.m_DispContentsList[i].LowOdd);
                htmlElement.Children[3].InnerText = createodds(this.m_DispContentsList[i].HighOdd);
                htmlElement.SetAttribute("Mycomb", this.m_DispContentsList[i].Umakumi);
                string text = null;
                string text2 = null;
                string text3 = null;
                if (this.m_dispPages.Contains(this.m_DispContentsList[i].Umakumi))
                {
                    text += " background : #FFB299;";
                    text2 += " background : #FFB299;";
                    text3 += " background : #FFB299;";
                }
                htmlElement.Children[0].Style = text;
                htmlElement.Children[1].Style = text3;
                htmlElement.Children[2].Style = text;
                htmlElement.Children[3].Style = text2;
                float num2 = 0f;
                if (float.TryParse(htmlElement.Children[1].InnerText, out num2) && num2 < 10f)
                {
                    text3 += " color : #FF3333;";
                    htmlElement.Children[1].Style = text3;
                }
                if (float.TryParse(htmlElement.Children[3].InnerText, out num2) && num2 < 10f)
                {
                    text2 += " color : #FF3333;";
                    htmlElement.Children[3].Style = text2;
                }
            }
        }

        /// <summary>
        /// 馬単一覧
        /// </summary>
        private void SetDataUmatanList()
        {
            // Cells are found by odds tag id plus the ordered Umakumi. Odds below 10 get the
            // #FF3333 color, and a selected combination gets the highlight appended.
            for (int i = 0; i < this.m_DispContentsList.Count; i++)
            {

                HtmlElement htmlElement = m_Browser.webBrowser.Document.GetElementById(OddConst.getOddTagID(OddConst.OddTagIDType.odds) + this.m_DispContentsList[i].Umakumi);
                htmlElement.InnerText = createodds(this.m_DispContentsList[i].Odd);
                htmlElement.SetAttribute("Mycomb", this.m_DispContentsList[i].Umakumi);
                string text = null;
                float num2 = 0f;
                if (float.TryParse(htmlElement.InnerText, out num2) && num2 < 10f)
                {
                    text = " color : #FF3333;";
                }
                if (this.m_dispPages.Contains(this.m_DispContentsList[i].Umakumi))
                {
                    text += " background : #FFB299;";
                }
                htmlElement.Style = text;
            }
        }

        /// <summary>
        /// 馬単方式
        /// </summary>
        private void SetDataUmatanHousiki()
        {
            // Exacta is ordered, so "0105" is shown as "01→05". As with the other popularity
            // forms, Children[1] gets the background from Children[0] plus the color when its odds
            // are below 10.
            for (int i = 0; i < this.m_DispContentsList.Count; i++)
            {
                m_Browser.webBrowser.Document.GetElementById(OddConst.getOddTagID(OddConst.OddTagIDType.ninki) + (i + 1).ToString("0000")).InnerText = trimtext(this.m_DispContentsList[i].Ninki);
                HtmlElement htmlElement = m_Browser.webBrowser.Document.GetElementById(OddConst.getOddTagID(OddConst.OddTagIDType.span) + (i + 1).ToString("0000"));
                htmlElement.Children[0].InnerText = this.m_DispContentsList[i].Umakumi.Substring(0, 2) + "→" + this.m_DispContentsList[i].Umakumi.Substring(2, 2);
                htmlElement.Children[1].InnerText = createodds(this.m_DispContentsList[i].Odd);
                htmlElement.SetAttribute("Mycomb", this.m_DispContentsList[i].Umakumi);
                string text = null;
                if (this.m_dispPages.Contains(this.m_DispContentsList[i].Umakumi))
                {
                    text = " background : #FFB299;";
                }
                htmlElement.Children[0].Style = text;
                float num2 = 0f;
                if (float.TryParse(htmlElement.Children[1].InnerText, out num2) && num2 < 10f)
                {
                    text += " color : #FF3333;";
                }
                htmlElement.Children[1].Style = text;
            }
        }
        #endregion
    }
}
