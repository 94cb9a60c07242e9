/*
 * Builds the odds tables of this window as HTML inside the m_Browser.webBrowser document, one
 * method each for 馬連, ワイド, 馬単 and 3連複. Each method parses the runner count from
 * m_Odd.AllOddData.SyussoTosu, creates a table with id "odds", appends it to the document body and
 * then fills its tbody row by row. Pair cells get an OddConst.getOddTagID prefix plus a four-digit
 * key of two zero-padded horse numbers in their ids, and their Click events go to odds_Click. Once
 * the runner count passes a column limit, the extra horses are laid out in a second block, placed
 * with a running counter.
 */
using System.Windows.Forms;
using System.Security.Permissions;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.Common;
using Com.Solvaza.CreateWindow;
using Com.Solvaza.SearchCondition;
using Com.Solvaza.DataClass;

//----------------------------------
namespace Com.Solvaza.Odd
{   // 新オッズ画面
    public partial class TateOddWindow : System.Windows.Forms.UserControl, BaseInterface
    {
        //---------------------------
        /// <summary>
        /// オッズテーブルの馬連部分 (オッズ画面用)
        /// </summary>
        public virtual void MakeLayoutUmarenList()
        {
            //--------------------------
            /// 出走頭数
            int   NumOfHorse    = 0;
            //--------------------------
            
            int.TryParse(m_Odd.AllOddData.SyussoTosu,out NumOfHorse);

            // If SyussoTosu does not parse, TryParse leaves NumOfHorse at 0, so only the title row
            // and an empty header row get built and the pair loop never runs. The table is
            // attached to the body right after its title row. Rows added later still land in it
            // because they go into the same tbody object.
            HtmlElement table = m_Browser.webBrowser.Document.CreateElement("table");
            table.Id = "odds";
            table.SetAttribute("border","0");
            table.SetAttribute("cellpadding", "0");
            table.SetAttribute("cellspacing", "0");

            HtmlElement tbody = m_Browser.webBrowser.Document.CreateElement("tbody");

            HtmlElement tr1 = m_Browser.webBrowser.Document.CreateElement("tr");

            HtmlElement th = m_Browser.webBrowser.Document.CreateElement("th");
            th.InnerText = "馬連";

            // Each horse column is two cells wide: a 19-wide number cell plus a 52-wide odds cell,
            // 71 in all. The title therefore spans two cells per column, capped at ten columns: 8
            // runners give colspan 16, and 14 runners give 20.
            if(NumOfHorse > 10)
                th.SetAttribute("colspan","20");
            else
            {
                int x1 = NumOfHorse * 2;
                th.SetAttribute("colspan", x1.ToString());
            }

            th.SetAttribute("classname","txt-l b_left");
            tr1.AppendChild(th);
            tbody.AppendChild(tr1);
            table.AppendChild(tbody);
            m_Browser.webBrowser.Document.Body.AppendChild(table);

            tr1 = m_Browser.webBrowser.Document.CreateElement("tr");

            // x2 is the number of horse columns, min(NumOfHorse, 10). The main triangle covers
            // first horses 1 to x2, and horses from 11 upward are drawn inside the blank area
            // below it.
            int x2;
            
            if(NumOfHorse > 10)
                x2 = 10;
            else
                x2 = NumOfHorse;

            // This header row has one cell per shown column, each spanning the number cell and
            // odds cell of that column.
            for (int i = 1; i <= x2; i++)
            {
				// 馬番
                HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                td.SetAttribute("width", "71");
                td.SetAttribute("colspan", "2");
                td.InnerText = (i).ToString();

                // The first column header gets the left border class. The others take their class
                // string from chose_wide for that horse number.
                if (i == 1)
                    td.SetAttribute("classname", "b_left");
                else
                    td.SetAttribute("classname",chose_wide(i));

                tr1.AppendChild(td);
            }
            tbody.AppendChild(tr1);

            // low is the next horse number to place as a second-block header. It starts at 11
            // because columns 1 to 10 already have headers, and it rises each time a slot lands
            // one step past the diagonal.
            int low = 11;

            // One row per runner. In row i, column j pairs first horse j+1 with second horse
            // j+i+2, so every pair in a row has the same gap of i+1. Slots whose second horse
            // would pass the runner count get blank or second-block cells.
            for (int i = 0; i < NumOfHorse; i++)
            {
                // jjj counts the second-block odds cells already placed in this row. It restarts
                // at 0 on each row and lowers the first horse of each later such pair by one.
                int jjj = 0;
                HtmlElement tr = m_Browser.webBrowser.Document.CreateElement("tr");

                for (int j = 0; j < x2; j++)
                {
                    // 11番（枠は12枠まで？）か？
                    if (j+i+1 < NumOfHorse)
                    {
                        // The pair exists while the second horse j+i+2 is at most NumOfHorse. With
                        // 8 runners, row 0 column 0 is pair 1-2 and row 5 column 1 is 2-8. Row 5
                        // column 2 would be 3-9, so it falls to the else branch.
                        HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                        td.InnerText = (j + 1 + i+1).ToString();
                        td.SetAttribute("width", "19");
                        //縦の１行目か？
                        if (j == 0)
                            td.SetAttribute("classname", "th2 b_left");
                        else
                            td.SetAttribute("classname", "th2");

                        tr.AppendChild(td);

                        td = m_Browser.webBrowser.Document.CreateElement("td");
                        // Name holds the pair key, first horse then second, two digits each, so
                        // row 0 column 0 gives 0102. The same key follows the odds tag prefix in
                        // Id and the word odds in the cell text.
                        td.Name = (j + 1).ToString("00") + (i + j + 2).ToString("00");
                        td.Id   = OddConst.getOddTagID(OddConst.OddTagIDType.odds) + (j + 1).ToString("00") + (i + j + 2).ToString("00");
                        td.InnerText = "odds" + (j + 1).ToString("00") + (i + j + 2).ToString("00");
                        td.SetAttribute("classname", "txt-r");
                        td.SetAttribute("width", "52");

                        // The handler is attached per cell, so every pair cell in the table raises
                        // odds_Click.
                        td.Click += new HtmlElementEventHandler(odds_Click);
                        tr.AppendChild(td);
                    }
                    else
                    {
                        // A slot past the last pair becomes a single 71px cell spanning the two
                        // cells of a pair slot. The branches test j+i against NumOfHorse: equal is
                        // the diagonal, one more holds the next second-block header, and anything
                        // larger may hold a second-block pair. The remaining case, j+i equal to
                        // NumOfHorse-1, gets no borders.
                        HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                        td.SetAttribute("width", "71px");
                        td.SetAttribute("colspan", "2");

                        // 対角線の下側か？
                        if (j + i == NumOfHorse)
                        {
                            // On the diagonal, borders depend on the progress of the second block.
                            // While low is below the runner count, only the cell in the last
                            // column loses its right border. When low equals the runner count, the
                            // bottom border goes. Once low has passed it, both borders go.
                            if (low < NumOfHorse)
                            {
                                if (j == x2-1 )
                                    td.SetAttribute("classname", "b_none_r");
                            }
                            else if (low == NumOfHorse)
                            {
                                // With exactly 11 runners, every pair already has a first horse of
                                // 10 or less and lies in the main triangle. The second block is
                                // empty, so both borders are removed.
                                if (NumOfHorse != 11)
                                    td.SetAttribute("classname", "b_none_b");
                                else
                                    td.SetAttribute("classname", "b_none_r b_none_b");
                            }
                            else
                            {
                                td.SetAttribute("classname", "b_none_r b_none_b");
                            }
                        }
                        // 次の b_none_b があるか？
                        else if (j + i - 1 == NumOfHorse)
                        {
                            // One step past the diagonal, the cell becomes the header for horse
                            // low, styled by chose_wide. The exception is 11 runners, where no
                            // header is drawn and the cell is borderless.
                            if (low <= NumOfHorse)
                            {
                                if (NumOfHorse != 11)
                                {
                                    td.SetAttribute("classname", chose_wide(low));
                                    td.InnerText = low.ToString();
                                }
                                else
                                    td.SetAttribute("classname", "b_none_r b_none_b");
                            }
                            else
                                td.SetAttribute("classname", "b_none_r b_none_b");

                            // low advances here whether or not a header was drawn, so it moves
                            // once for each row that reaches one step past the diagonal.
                            low++;
                        }
                        // 空欄（枠は12=無い）
                        else if (j + i > NumOfHorse)
                        {
                            // Once low has passed NumOfHorse+1, there are no more second-block
                            // horses and the slot stays blank. Otherwise the slot is replaced by a
                            // number cell and an odds cell.
                            if (low > NumOfHorse + 1)
                            {
                                td.SetAttribute("classname", "b_none_r b_none_b");
                            }
                            else
                            {
                                // The colspan cell created above is dropped here. The number cell
                                // is appended now, and the odds cell is appended after the branch
                                // chain, so this slot yields two cells like a main pair slot.
                                td = m_Browser.webBrowser.Document.CreateElement("td");
                                td.InnerText = (low - 1).ToString();
                                td.SetAttribute("width", "19");

                                if (j == 0)
                                    td.SetAttribute("classname", "th2 b_left");
                                else
                                    td.SetAttribute("classname", "th2");

                                tr.AppendChild(td);
                                //--------------------

                                td = m_Browser.webBrowser.Document.CreateElement("td");
                                // The second-block pair is (low-jjj-2, low-1). With 12 runners,
                                // horse 11 is headed in row 4 column 9 and horse 12 in row 5
                                // column 8, which makes low 13. Row 5 column 9 then gets number 12
                                // and odds key 1112, under the header for 11.
                                td.Id   = OddConst.getOddTagID(OddConst.OddTagIDType.odds) + (low - jjj - 2).ToString("00") + (low - 1).ToString("00");
                                td.Name = (low - jjj - 2).ToString("00") + (low - 1).ToString("00");
                                td.InnerText = "odds" + (low - jjj - 2).ToString("00") + (low - 1).ToString("00");
                                td.SetAttribute("classname", "txt-r");
                                td.SetAttribute("width", "52");

                                td.Click += new HtmlElementEventHandler(odds_Click);
                                jjj++;
                            }
                        }
                        else
                           td.SetAttribute("classname", "b_none_r b_none_b");

                        // Every non-pair branch ends here, so each slot appends exactly one cell,
                        // or two for a second-block pair.
                        tr.AppendChild(td);
                    }
                }

                tbody.AppendChild(tr);
            }
        }
        //------------------
        /// <summary>
        /// オッズテーブルのワイド部分(オッズ画面用)
        /// </summary>
        public virtual void MakeLayoutWideList()
        {
            // A failed parse again leaves NumOfHorse at 0. In this table each horse column is four
            // cells wide: a 19-wide number cell, then cells of 39, 8 and 39 inside a span, 119 in
            // all.
            int   NumOfHorse = 0;
            int.TryParse(m_Odd.AllOddData.SyussoTosu, out NumOfHorse);

            HtmlElement table = m_Browser.webBrowser.Document.CreateElement("table");
            table.Id = "odds";

            table.SetAttribute("border"    , "0");
            table.SetAttribute("cellpadding", "0");
            table.SetAttribute("cellspacing", "0");

            HtmlElement tbody = m_Browser.webBrowser.Document.CreateElement("tbody");

            HtmlElement tr1 = m_Browser.webBrowser.Document.CreateElement("tr");

            HtmlElement th = m_Browser.webBrowser.Document.CreateElement("th");
            th.InnerText = "ワイド";
            // The title spans four cells per column, capped at six columns: 5 runners give 20, and
            // 9 runners give 24.
            if (NumOfHorse > 6)
            {
                th.SetAttribute("colspan", "24");
            }
            else
            {
                    int x1 = NumOfHorse * 4;
                    th.SetAttribute("colspan", x1.ToString());
            }
            th.SetAttribute("classname", "txt-l b_left");
            tr1.AppendChild(th);
            tbody.AppendChild(tr1);
            table.AppendChild(tbody);

            m_Browser.webBrowser.Document.Body.AppendChild(table);

            tr1 = m_Browser.webBrowser.Document.CreateElement("tr");

            // x2 = min(NumOfHorse, 6) horse columns. Horses from 7 upward are headed inside the
            // blank area of the triangle. With 14 or more runners, first horses from 13 get their
            // own block after the loop.
            int x2;
            // ？枠超えてる場合
            if (NumOfHorse> 6)
            {
                x2 = 6;
            }
            else
            {
                x2 = NumOfHorse;
            }

            // 馬番号
            for (int i = 1; i <= x2; i++)
            {
                HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                td.SetAttribute("width", "119");
                td.SetAttribute("colspan", "4");
                td.InnerText = (i).ToString();

                if (i == 1)
                    td.SetAttribute("classname", "b_left");
                else
                    td.SetAttribute("classname", chose_wide(i));

                tr1.AppendChild(td);
            }
            tbody.AppendChild(tr1);

            //--------------------------
            int low2;
            int dd;

            // low2 is the next horse to head inside the blank area. It starts at 7, right after
            // the six main columns.
            low2 = 7;           // low初期値
            dd = NumOfHorse;    // 出走頭数

            // 12枠以上は２段に書き出すので文字盤を描画する行の数を求める
            if (NumOfHorse > 8)
            {
                dd = NumOfHorse - 1 + 3 + NumOfHorse - 12;     // ちょい乱暴な気がするが・・・
            }

			for (int i = 0; i < dd; i++) 
                {
                    //--------------------
                    //１行ずつ書く

                    tr1 = m_Browser.webBrowser.Document.CreateElement("tr");

                    // tatekyori drops by one after every column, whatever the slot held, so in
                    // column j it equals 12-j. It supplies the first horse of second-block pairs:
                    // column 5 gives 7 and column 4 gives 8.
                    int tatekyori = 12;

                    for (int j = 0; j < x2; j++)
                    {
                        // X枠はあるか？
                        if (j+i+1 < NumOfHorse)
                        {
                            // 枠番号
                            HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");

                            // This uses the same pair rule as the 馬連 table: row i, column j is
                            // first horse j+1 against second horse i+j+2, present while that
                            // second horse is at most NumOfHorse.
                            td.SetAttribute("width", "19");
                            td.InnerText = (j + 1 + i+1).ToString();
                            // 縦の一行目か？
                            if (j == 0)
                                td.SetAttribute("classname", "th2 b_left");
                            else
                                td.SetAttribute("classname", "th2");

                            tr1.AppendChild(td);
                            //------------
                            // １個隣
                            //------------
                            // オッズの区切線(interval)
                            HtmlElement td2 = m_Browser.webBrowser.Document.CreateElement("span");

                            // オッズ
                            td2.Id = OddConst.getOddTagID(OddConst.OddTagIDType.span) + (j + 1).ToString("00") + (i + j + 2).ToString("00");
                            td2.Name = (j + 1).ToString("00") + (i + j + 2).ToString("00");
                            td2.Click += new HtmlElementEventHandler(this.odds_Click);
        
                            td = m_Browser.webBrowser.Document.CreateElement("td");
                            // The lodds cell starts out showing the pair key itself and the hodds
                            // cell shows the text test, with a hyphen cell between them. Each
                            // cell's Id is its own OddConst prefix plus the same key, so pair 2-5
                            // gives 0205.
                            td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.lodds) + (j + 1).ToString("00") + (i + j + 2).ToString("00");
                            td.InnerText = (j + 1).ToString("00") + (i + j + 2).ToString("00");
                            td.SetAttribute("width", "39");
                            td.SetAttribute("classname", "txt-r b_none_r");
                            td2.AppendChild(td);

                            td = m_Browser.webBrowser.Document.CreateElement("td");
                            td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.hyphen) + (j + 1).ToString("00") + (i + j + 2).ToString("00");
                            td.InnerText = "-";
                            td.SetAttribute("width", "8");
                            td.SetAttribute("classname", "b_none_r");
                            td2.AppendChild(td);

                            td = m_Browser.webBrowser.Document.CreateElement("td");
                            td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.hodds) + (j + 1).ToString("00") + (i + j + 2).ToString("00");
                            td.InnerText = "test";
                            td.SetAttribute("classname", "txt-r");
                            td.SetAttribute("width", "39");

                            td2.AppendChild(td);

                            tr1.AppendChild(td2);
                        }
                        else
                        {
                            // A non-pair slot is one 119px cell spanning four. Unlike the 馬連
                            // table, each branch appends its own element, because the second-block
                            // branch builds a number cell and a span instead.
                            HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                            td.SetAttribute("width", "119px");
                            td.SetAttribute("colspan", "4");

                            // 線引く場所
                            if (j + i == NumOfHorse)
                            {
                                // Diagonal borders follow the 馬連 rules with a limit of 7 instead
                                // of 11.
                                if (low2 < NumOfHorse)
                                {
                                    if (j == x2 - 1)
                                        td.SetAttribute("classname", "b_none_r");
                                }
                                else if (low2 == NumOfHorse)
                                {
                                    // With exactly 7 runners, every pair already has a first horse
                                    // of 6 or less. No second block is drawn, so both borders go.
                                    if (NumOfHorse != 7)
                                        td.SetAttribute("classname", "b_none_b");
                                    else
                                        td.SetAttribute("classname", "b_none_r b_none_b");
                                }
                                else
                                {
                                    td.SetAttribute("classname", "b_none_r b_none_b");
                                }

                                tr1.AppendChild(td);
                            }
                            else if (j + i - 1 == NumOfHorse)
                            {
                                // One step past the diagonal, this cell heads second-block horse
                                // low2, styled by chose_wide plus a left border. low2 advances
                                // even when nothing is drawn.
                                if (low2 <= NumOfHorse)
                                {
                                    if (NumOfHorse != 7)
                                    {
                                        td.SetAttribute("classname", chose_wide(low2) + " b_left");
                                        td.InnerText = low2.ToString();
                                    }
                                    else
                                        td.SetAttribute("classname", "b_none_r b_none_b");
                                }
                                else
                                    td.SetAttribute("classname", "b_none_r b_none_b");

                                tr1.AppendChild(td);
                                low2++;
                            }
                            // 空欄
                            else if (j + i > NumOfHorse)
                            {
                                //-------------
                                // Bottom ->
                                //-------------
                                if (low2 > NumOfHorse + 1)
                                {
                                    // Once low2 has passed NumOfHorse+1, every second-block horse
                                    // has been placed and the slot stays blank.
                                    td.SetAttribute("classname", "b_none_r b_none_b");
                                    tr1.AppendChild(td);
                                }
                                else
                                {
                                    // Otherwise the slot holds number low2-1 and pair (tatekyori,
                                    // low2-1). With 8 runners, row 4 column 5 heads horse 7, and
                                    // row 5 column 4 heads 8, which leaves low2 at 9. Row 5 column
                                    // 5 then holds pair 0708, with tatekyori 7, under the header
                                    // for 7.
                                    td = m_Browser.webBrowser.Document.CreateElement("td");

                                    // In the first column, low2 is advanced before it is used, so
                                    // the number and pair shown there refer to the value after the
                                    // increment.
                                    if (j == 0)
                                    {
                                        td.SetAttribute("classname", "th2 b_left");
                                        low2++;
                                    }
                                    else
                                        td.SetAttribute("classname", "th2");

                                    td.InnerText = (low2 - 1).ToString();
                                    td.SetAttribute("width", "19");
                                    tr1.AppendChild(td);

                                    // ポップアップイベント
                                    HtmlElement td2 = m_Browser.webBrowser.Document.CreateElement("span");
                                    // This span and its three cells mirror the main pair layout,
                                    // with tatekyori as the first horse of the key.
                                    td2.Id = OddConst.getOddTagID(OddConst.OddTagIDType.span) + tatekyori.ToString("00") + (low2 - 1).ToString("00");
                                    td2.Name = tatekyori.ToString("00") + (low2 - 1).ToString("00");
                                    td2.Click += new HtmlElementEventHandler(this.odds_Click);

                                    td = m_Browser.webBrowser.Document.CreateElement("td");
                                    td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.lodds) + tatekyori.ToString("00") + (low2 - 1).ToString("00");
                                    td.InnerText = tatekyori.ToString("00") + (low2 - 1).ToString("00");
                                    td.SetAttribute("width", "39");
                                    td.SetAttribute("classname", "txt-r b_none_r");
                                    td2.AppendChild(td);

                                    td = m_Browser.webBrowser.Document.CreateElement("td");
                                    td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.hyphen) + tatekyori.ToString("00") + (low2 - 1).ToString("00");           

                                    td.InnerText = "-";
                                    td.SetAttribute("width", "8");
                                    td.SetAttribute("classname", "b_none_r");
                                    td2.AppendChild(td);

                                    td = m_Browser.webBrowser.Document.CreateElement("td");
                                    td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.hodds) + tatekyori.ToString("00") + (low2 - 1).ToString("00");           

                                    td.InnerText = "test";
                                    td.SetAttribute("width", "39");
                                    td.SetAttribute("classname", "txt-r");
                                    td2.AppendChild(td);

                                    tr1.AppendChild(td2);
                                }
                            }
                            else
                            {
                                td.SetAttribute("classname", "b_none_r b_none_b");
                                tr1.AppendChild(td);
                            }
                        }
                        //--------------------
                        tatekyori--;
                    }
                    // Each finished row is appended to the tbody before the next starts, so rows
                    // appear in loop order.
                    tbody.AppendChild(tr1);
            }// ▲１行ずつ書く

			// Only 14 or more runners add an extra block. Below 14, nothing follows the loop.
			if (NumOfHorse < 14) {
				//----
			} else {
                //----
                // 線引いて、
                // 13枠目を表示
                tr1 = m_Browser.webBrowser.Document.CreateElement("tr");
                // A blank separator row spans the full 24 cells. It is followed by a row holding
                // one blank cell of (NumOfHorse-12)*4 cells.
                HtmlElement td01 = m_Browser.webBrowser.Document.CreateElement("td");
                td01.InnerText = " ";

                td01.SetAttribute("colspan", "24");
                td01.SetAttribute("classname", "b_none_r b_none_b");
                tr1.AppendChild(td01);
                tbody.AppendChild(tr1);

                tr1 = m_Browser.webBrowser.Document.CreateElement("tr");
                td01 = m_Browser.webBrowser.Document.CreateElement("td");
                td01.InnerText = " ";
                // For example, 16 runners give a colspan of 16 and 14 runners give 8.
                int tttt = (NumOfHorse - 12) * 4;
                td01.SetAttribute("colspan", tttt.ToString());
                td01.SetAttribute("classname", "b_none_r");
                tr1.AppendChild(td01);
                tbody.AppendChild(tr1);

                tr1 = m_Browser.webBrowser.Document.CreateElement("tr");
                // These are column headers for first horses 13 up to NumOfHorse. Only the first
                // one gets a left border in addition to its chose_wide class.
                for (int i = 13; i <= NumOfHorse; i++)
                {
                    HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                    td.SetAttribute("width", "119");
                    td.SetAttribute("colspan", "4");
                    td.InnerText = (i).ToString();
                    string strBorderTable = chose_wide(i);
                    if (i == 13)
                        td.SetAttribute("classname", "b_left " + strBorderTable);
                    else
                        td.SetAttribute("classname", strBorderTable);

                    tr1.AppendChild(td);
                }
                tbody.AppendChild(tr1);

                // Rows run i from 12 to NumOfHorse-1, pairing first horse j+13 with second horse
                // i+j+2. Row 12 gives 13-14, 14-15 and so on, and row 13 starts at 13-15. With 14
                // runners, only pair 13-14 is produced.
                for (int i = 12; i < NumOfHorse; i++)
                {
                    tr1 = m_Browser.webBrowser.Document.CreateElement("tr");

                    // Slots where j+i+1 reaches NumOfHorse produce no cell at all, so these rows
                    // end short rather than being padded.
                    for (int j = 0; j < 6; j++){
                        // X枠はあるか？
                        if (j+i+1 < NumOfHorse)
                        {
                            // 枠番号
                            HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");

                            td.SetAttribute("width", "19");
                            td.InnerText = (j + 1 + i+1).ToString();
                            // 縦の１行目か？
                            if (j == 0)
                                td.SetAttribute("classname", "th2 b_left");
                            else
                                td.SetAttribute("classname", "th2");

                            tr1.AppendChild(td);
                            //------------
                            // １個隣
                            //------------
                            // オッズの区切線(interval)
                            HtmlElement td2 = m_Browser.webBrowser.Document.CreateElement("span");

                            // オッズ
                            td2.Id   = OddConst.getOddTagID(OddConst.OddTagIDType.span) + (j + 13).ToString("00") + (i + j + 2).ToString("00");
                            // Keys here start from j+13, so the first column of row 12 yields 1314
                            // in the span Name and in every cell Id.
                            td2.Name = (j + 13).ToString("00") + (i + j + 2).ToString("00");
                            td2.Click += new HtmlElementEventHandler(this.odds_Click);
        
                            td = m_Browser.webBrowser.Document.CreateElement("td");
                            td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.lodds) + (j + 13).ToString("00") + (i + j + 2).ToString("00");
                            td.InnerText = (j + 13).ToString("00") + (i + j + 2).ToString("00");
                            td.SetAttribute("width", "39");
                            td.SetAttribute("classname", "txt-r b_none_r");
                            td2.AppendChild(td);

                            td = m_Browser.webBrowser.Document.CreateElement("td");
                            td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.hyphen) + (j + 13).ToString("00") + (i + j + 2).ToString("00");
                            td.InnerText = "-";
                            td.SetAttribute("width", "8");
                            td.SetAttribute("classname", "b_none_r");
                            td2.AppendChild(td);

                            td = m_Browser.webBrowser.Document.CreateElement("td");
                            td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.hodds) + (j + 13).ToString("00") + (i + j + 2).ToString("00");
                            td.InnerText = "test";
                            td.SetAttribute("classname", "txt-r");
                            td.SetAttribute("width", "39");

                            td2.AppendChild(td);

                            tr1.AppendChild(td2);
                        }
                    }
                    tbody.AppendChild(tr1);
                }
			}
        }
        //------------------
        /// <summary>
        /// オッズテーブルの馬単部分(オッズ画面用)
        /// </summary>
        public virtual void MakeLayoutUmatanList() {
            //--------------------------
            /// 出走頭数
            int   NumOfHorse    = 0;
            //--------------------------
            
            int.TryParse(m_Odd.AllOddData.SyussoTosu,out NumOfHorse);

            // A failed parse leaves NumOfHorse at 0, so x1 and x2 are 0 and only the title and an
            // empty header row are built.
            HtmlElement table = m_Browser.webBrowser.Document.CreateElement("table");

            table.Id = "odds";
            table.SetAttribute("border","0");
            table.SetAttribute("cellpadding", "0");
            table.SetAttribute("cellspacing", "0");

            // x1 is the number of first-horse columns, capped at 10. zz is set to 1 when horses 11
            // and up need the extra block after the main one. x2 counts cells per row, two per
            // column.
            int x1 ,zz;
            
            // 出走馬が10枠以内か？
            if(NumOfHorse > 10)
            {
                x1 = 10;
                zz = 1;
            }
            else
            {
                x1 = NumOfHorse;
                zz = 0;
            }

            int x2 = x1 * 2;            

            HtmlElement tbody  = m_Browser.webBrowser.Document.CreateElement("tbody");

            HtmlElement tr1    = m_Browser.webBrowser.Document.CreateElement("tr");

            HtmlElement th     = m_Browser.webBrowser.Document.CreateElement("th");
            th.InnerText       = "馬単";
            th.SetAttribute("classname", "txt-l b_left");
            // The title always spans two cells per shown column, so at most 20.
            th.SetAttribute("colspan", x2.ToString());

            tr1.AppendChild(th);
            tbody.AppendChild(tr1);

            table.AppendChild(tbody);

            // The table is attached before its rows are built, as in the other layouts.
            m_Browser.webBrowser.Document.Body.AppendChild(table);

            tr1 = m_Browser.webBrowser.Document.CreateElement("tr");

            for (int i = 1; i <= x1;i++ )
            {
				// タテの馬番
                HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                td.SetAttribute("width","71");
                td.SetAttribute("colspan","2");
                td.InnerText = (i).ToString();
                // Every column header takes its class from chose_wide, and only the first adds a
                // left border.
                string strBorderTable = chose_wide(i);
                if (i == 1)
                    strBorderTable += " b_left";
                td.SetAttribute("classname",strBorderTable);
                tr1.AppendChild(td);
            }

            tbody.AppendChild(tr1);

            // Unlike the triangular tables, every runner gets a full row. Row hn holds second
            // horse hn against each first-horse column, so both orders of a pair get separate
            // cells.
            for (int hn = 1; hn <= NumOfHorse; hn++)
            {
                tr1 = m_Browser.webBrowser.Document.CreateElement("tr");
                //  この馬の横の馬
                for (int hno = 1; hno<=x2; hno++)                
                {
					HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
					// Odd positions hno are the 19-wide number cell showing the row's horse. Even
					// positions are the odds cell for first horse hno/2. For example, hno 4 in row
					// 7 gives key 0407.
					if (hno % 2 == 1) {
						td.SetAttribute ("width", "19");
						td.SetAttribute ("classname", "b_left th2");
						td.InnerText = hn.ToString ();
					} else {
						td.SetAttribute ("width", "52");
                        // The cell where both horses are the same keeps only its width, with no
                        // id, text, class or handler.
                        if (hn != (int)(hno / 2))
                        {
                            td.InnerText = "odds" + (hno / 2).ToString("00") + hn.ToString("00");
                            td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.odds) + (hno / 2).ToString("00") + hn.ToString("00");
                            td.SetAttribute("classname", "txt-r");
                            td.Name = (hno / 2).ToString("00") + hn.ToString("00");       // Name属性が必要
                            td.Click += new HtmlElementEventHandler(odds_Click);
                        }
					}
					tr1.AppendChild(td);
                }
                tbody.AppendChild(tr1);
            }

            // With more than 10 runners, a borderless spacer row follows. After it come a header
            // row for horses 11 to NumOfHorse and a second full set of NumOfHorse rows for those
            // first horses.
            if (zz == 1)
            {

                tr1 = m_Browser.webBrowser.Document.CreateElement("tr");
                tr1.SetAttribute("border","0");
                tr1.SetAttribute("classname", "b_none_r b_none_l b_none_t b_none_b");
                HtmlElement td2 = m_Browser.webBrowser.Document.CreateElement("td");
                td2.SetAttribute("border", "0");
                td2.SetAttribute("classname", "b_none_r b_none_l b_none_t b_none_b");
                td2.InnerText = " ";
                tr1.AppendChild(td2);
                tbody.AppendChild(tr1);

                HtmlElement tr11 = m_Browser.webBrowser.Document.CreateElement("tr");
                for (int i = 11; i <= NumOfHorse; i++)
                {
                    HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                    td.SetAttribute("width", "71");
                    td.SetAttribute("colspan", "2");
                    td.InnerText = (i).ToString();
                    string strBorderTable = chose_wide(i);
                    td.SetAttribute("classname", strBorderTable + " b_left b_top");
                    tr11.AppendChild(td);
                }

                tbody.AppendChild(tr11);

                for (int hn = 1; hn <= NumOfHorse; hn++)
                {
                    // Each extra row has two cells per horse above 10, (NumOfHorse-10)*2 in all.
                    // With 14 runners, that is 8 cells per row.
                    tr1 = m_Browser.webBrowser.Document.CreateElement("tr");
                    //  この馬の横の馬
                    for (int hno = 1; hno <= (NumOfHorse - 10) * 2; hno ++)
                    {
						HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
						if (hno % 2 == 1) {
							td.SetAttribute ("width", "19");
							td.SetAttribute ("classname", "b_left th2");
							td.InnerText = hn.ToString ();
						} else {
							td.SetAttribute ("width", "52");
                            // Here the first horse is hno/2+10, and the same-horse cell is again
                            // left empty. With 14 runners, hno 2 in row 3 gives key 1103.
                            if (hn != (int)(hno / 2) + 10)
                            {
                                td.InnerText = "odds" + ((int)(hno / 2) + 10).ToString("00") + hn.ToString("00");
                                td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.odds) + (hno / 2 + 10).ToString("00") + hn.ToString("00");
                                td.SetAttribute("classname", "txt-r");
                                td.Name = ((int)(hno / 2) + 10).ToString("00") + hn.ToString("00");       // Name属性が必要
                                td.Click += new HtmlElementEventHandler(odds_Click);
                            }
						}
						tr1.AppendChild(td);
                    }
                    tbody.AppendChild(tr1);
                }
            }
        }
        //------------------
        /// <summary>
        /// オッズテーブルの3連複部分 (オッズ画面用)
        /// </summary>
        public virtual void MakeLayoutSanhukuList()
        {
            //--------------------------
            /// 出走頭数
            int   NumOfHorse    = 0;
            // intWide carries the span number from one column to the next within a row, and it is
            // reset at column 0 of every row.
            int   intWide = 0;
            //--------------------------
            
            int.TryParse(m_Odd.AllOddData.SyussoTosu,out NumOfHorse);

            HtmlElement table = m_Browser.webBrowser.Document.CreateElement("table");
            table.Id = "odds";
            table.SetAttribute("border","0");
            table.SetAttribute("cellpadding", "0");
            table.SetAttribute("cellspacing", "0");

            HtmlElement tbody = m_Browser.webBrowser.Document.CreateElement("tbody");

            HtmlElement tr1 = m_Browser.webBrowser.Document.CreateElement("tr");

            HtmlElement th = m_Browser.webBrowser.Document.CreateElement("th");
            th.InnerText = "3連複";

            // Only x2-1 columns are drawn, so the title spans (NumOfHorse-1)*2 cells, or 20 above
            // 11 runners. For example, 8 runners give 14.
            if(NumOfHorse > 11)
                th.SetAttribute("colspan","20");
            else
            {
                int x1 = (NumOfHorse - 1) * 2;
                th.SetAttribute("colspan", x1.ToString());
            }

            th.SetAttribute("classname","txt-l b_left b_right");
            tr1.AppendChild(th);
            tbody.AppendChild(tr1);
            table.AppendChild(tbody);

            m_Browser.webBrowser.Document.Body.AppendChild(table);

            // 軸番号
            tr1 = m_Browser.webBrowser.Document.CreateElement("tr");

            // A second full-width row holds the cell with id TD_axis, with the same colspan as the
            // title.
            HtmlElement td0 = m_Browser.webBrowser.Document.CreateElement("td");
            td0.Id = "TD_axis";
            td0.InnerText = "軸番号";

            if(NumOfHorse> 11)
                td0.SetAttribute("colspan","20");
            else
            {
                int x1 = (NumOfHorse - 1) * 2;
                td0.SetAttribute("colspan", x1.ToString());
            }

            td0.SetAttribute("classname", "b_left b_right");
            tr1.AppendChild(td0);
            tbody.AppendChild(tr1);

            // 出走頭数に対して12枠未満？
            int x2;
            // x2 = min(NumOfHorse, 11). The row TR_other gets x2-1 cells labelled @1 upward, so 12
            // or more runners show @1 to @10.
            if(NumOfHorse > 11) 
                x2 = 11;
            else
                x2 = NumOfHorse;

            tr1 = m_Browser.webBrowser.Document.CreateElement("tr");
            tr1.Id = "TR_other";
            for (int i = 1; i <= x2-1 ;i++ )
            {
                HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                td.SetAttribute("width", "71");
                td.SetAttribute("colspan", "2");
                td.InnerText = "@" + (i).ToString();
                td.SetAttribute("classname", "b_left b_right");
                tr1.AppendChild(td);
            }
            tr1.SetAttribute("classname", "b_left b_right");
            tbody.AppendChild(tr1);

            //--------------------------
            int low2;
            int dd;

            // low2 starts at 12. The row count is fixed at 18 whatever the runner count, so rows
            // that lie wholly past the triangle hold only blank or second-block cells.
            low2 = 12;           // low初期値
            dd = 18;

            // Rows start at i=1. Row i pairs column j's first horse j+1 with j+i+2, so row 1
            // column 0 pairs 1 with 3.
            for (int i = 1; i <= dd; i++)
            {
                //--------------------
                //１行ずつ書く

                int jjj = 0;
                tr1 = m_Browser.webBrowser.Document.CreateElement("tr");

                int x1;

                // x1 is 10 above 11 runners and NumOfHorse-1 otherwise, which matches the number
                // of TR_other header cells.
                if (NumOfHorse > 11)
                    x1 = 10;
                else
                    x1 = x2 - 1;


                for (int j = 0; j < x1; j++)
                {
                    // 11番（枠は12枠）か？
                    if (j + i + 1 < NumOfHorse)
                    {
                        //------------
                        // １個隣
                        //------------
                        // オッズの区切線(interval)
                        HtmlElement td2 = m_Browser.webBrowser.Document.CreateElement("span");

                        // オッズ
                        if (j == 0)
                        {
                            // Every slot, pair or not, is wrapped in a span. Its id is the span
                            // prefix plus the four-digit number i + j*NumOfHorse, built up through
                            // intWide. With 12 runners, row 3 column 2 gives 27, so 0027.
                            td2.Id = OddConst.getOddTagID(OddConst.OddTagIDType.span) + (i).ToString("0000");
                            intWide = i;
                        }
                        else
                        {
                            td2.Id = OddConst.getOddTagID(OddConst.OddTagIDType.span) + (intWide + NumOfHorse).ToString("0000");
                            intWide = intWide + NumOfHorse;
                        }

                        HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                        td.SetAttribute("width", "19");
                        // The number cell shows the second horse j+i+2. It shares the span with
                        // the odds cell, whose Name and Id carry key (j+1, i+j+2) and whose text
                        // is @ followed by that key.
                        td.InnerText = (j + 2 + i).ToString();
                        // 列-1 <- 一列目か
                        if (j == 0)
                            td.SetAttribute("classname", "th2 b_left");
                        else
                            td.SetAttribute("classname", "th2");

                        td2.AppendChild(td);

                        td = m_Browser.webBrowser.Document.CreateElement("td");
                        td.Name = (j + 1).ToString("00") + (i + j + 2).ToString("00");
                        td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.odds) + (j + 1).ToString("00") + (i + j + 2).ToString("00");
                        td.InnerText = "@" + (j + 1).ToString("00") + (i + j + 2).ToString("00");
                        td.SetAttribute("classname", "txt-r");
                        td.SetAttribute("width", "52");

                        td.Click += new HtmlElementEventHandler(odds_Click);

                        td2.AppendChild(td);
                        
                        //--------------------
                        tr1.AppendChild(td2);
                    }
                    else
                    {
                        // オッズの区切線(interval)
                        HtmlElement td2 = m_Browser.webBrowser.Document.CreateElement("span");

                        // オッズ
                        if (j == 0)
                        {
                            td2.Id = OddConst.getOddTagID(OddConst.OddTagIDType.span) + (i).ToString("0000");
                            intWide = i;
                        }
                        else
                        {
                            td2.Id = OddConst.getOddTagID(OddConst.OddTagIDType.span) + (intWide + NumOfHorse).ToString("0000");
                            intWide = intWide + NumOfHorse;
                        }

                        HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");

                        td.SetAttribute("width", "71px");
                        td.SetAttribute("colspan", "2");

                        // 対角線の下側か？
                        if (j + i == NumOfHorse)
                        {
                            // Diagonal rules follow the 馬連 table with 12 in place of 11. The last
                            // column here is x2-2 because only x2-1 columns are drawn.
                            if (low2 < NumOfHorse)
                            {
                                if (j == x2 - 2)
                                    td.SetAttribute("classname", "b_none_r");
                            }
                            else if (low2 == NumOfHorse)
                            {
                                if (NumOfHorse != 12)
                                    td.SetAttribute("classname", "b_none_b");
                                else
                                    td.SetAttribute("classname", "b_none_r b_none_b");
                            }
                            else
                            {
                                td.SetAttribute("classname", "b_none_r b_none_b");
                            }
                        }
                        // 次の b_none_b があるか？
                        else if (j + i - 1 == NumOfHorse)
                        {
                            // One step past the diagonal, the cell heads horse low2 unless there
                            // are exactly 12 runners. low2 advances either way.
                            if (low2 <= NumOfHorse)
                            {
                                if (NumOfHorse != 12)
                                {
                                    td.SetAttribute("classname", chose_wide(low2));
                                    // Second-block headers in this table also carry an isHeader
                                    // attribute set to true.
                                    td.SetAttribute("isHeader", "true");
                                    td.InnerText = low2.ToString();
                                }
                                else
                                    td.SetAttribute("classname", "b_none_r b_none_b");
                            }
                            else
                                td.SetAttribute("classname", "b_none_r b_none_b");

                            low2++;
                        }
                        // 空欄
                        else if (j + i > NumOfHorse)
                        {
                            // Past NumOfHorse+1 the slot stays blank. Otherwise it holds number
                            // low2-1 and pair (low2-jjj-2, low2-1), as in the 馬連 table.
                            if (low2 > NumOfHorse + 1)
                            {
                                td.SetAttribute("classname", "b_none_r b_none_b");
                            }
                            else
                            {
                                // The number cell goes into this slot's span, and the odds cell
                                // follows it there after the branch chain.
                                td = m_Browser.webBrowser.Document.CreateElement("td");
                                td.InnerText = (low2 - 1).ToString();
                                td.SetAttribute("width", "19");

                                // 一個上、一個隣
                                if (j == 0)
                                    td.SetAttribute("classname", "th2 b_left");
                                else
                                    td.SetAttribute("classname", "th2");

                                td2.AppendChild(td);

                                td = m_Browser.webBrowser.Document.CreateElement("td");
                                // jjj lowers the first horse for each later second-block pair in
                                // the same row, as in the 馬連 table.
                                td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.odds) + (low2 - jjj - 2).ToString("00") + (low2 - 1).ToString("00");
                                td.Name = (low2 - jjj - 2).ToString("00") + (low2 - 1).ToString("00");
                                td.InnerText = "@" + (low2 - jjj - 2).ToString("00") + (low2 - 1).ToString("00");
                                td.SetAttribute("classname", "txt-r");
                                td.SetAttribute("width", "52");

                                td.Click += new HtmlElementEventHandler(odds_Click);

                                //----------------
                                jjj++;
                            }
                        }
                        else
                        {
                            // The remaining case, j+i equal to NumOfHorse-1, is a borderless cell.
                            td.SetAttribute("classname", "b_none_r b_none_b");
                        }

                        // Whatever the branch, the last cell built goes into the span, and the
                        // span, not the cell, is appended to the row.
                        td2.AppendChild(td);
                        tr1.AppendChild(td2);
                    }
                }

                tbody.AppendChild(tr1);
            }
        }
    }
}
