/*
 * Builds and fills the HTML odds tables of the WebBrowser document hosted in TateOddWindow, with
 * one method per bet type. Layout methods create rows, td cells and spans, give them IDs that join
 * an OddConst.getOddTagID prefix to a zero-padded number, and attach click handlers. Fill methods
 * find elements by those IDs or by fixed IDs and write combinations, odds and inline styles from
 * m_DispContentsList. Each method parses the horse count again from m_Odd.AllOddData.SyussoTosu,
 * and m_dispPages decides which combinations get the highlight background. The elements a fill
 * method reads must be in the document before it runs.
 */
using System;
using System.Windows.Forms;
using Com.Solvaza.DataClass;
using Com.Solvaza.TorrelinInterface;

namespace Com.Solvaza.Odd {
    /// <summary>
    /// オッズ画面共通処理
    /// </summary>
    public partial class TateOddWindow : UserControl, BaseInterface {

        /// <summary>
        /// 3連複用
        /// 
        /// 3連の表示順序が変わる＆数字の昇順で並ばない
        /// </summary>
        public virtual void SetDataSanhukuList()
        {
            // The axis horse is read from the first two characters of Cmb_NumberXY.Text, so that text must
            // start with a two-digit horse number or int.Parse throws.
            int Axis_Torrelin = int.Parse(Cmb_NumberXY.Text.Substring(0, 2));
            // Fills the trio view around one axis: first the axis cell, then the row of partner
            // numbers, then every odds span in ID order. HorseCount stays 0 if SyussoTosu does not
            // parse, and the CNT % HorseCount test below would then divide by zero, so a positive
            // count is a precondition.
            int HorseCount = 0;
            int.TryParse(m_Odd.AllOddData.SyussoTosu, out HorseCount);
            //軸馬
            HtmlElement elem = m_Browser.webBrowser.Document.GetElementById("TD_axis");
            // The axis number is written without a leading zero, so combo text that starts with
            // "03" shows as 3.
            elem.InnerText = Axis_Torrelin.ToString();
            string strClassname = chose_wide(Axis_Torrelin);
            elem.SetAttribute("classname", strClassname + " b_left");

            //相手馬の設定
            elem = m_Browser.webBrowser.Document.GetElementById("TR_other");
            // InputTorrelin runs separately from i so the axis number can be skipped without leaving an
            // empty cell. With axis 3, the cells read 1, 2, 4, 5 and so on.
            for (int i = 0, InputTorrelin = 1; i < elem.Children.Count; i++)
            {
                // InputTorrelin grows by exactly one per cell, so it can equal the axis at most
                // once and a single if is enough. The cell count of TR_other, not HorseCount, sets
                // how many numbers are written.
                if (InputTorrelin == Axis_Torrelin)
                {
                    // このタイミングで、軸馬を飛ばす
                    InputTorrelin++;
                }

                elem.Children[i].InnerText = InputTorrelin.ToString();
                strClassname = chose_wide(InputTorrelin);
                // Only the first partner cell gets b_left, the same extra class the axis cell
                // received.
                if (i == 0)
                {
                    strClassname += " b_left";
                }
                elem.Children[i].SetAttribute("classname", strClassname);
                InputTorrelin++;
            }

            // These flags form a state that resets for each page row. Spans before the first
            // single-child span of a row are first-row data read from m_DispContentsList[i]. Spans
            // after it are second-row data read from m_DispContentsList[InputCnt].
            bool IsHead = false;            //行の頭 
            bool IsSetMidLabel = false;     //1行目はラベル無し、2行目はラベルあり
            // AheadSetCount grows by one each time a second-row block starts. It shrinks both the
            // label number and the start index into m_DispContentsList for the next block.
            int AheadSetCount = 0;          //2行目設定時に使用する1行目の使用済みの個数
            // PreElem is the span handled in the previous pass, of any kind. The first second-row
            // cell writes its label into it, so that cell can never be the first span of the walk.
            HtmlElement PreElem = null;                 //現在の要素の一個前の要素を保持している

            // CNT counts spans in the page, and i counts entries used from m_DispContentsList. They drift apart
            // because header spans and second-row spans do not use up an i.
            int CNT = 0;                    //調べたデータの数
            // InputCnt indexes m_DispContentsList for second-row cells on its own track. Its start of m_DispContentsList.Count is
            // adjusted down by AheadSetCount before any use.
            for(int i = 0, InputCnt = m_DispContentsList.Count; i < m_DispContentsList.Count; i++)
            {
                //１行の中でリセットする
                if (CNT % HorseCount == 0)
                {
                    // Every HorseCount spans (CNT of 0, HorseCount, 2 * HorseCount and so on) a
                    // new page row starts, so both flags drop back and the next data spans count
                    // as first-row cells again. AheadSetCount is not reset here and keeps growing
                    // across rows.
                    IsHead = false;
                    IsSetMidLabel = false;
                }

                //3連のスパンエレメントを取得
                elem = m_Browser.webBrowser.Document.GetElementById(OddConst.getOddTagID(OddConst.OddTagIDType.span) + (CNT + 1).ToString("0000"));

                // The spans are numbered from 0001 with no gaps, so the first missing ID ends the
                // fill even if m_DispContentsList has entries left over.
                if (elem == null)
                {
                    //未設定なら抜ける
                    break;

                }


                // A span with exactly one child is a header or label cell, not an odds cell. Odds
                // cells are read below as a number child at index 0 and an odds child at index 1.
                if (elem.Children.Count == 1)
                {
                    // Undoing the loop's i++ keeps the same m_DispContentsList entry for the next
                    // span, so header spans use up no data.
                    i--; //カウントアップ抑制

                    // From here on, data spans in this page row are handled as second-row cells
                    // until the row resets at the next multiple of HorseCount.
                    if (!IsHead)
                    {
                        //1行目の初めて
                        IsHead = true;
                    }

                    //ヘッダには相手の頭数を表示する
                    if (elem.Children[0].GetAttribute("isHeader").Equals("true"))
                    {
                        // The header shows how many partners there are. With 12 horses and axis 5
                        // it shows 12; with axis 12 the branch below lowers it to 11. An axis
                        // below HorseCount keeps the full count.
                        string HeadStr = HorseCount.ToString();
                        if (Axis_Torrelin == HorseCount)
                        {
                            HeadStr = (HorseCount - 1).ToString();
                        }
                        elem.Children[0].InnerText = HeadStr;
                    }

                }
                else
                {
                    //1行目のデータ
                    if (!IsHead)
                    {
                        // Umakumi is read as three two-digit horse numbers, so "030507" gives t1 =
                        // 3, t2 = 5 and t3 = 7. A shorter or non-numeric string throws here.
                        int t1, t2, t3;
                        t1 = int.Parse(m_DispContentsList[i].Umakumi.Substring(0, 2));
                        t2 = int.Parse(m_DispContentsList[i].Umakumi.Substring(2, 2));
                        t3 = int.Parse(m_DispContentsList[i].Umakumi.Substring(4, 2));
                        string disp = null;
                        // The cell shows the larger of the two numbers that are not the axis. With
                        // "030507" and axis 5, t2 matches and 7 is shown; axis 3 also shows 7, and
                        // axis 7 shows 5.
                        if (t1 == Axis_Torrelin)
                        {
                            if (t2 > t3) disp = t2.ToString();
                            else disp = t3.ToString();
                        }
                        else if (t2 == Axis_Torrelin)
                        {
                            if (t1 > t3) disp = t1.ToString();
                            else disp = t3.ToString();
                        }
                        else if (t3 == Axis_Torrelin)
                        {
                            if (t1 > t2) disp = t1.ToString();
                            else disp = t2.ToString();
                        }
                        elem.Children[0].InnerText = disp;


                        // Children[1] receives the odds text from createodds, and Mycomb keeps the
                        // raw six-digit combination on that cell.
                        elem.Children[1].InnerText = createodds(m_DispContentsList[i].Odd);
                        elem.Children[1].SetAttribute("Mycomb", m_DispContentsList[i].Umakumi);
                        string Style = null;
                        float fOdd = 0;
                        // Odds below 10 get red text in the trio view. Text that float.TryParse
                        // cannot read is never red.
                        if (float.TryParse(elem.Children[1].InnerText, out fOdd)
                            && fOdd < 10)
                        {
                            Style = " color : #FF3333;";
                        }
                        // m_dispPages holds the marked combinations. A match adds the highlight background
                        // on top of any red text.
                        if (m_dispPages.Contains(m_DispContentsList[i].Umakumi))
                        {
                            // Style is still null when the text is not red. C# string
                            // concatenation treats null as empty, so the result is then just the
                            // background rule.
                            Style += " background : #FFB299;";
                        }
                        elem.Children[1].Style = Style;

                    }
                    else
                    {
                        //2行目の表示

                        if (!IsSetMidLabel)
                        {
                            //2行目の1つ目のラベルの設定
                            string LabelStr = (HorseCount - AheadSetCount - 1).ToString();
                            // Worked values: with 16 horses, axis 14 and AheadSetCount 0, the
                            // value is 15, and 15 <= 14 is false, so 15 stays. With AheadSetCount
                            // 2 the value is 13, 13 <= 14 is true, and the label becomes 12. An
                            // axis of 11 or below never takes the lower value.
                            if (Axis_Torrelin > 11 && HorseCount - AheadSetCount - 1 <= Axis_Torrelin)
                            {
                                LabelStr = (HorseCount - AheadSetCount - 2).ToString();
                            }
                            // The label goes into the span handled just before this cell. That
                            // span is the header span that switched IsHead on when the header
                            // comes directly before the second-row data.
                            PreElem.Children[0].InnerText = LabelStr;
                         
                            // InputCnt is moved back by the block offset and then by the new
                            // count, which places it at the first m_DispContentsList entry of this second-row
                            // block.
                            InputCnt -= AheadSetCount;

                            // Trace with 120 entries: InputCnt starts at 120. In the first block
                            // AheadSetCount is 0, so InputCnt stays 120, then AheadSetCount
                            // becomes 1 and InputCnt 119. If that block writes one cell, InputCnt
                            // is 120 at the next block, which subtracts 1 and then 2 and starts at
                            // 117.
                            AheadSetCount++;
                            InputCnt -= AheadSetCount;

                            // This is set once per page row, so the label and the InputCnt rewind
                            // happen only for the first second-row cell after the header.
                            IsSetMidLabel = true;
                        }

                        //2行目データ
                        int t1, t2, t3;

                        // Second-row cells read m_DispContentsList[InputCnt], not m_DispContentsList[i]. InputCnt must therefore
                        // stay inside 0..m_DispContentsList.Count-1, or the indexer throws.
                        t1 = int.Parse(m_DispContentsList[InputCnt].Umakumi.Substring(0, 2));
                        // The same axis rule as in the first row picks the partner shown, but from
                        // the entry at InputCnt.
                        t2 = int.Parse(m_DispContentsList[InputCnt].Umakumi.Substring(2, 2));
                        t3 = int.Parse(m_DispContentsList[InputCnt].Umakumi.Substring(4, 2));
                        string disp = null;
                        if (t1 == Axis_Torrelin)
                        {
                            if (t2 > t3) disp = t2.ToString();
                            else disp = t3.ToString();
                        }
                        else if (t2 == Axis_Torrelin)
                        {
                            if (t1 > t3) disp = t1.ToString();
                            else disp = t3.ToString();
                        }
                        else if (t3 == Axis_Torrelin)
                        {
                            if (t1 > t2) disp = t1.ToString();
                            else disp = t2.ToString();
                        }

                        elem.Children[0].InnerText = disp;


                        // Second-row cells follow the same Mycomb, red-below-10 and
                        // marked-background rules as first-row cells, applied to
                        // m_DispContentsList[InputCnt].
                        elem.Children[1].InnerText = createodds(m_DispContentsList[InputCnt].Odd);
                        elem.Children[1].SetAttribute("Mycomb", m_DispContentsList[InputCnt].Umakumi);
                        string Style =null;
                        float fOdd = 0;
                        if (float.TryParse(elem.Children[1].InnerText, out fOdd)
                            && fOdd < 10)
                        {
                            Style = " color : #FF3333;";
                        }
                        if (m_dispPages.Contains(m_DispContentsList[InputCnt].Umakumi))
                        {
                            Style += " background : #FFB299;";
                        }
                        elem.Children[1].Style = Style;



                        // InputCnt moves forward by one per second-row cell, so the later cells of
                        // a block read consecutive entries.
                        InputCnt++;

                        // i is held in place for second-row cells and only first-row cells advance
                        // it. The loop therefore ends when first-row cells have used every entry
                        // or when a span ID is missing.
                        i--;
                    }


                }



                // PreElem and CNT advance for every span, header and data alike, which keeps the
                // next span ID and the row reset in step with the page.
                PreElem = elem;
                CNT++;
            }

        }


        /// <summary>
        /// 3連複の人気順一覧表示
        /// </summary>
        private void SetOddListLayout()
        {
            //人気、馬連の組み合わせ、オッズの設定
            for (int i = 0; i < m_DispContentsList.Count && i < 120; i++)
            {
                // Writes the trio popularity list into spans numbered from 0001, the same IDs
                // MakeLayoutList creates. At most 120 entries are written, the size MakeLayoutList
                // uses for trio. If there are fewer entries, the remaining cells are left
                // unchanged.
                HtmlElement elem = m_Browser.webBrowser.Document.GetElementById(OddConst.getOddTagID(OddConst.OddTagIDType.ninki) + (i + 1).ToString("0000"));
                // The popularity cell sits outside the span, so it is found by its own ninki ID
                // with the same number.
                elem.InnerText = trimtext(m_DispContentsList[i].Ninki);
                elem = m_Browser.webBrowser.Document.GetElementById(OddConst.getOddTagID(OddConst.OddTagIDType.span) + (i + 1).ToString("0000"));
                elem.SetAttribute("Mycomb", m_DispContentsList[i].Umakumi);
                // The six-digit Umakumi is shown with hyphens and keeps its leading zeros, so
                // "030507" becomes "03-05-07".
                elem.Children[0].InnerText = m_DispContentsList[i].Umakumi.Substring(0, 2)
                    + "-"
                    + m_DispContentsList[i].Umakumi.Substring(2, 2)
                    + "-"
                    + m_DispContentsList[i].Umakumi.Substring(4, 2);
                elem.Children[1].InnerText = createodds(m_DispContentsList[i].Odd);
                // Style builds up across both cells. The combination cell gets only the marked
                // background. The odds cell gets that background plus red text when the odds are
                // below 10, so a marked entry at 5.2 shows both on the odds cell.
                string Style = null;
                if (m_dispPages.Contains(m_DispContentsList[i].Umakumi))
                {
                    Style += " background : #FFB299;";
                }
                elem.Children[0].Style = Style;

                float fOdd = 0;
                if (float.TryParse(elem.Children[1].InnerText, out fOdd)
                    && fOdd < 10)
                {
                    Style += " color : #FF3333;";
                }

                elem.Children[1].Style = Style;
            }
        }



        /// <summary>
        /// 3連単用
        /// 
        /// 人気の表示を上下2段に分ける
        /// 
        /// 軸の表示
        /// </summary>
        public virtual void SetDataSantanList() { 
                                                //1着の馬を取得する
            int Place = int.Parse( Common.CMN.vrWtoS( Cmb_NumberX.Text.Substring(0, 1)));
            /*
                軸（変化しない値）
                 */
            int Axis_Torrelin = int.Parse(Cmb_NumberXY.Text.Substring(0, 2));
            // Fills the trifecta grid around one axis, block by block. Each range has an axis row,
            // a row of partner numbers and HorseCount - 1 odds rows, found by IDs that end in the
            // two-digit range and row numbers. Place comes from the first character of
            // Cmb_NumberX.Text after Common.CMN.vrWtoS and picks the 着 labels. HorseCount follows
            // the same TryParse rule as in the trio method.
            int HorseCount = 0;
            int.TryParse(m_Odd.AllOddData.SyussoTosu, out HorseCount);

            // HorseCount / 11 + 1 blocks are drawn: 10 horses give one block, 11 to 21 horses give
            // two, and 22 give three. Each block needs its own TR_rank_axis, TR_other and TR_odds
            // elements in the page.
            for (int range = 0; range < HorseCount / 11 + 1; range++)
            {
                HtmlElement elem = m_Browser.webBrowser.Document.GetElementById("TR_rank_axis" + range.ToString("00"));
               
                // 1着または、２着の表示
                for (int i = 0; i < elem.Children.Count; i++)
                {
                   
                    // The first cell shows Place followed by 着 at a fixed width of 25. Every other
                    // cell of the axis row repeats the axis number with the chose_wide class.
                    if (i == 0)
                    {
                       // 1着または、２着の表示
                        elem.Children[0].InnerText = Place.ToString()+"着";
                        elem.Children[0].SetAttribute("width","25");
                    }
                    else
                    {
                        //軸の表示
                        elem.Children[i].InnerText = Axis_Torrelin.ToString();

                        string strClassname = chose_wide(Axis_Torrelin);
                        elem.Children[i].SetAttribute("classname", strClassname);
                    }
                }


                // skipAxis_Torrelin_Cnt is the first partner number written in this block. It is 1
                // in block 0; in later blocks it is 11 when the axis is below 11, and 10
                // otherwise.
                int skipAxis_Torrelin_Cnt = 1;
                /*
                    11頭以上の時用の処理
                 */

                if (range >0)
                {
                    if (Axis_Torrelin < 11)
                    {
                        skipAxis_Torrelin_Cnt = 11;
                    }
                    else if(Axis_Torrelin >= 11)
                    {
                        skipAxis_Torrelin_Cnt = 10;
                    }
                }
                elem = m_Browser.webBrowser.Document.GetElementById("TR_other" + range.ToString("00"));
                //2着に表示する人気
                for (int i = 0, set = skipAxis_Torrelin_Cnt; i < elem.Children.Count; i++)
                {
                    // The label cell shows 2着 when Place is 1 and 1着 otherwise. The set-- cancels
                    // the set++ at the end of the pass, so the first numbered cell starts at the
                    // block's start value.
                    if (i == 0)
                    {
                    // 1着または、２着の表示
                        if (Place == 1)
                        {
                            elem.Children[0].InnerText = "2着";
                        }
                        else
                        {
                            elem.Children[0].InnerText = "1着";
                        }

                        set--;
                    }
                    else
                    {
                        // Trace for block 0 with axis 3: the cells read 1 and 2, then set meets 3
                        // and jumps to 4, followed by 5 and so on.
                        if (set == Axis_Torrelin)
                        {
                            set++;
                        }
                        elem.Children[i].InnerText = set.ToString();

                        //2着または、1着の人気背景設定
                        string strClassname = chose_wide(set);
                        elem.Children[i].SetAttribute("classname", strClassname);
                    }
                   
    
                    set++;
                }

                // These counters are reset for each range. NinkiCNT is the row number used in the
                // TR_odds ID, Inki is the number shown in header cells, UmabanCNT is the index
                // into m_DispContentsList, and YUmabanCount counts the odds cells handled so far
                // in the block.
                int NinkiCNT = 1;
                int Inki = 1;
                int UmabanCNT = 0;//組み合わせのインデックス
                int YUmabanCount = 0;
                // HorseCount - 1 rows are built per block. For 12 horses these are rows 01 to 11,
                // so block 0 uses TR_odds0001 to TR_odds0011.
                while (NinkiCNT <= HorseCount - 1)
                {
                    // ID example: range 1 and row 4 give TR_odds0104.
                    elem = m_Browser.webBrowser.Document.GetElementById("TR_odds" + range.ToString("00") + NinkiCNT.ToString("00"));
                    //1列目
                    if (NinkiCNT == 1)
                    {
                        // 1着または、２着の表示
                        if (Place == 3)
                        {
                             elem.Children[0].InnerText = "2着";
                        }
                        else
                        {
                            elem.Children[0].InnerText = "3着";

                        }
                    }

                    // Inki jumps past the axis number. With axis 3, rows 1 to 4 show 1, 2, 4 and
                    // 5, because row 3 adds one here before the row's own increment.
                    if (NinkiCNT == Axis_Torrelin)
                    {
                        Inki++;
                    }
                    //組み合わせに使用する人気の飛ばし方

                    if (NinkiCNT != 1 && range == 0)
                    {
                        UmabanCNT = NinkiCNT - 2;
                    }
                    else if (NinkiCNT == 1 && range == 1)
                    {
                        UmabanCNT = (HorseCount-2) * 9 ;
                    }
                    else if (NinkiCNT <= 9 && range == 1)
                    {
                        UmabanCNT = (HorseCount-2) * 9 + (NinkiCNT - 1);
                    }
                    else if (NinkiCNT > 9 && range == 1)
                    {
                        UmabanCNT = (HorseCount-2) * 9 + (NinkiCNT - 2);
                    }

                    for (int i = 0; i < elem.Children.Count; i++)
                    {
                      
                        if (NinkiCNT == 1)
                        {
                            if (i % 2 == 1)
                            {
                                //1行目は1,3,5･･･列目に人気表示
                                elem.Children[i].InnerText = Inki.ToString();

                                elem.Children[i].SetAttribute("classname", "th2");
                            }
                            else
                            {
                                if (i != 0)
                                {
                                    //偶数の時に値の表示
                                    if (YUmabanCount == 0 && range == 0)
                                    {
                                        // Only the very first odds cell of block 0 is left blank.
                                        // UmabanCNT still advances below, so that entry is skipped
                                        // and is not shown later.
                                        elem.Children[i].InnerText = "";
                                    }
                                    else
                                    {
                                        // m_DispContentsList must hold every index reached here. With a stride of
                                        // HorseCount - 2, the last column reaches about
                                        // (HorseCount - 2) times the column count.
                                        elem.Children[i].SetAttribute("Mycomb", m_DispContentsList[UmabanCNT].Umakumi);
                                        elem.Children[i].InnerText = createodds(m_DispContentsList[UmabanCNT].Odd);

                                        string Style = null;
                                        float fOdd = 0;
                                        // The trifecta grid marks odds below 50 in red, a higher
                                        // threshold than the 10 used for trio.
                                        if (float.TryParse(elem.Children[i].InnerText, out fOdd)
                                            && fOdd < 50)
                                        {
                                            Style += " color : #FF3333;";
                                        }
                                        if (m_dispPages.Contains(m_DispContentsList[UmabanCNT].Umakumi))
                                        {
                                            Style += " background : #FFB299;";
                                        }
                                        elem.Children[i].Style = Style;
                                    }

                                    // One column to the right is HorseCount - 2 entries further on
                                    // in m_DispContentsList.
                                    UmabanCNT += HorseCount - 2;

                                    // YUmabanCount counts blank cells too, which is why only the
                                    // first row-1 odds cell of block 0 is ever blanked.
                                    YUmabanCount++;

                                }
                            }
                        }
                        else
                        {
                            //2行目以降は0,2,4･･･列目に人気表示
                            if (i % 2 == 0)
                            {
                                //偶数の時に人気の表示
                                elem.Children[i].InnerText = Inki.ToString();

                                elem.Children[i].SetAttribute("classname", "th2");


                            }
                            else
                            {
                                /*
                                 １行目２行目の人気に入る人気をスキップするようにする
                                 */
                                if ((NinkiCNT*2)-i == 1 && range == 0
                                    ||(NinkiCNT * 2) - i == 19 && range == 1)
                                {
                                    // A cell is blank in block 0 when i equals 2 * NinkiCNT - 1
                                    // (row 3 blanks cell 5), and in block 1 when i equals 2 *
                                    // NinkiCNT - 19 (row 10 blanks cell 1).
                                    elem.Children[i].InnerText = "";

                                    // After a blank cell the index moves by HorseCount - 1 instead
                                    // of HorseCount - 2, one entry further than a filled cell
                                    // moves it.
                                    UmabanCNT += (HorseCount - 1);
                                    
                                }
                                else
                                {
                                    //奇数の時に値の表示
                                    elem.Children[i].InnerText = createodds(m_DispContentsList[UmabanCNT].Odd);
                                    // The background is added before the red rule here, so a
                                    // marked cell under 50 gets both.
                                    elem.Children[i].SetAttribute("Mycomb", m_DispContentsList[UmabanCNT].Umakumi);

                                    string Style = null;
                                    if (m_dispPages.Contains(m_DispContentsList[UmabanCNT].Umakumi))
                                    {
                                        Style += " background : #FFB299;";
                                    }
                                    float fOdd = 0;
                                    if (float.TryParse(elem.Children[i].InnerText, out fOdd)
                                        && fOdd < 50)
                                    {
                                        Style += " color : #FF3333;";
                                    }
                                    elem.Children[i].Style = Style;
                                    // A filled cell moves the index one column over by HorseCount
                                    // - 2 entries, the same stride used in row 1.
                                    UmabanCNT += (HorseCount - 2);

                                }
                                YUmabanCount++;
                            }
                        }

                    }

                    // Both counters advance once per row. Inki may already have gained one extra
                    // at the axis row and stays one ahead from then on.
                    NinkiCNT++;
                    Inki++;

                }
            }

        }

        /// <summary>
        /// 3連単に使用
        /// </summary>
        private void SetOddListLayout_Sanren()
        {
            //人気、馬連の組み合わせ、オッズの設定
            for (int i = 0; i < m_DispContentsList.Count && i < 120; i++)
            {
                // Writes the trifecta popularity list with the same ID walk as SetOddListLayout:
                // up to 120 entries, the popularity in the ninki cell, and the combination and
                // odds inside the span.
                HtmlElement elem = m_Browser.webBrowser.Document.GetElementById(OddConst.getOddTagID(OddConst.OddTagIDType.ninki) + (i + 1).ToString("0000"));
                elem.InnerText = trimtext(m_DispContentsList[i].Ninki);
                elem = m_Browser.webBrowser.Document.GetElementById(OddConst.getOddTagID(OddConst.OddTagIDType.span) + (i + 1).ToString("0000"));
                // The parts are joined with arrows, so "030507" shows as "03→05→07".
                elem.Children[0].InnerText = m_DispContentsList[i].Umakumi.Substring(0, 2)
                    + "→"
                    + m_DispContentsList[i].Umakumi.Substring(2, 2)
                    + "→"
                    + m_DispContentsList[i].Umakumi.Substring(4, 2);
                elem.Children[1].InnerText = createodds(m_DispContentsList[i].Odd);
                elem.SetAttribute("Mycomb", m_DispContentsList[i].Umakumi);

                // The combination cell gets only the marked background. The odds cell gets that
                // background plus red text below 50.
                string Style = null;
                if (m_dispPages.Contains(m_DispContentsList[i].Umakumi))
                {
                    Style += " background : #FFB299;";
                }
                elem.Children[0].Style = Style;


                float fOdd = 0;
                if (float.TryParse(elem.Children[1].InnerText, out fOdd)
                    && fOdd < 50)
                {
                    Style += " color : #FF3333;";
                }
                elem.Children[1].Style = Style;
            }
        }


        /// <summary>
        /// 単勝・複勝
        /// </summary>
        private void SetOddListLayout_Row()
        {
            // Builds one empty table row per horse for win and place odds, numbered 1 to
            // HorseCount. A zero or unparsable count adds no rows.
            int HorseCount = 0;
            int.TryParse(m_Odd.AllOddData.SyussoTosu, out HorseCount);


            for (int i = 1; i <= HorseCount; i++)
            {
                string TRstr = "TR00" + i.ToString("00");
                HtmlElement elements;
                if (Common.CMN.isVertical)
                {
                    // In vertical mode, horses 1 to 12 go to odds1 and horses from 13 go to odds2,
                    // which is then set to display:inline. Otherwise every row goes to odds1. For
                    // 18 horses, six rows end up in odds2.
                    if (i <= 12)
                    {
                        elements = m_Browser.webBrowser.Document.GetElementById("odds1");
                    }
                    else
                    {
                        elements = m_Browser.webBrowser.Document.GetElementById("odds2");
                        elements.Style = "display:inline;";
                    }

                }
                else
                {
                    elements = m_Browser.webBrowser.Document.GetElementById("odds1");

                }
                //人気、馬連の組み合わせ、オッズの設定
                {

                    // Every ID in the row ends in the two-digit horse number. Horse 7 gives row
                    // TR0007 and cells named prefix + "07", so fill code can reach each horse's
                    // cells directly.
                    HtmlElement temp0 = m_Browser.webBrowser.Document.CreateElement("tr");
                    temp0.Id = TRstr;

                    HtmlElement temp = m_Browser.webBrowser.Document.CreateElement("td");
                    temp.Id = OddConst.getOddTagID(OddConst.OddTagIDType.ninki) + i.ToString("00");
                    temp.SetAttribute("classname", "th2");
                    temp.SetAttribute("width", "28");
                    temp0.AppendChild(temp);

                    HtmlElement temp1 = m_Browser.webBrowser.Document.CreateElement("td");
                    temp1.Id = OddConst.getOddTagID(OddConst.OddTagIDType.umaban) + i.ToString("00");
                    temp0.AppendChild(temp1);

                    HtmlElement temp2 = m_Browser.webBrowser.Document.CreateElement("td");
                    // Name repeats the two-digit horse number on the name cell and on the
                    // clickable cells.
                    temp2.Name = i.ToString("00");
                    temp2.Id = OddConst.getOddTagID(OddConst.OddTagIDType.name) + i.ToString("00");
                    temp2.SetAttribute("classname", "txt-l");
                    temp0.AppendChild(temp2);

                    HtmlElement temp3 = m_Browser.webBrowser.Document.CreateElement("td");
                    temp3.Name = i.ToString("00");
                    temp3.Id = OddConst.getOddTagID(OddConst.OddTagIDType.tan) + i.ToString("00");
                    temp3.SetAttribute("classname", "txt-r");
                    // The win odds cell gets tan_Click. The low, hyphen and high cells of the
                    // place odds all share fukuOdds_Click, so a click anywhere in the place range
                    // reaches the same handler. Each clickable cell also gets an empty span child.
                    temp3.Click += new HtmlElementEventHandler(tan_Click);
                    HtmlElement span = m_Browser.webBrowser.Document.CreateElement("span");
                    temp3.AppendChild(span);
                    temp0.AppendChild(temp3);

                    HtmlElement temp4 = m_Browser.webBrowser.Document.CreateElement("td");
                    temp4.Name = i.ToString("00");
                    temp4.Id = OddConst.getOddTagID(OddConst.OddTagIDType.lodds) + i.ToString("00");
                    temp4.SetAttribute("classname", "odds_noline txt-r");
                    temp4.SetAttribute("width", "66");
                    temp4.Click += new HtmlElementEventHandler(fukuOdds_Click);
                    span = m_Browser.webBrowser.Document.CreateElement("span");
                    temp4.AppendChild(span);
                    temp0.AppendChild(temp4);

                    HtmlElement temp5 = m_Browser.webBrowser.Document.CreateElement("td");
                    temp5.Name = i.ToString("00");
                    temp5.InnerText = "-";
                    temp5.Id = OddConst.getOddTagID(OddConst.OddTagIDType.hyphen) + i.ToString("00");
                    temp5.SetAttribute("classname", "odds_noline");
                    temp5.SetAttribute("width", "8");
                    temp5.Click += new HtmlElementEventHandler(fukuOdds_Click);
                    span = m_Browser.webBrowser.Document.CreateElement("span");
                    temp5.AppendChild(span);
                    temp0.AppendChild(temp5);

                    HtmlElement temp6 = m_Browser.webBrowser.Document.CreateElement("td");
                    temp6.Name = i.ToString("00");
                    temp6.Id = OddConst.getOddTagID(OddConst.OddTagIDType.hodds) + i.ToString("00");
                    temp6.SetAttribute("classname", "txt-r");
                    temp6.SetAttribute("width", "66");
                    temp6.Click += new HtmlElementEventHandler(fukuOdds_Click);
                    span = m_Browser.webBrowser.Document.CreateElement("span");
                    temp6.AppendChild(span);
                    temp0.AppendChild(temp6);


                    // Rows go into the first child of the target element, so odds1 and odds2 must
                    // already contain one. Each call appends rows again.
                    elements.Children[0].AppendChild(temp0);
                }

            }

        }

        /// <summary>
        /// 人気順一覧のレイアウト作成
        /// </summary>
        private void MakeLayoutList(bool isTtan)
        {
            // Builds the popularity-list tables for the current bet type. ListCount cells are laid
            // out column by column into tables of RowCount rows and ColCount columns, and any cell
            // numbered past ListCount is hidden. Cells start with placeholder text and IDs
            // numbered from 0001, which the list fill methods later look up.
            int ListCount = 0;
            int TableCount = 0;
            int LastColumn = 0;
            // isTtan picks the row count; it is m_ItemLength when true and m_YoutoLine when false. Wide always uses 3
            // columns, since each of its odds cells is wider.
            int RowCount = isTtan ? m_ItemLength : m_YoutoLine;
            int ColCount = m_dispShikibetu == Common.ClassConst.SikibetuType.quiPlace ? 3 : m_Items;

            //式別ごとの組み合わせ数
            if (m_dispShikibetu == Common.ClassConst.SikibetuType.bracket)
            {
                // The counts per type are bracket 36, quinella and wide 153, exacta 306, and trio
                // and trifecta 120. Any other type leaves ListCount at 0, which builds no tables.
                ListCount = 36;
            }
            else if (m_dispShikibetu == Common.ClassConst.SikibetuType.quinella || m_dispShikibetu == Common.ClassConst.SikibetuType.quiPlace)
            {
                ListCount = 153;
            }
            else if (m_dispShikibetu == Common.ClassConst.SikibetuType.exacta)
            {
                ListCount = 306;
            }
            else if (m_dispShikibetu == Common.ClassConst.SikibetuType.trio)
            {
                ListCount = 120;
            }
            else if (m_dispShikibetu == Common.ClassConst.SikibetuType.trifecta)
            {
                ListCount = 120;
            }

            // This is a rounded-up division. With RowCount 20 and ColCount 3, each table holds 60
            // cells, so 153 entries need 3 tables. RowCount and ColCount must be positive, or this
            // divides by zero.
            TableCount = ListCount % (RowCount * ColCount) == 0 ? ListCount / (RowCount * ColCount) : ListCount / (RowCount * ColCount) + 1;
            // This is the zero-based index of the last column holding data, counted across all
            // tables. 153 entries over 20 rows give 7 (remainder 13), while 120 over 20 give 5
            // because there is no partial column.
            LastColumn = ListCount % RowCount == 0 ? ListCount / RowCount - 1 : ListCount / RowCount;

            for (int t = 0; t < TableCount; t++)
            {
                HtmlElement table = m_Browser.webBrowser.Document.CreateElement("table");
                table.SetAttribute("border", "0");
                table.SetAttribute("cellpadding", "0");
                table.SetAttribute("cellspacing", "0");
                // With table-layout fixed, the widths given to the header cells below decide the
                // column widths.
                table.Style = "table-layout: fixed;";
                HtmlElement tbody = m_Browser.webBrowser.Document.CreateElement("tbody");
                HtmlElement tr = m_Browser.webBrowser.Document.CreateElement("tr");
                tbody.AppendChild(tr);
                HtmlElement para;

                //ヘッダ行
                for (int c = t * ColCount; c < ColCount + t * ColCount && c <= LastColumn; c++)
                {
                    // Header groups are added only up to LastColumn, so the last table gets
                    // headers just for columns that hold data. In the 153, 20 and 3 case, table 2
                    // covers columns 6 to 8 and gets two groups.
                    HtmlElement th;
                    // For wide, the odds header spans three columns, covering the low, hyphen and
                    // high cells created below.
                    if (m_dispShikibetu == Common.ClassConst.SikibetuType.quiPlace)
                    {
                        th = m_Browser.webBrowser.Document.CreateElement("th");
                        th.InnerText = "人気";
                        th.SetAttribute("width", "25");
                        tr.AppendChild(th);
                        th = m_Browser.webBrowser.Document.CreateElement("th");
                        th.InnerText = "組合せ";
                        th.SetAttribute("width", "73");
                        tr.AppendChild(th);
                        th = m_Browser.webBrowser.Document.CreateElement("th");
                        th.InnerText = "オッズ";
                        th.SetAttribute("width", "86");
                        th.SetAttribute("colspan", "3");
                        tr.AppendChild(th);
                    }
                    else
                    {
                        th = m_Browser.webBrowser.Document.CreateElement("th");
                        th.InnerText = "人気";
                        th.SetAttribute("width", "30");
                        tr.AppendChild(th);
                        th = m_Browser.webBrowser.Document.CreateElement("th");
                        th.InnerText = "組合せ";
                        th.SetAttribute("width", "77");
                        tr.AppendChild(th);
                        th = m_Browser.webBrowser.Document.CreateElement("th");
                        th.InnerText = "オッズ";
                        th.SetAttribute("width", "55");
                        tr.AppendChild(th);
                    }
                }
                table.AppendChild(tbody);
                // Each table is followed by an empty p element, so the tables appear as separate
                // blocks in the body.
                m_Browser.webBrowser.Document.Body.AppendChild(table);
                para = m_Browser.webBrowser.Document.CreateElement("p");
                m_Browser.webBrowser.Document.Body.AppendChild(para);

                //データ行
                for (int r = 0; r < RowCount; r++)
                {
                    tr = m_Browser.webBrowser.Document.CreateElement("tr");
                    // Row IDs continue across tables: with RowCount 20, the first row of table 1
                    // is TR0021.
                    tr.Id = "TR" + (t * RowCount + (r + 1)).ToString("0000");
                    for (int c = 0; c < ColCount; c++)
                    {
                        // Cells are numbered down each column first. With RowCount 20 and ColCount
                        // 3, row 0 of table 0 holds 1, 21 and 41, and row 0 of table 1 starts at
                        // 61.
                        int No = t * (RowCount * ColCount) + r + c * RowCount + 1;
                        // The span wraps the combination cell and then the odds cell or cells, and
                        // it carries odds_Click, so fill code reads the combination as
                        // Children[0]. The popularity cell goes straight into the row, outside the
                        // span.
                        HtmlElement span = m_Browser.webBrowser.Document.CreateElement("span");
                        span.Name = No.ToString("0000");
                        span.Id = OddConst.getOddTagID(OddConst.OddTagIDType.span) + No.ToString("0000");
                        span.Click += new HtmlElementEventHandler(odds_Click);

                        HtmlElement td = m_Browser.webBrowser.Document.CreateElement("td");
                        td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.ninki) + No.ToString("0000");
                        // Placeholder texts such as 人, 組0021 and the bare number in the odds cell
                        // stay until a fill method overwrites them.
                        td.InnerText = "人";
                        // Cells numbered past ListCount stay in the grid but are hidden, which
                        // keeps the last table rectangular. With 153 entries in 180 slots, cells
                        // 154 to 180 are hidden.
                        if (No > ListCount)
                        {
                            td.Style = "display:none";
                        }
                        tr.AppendChild(td);

                        td = m_Browser.webBrowser.Document.CreateElement("td");
                        td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.comb) + No.ToString("0000");
                        td.InnerText = "組" + No.ToString("0000");
                        if (No > ListCount)
                        {
                            td.Style = "display:none";
                        }
                        span.AppendChild(td);

                        // Wide has a low and a high odds value, so it gets three cells (low,
                        // hyphen, high) instead of a single odds cell.
                        if (m_dispShikibetu == Common.ClassConst.SikibetuType.quiPlace)
                        {
                            td = m_Browser.webBrowser.Document.CreateElement("td");
                            td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.lodds) + No.ToString("0000");
                            td.SetAttribute("classname", "b_none_r txt-r");
                            td.SetAttribute("width", "39");
                            td.InnerText = "low" + No.ToString("0000");
                            if (No > ListCount)
                            {
                                td.Style = "display:none";
                            }
                            span.AppendChild(td);

                            td = m_Browser.webBrowser.Document.CreateElement("td");
                            td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.hyphen) + No.ToString("0000");
                            td.SetAttribute("classname", "b_none_r");
                            td.SetAttribute("width", "8");
                            td.InnerText = "-";
                            if (No > ListCount)
                            {
                                td.Style = "display:none";
                            }
                            span.AppendChild(td);

                            td = m_Browser.webBrowser.Document.CreateElement("td");
                            td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.hodds) + No.ToString("0000");
                            td.SetAttribute("classname", "txt-r");
                            td.SetAttribute("width", "39");
                            td.InnerText = "high" + No.ToString("0000");
                            if (No > ListCount)
                            {
                                td.Style = "display:none";
                            }
                            span.AppendChild(td);
                        }
                        else
                        {
                            td = m_Browser.webBrowser.Document.CreateElement("td");
                            td.Id = OddConst.getOddTagID(OddConst.OddTagIDType.odds) + No.ToString("0000");
                            td.InnerText = No.ToString("0000");
                            td.SetAttribute("classname", "txt-r");
                            if (No > ListCount)
                            {
                                td.Style = "display:none";
                            }
                            span.AppendChild(td);
                        }
                        tr.AppendChild(span);
                    }
                    // table.Children[0] is the tbody appended earlier, which already holds the
                    // header row.
                    table.Children[0].AppendChild(tr);
                }
            }
        }

        /// <summary>
        /// 単勝・複勝（仮の値で表示）
        /// </summary>
        private void SetOddListLayout_Sample()
        {
            // Builds the same per-horse rows as SetOddListLayout_Row but fills them with
            // placeholder text made from the horse number, such as "TestName07" and "Tan07". The
            // cell order differs: the horse number and name come first and popularity third, and
            // the popularity cell has no th2 class.
            int HorseCount = 0;
            int.TryParse(m_Odd.AllOddData.SyussoTosu, out HorseCount);

            for (int i = 1; i <= HorseCount; i++)
            {
                string TRstr = "TR00" + i.ToString("00");
                HtmlElement elements;
                if (Common.CMN.isVertical)
                {
                    // Rows are split the same way as in the real layout: in vertical mode, rows
                    // from 13 on go to odds2.
                    if (i <= 12)
                    {
                        elements = m_Browser.webBrowser.Document.GetElementById("odds1");
                    }
                    else
                    {
                        elements = m_Browser.webBrowser.Document.GetElementById("odds2");
                        elements.Style = "display:inline;";
                    }
                }
                else
                {
                    elements = m_Browser.webBrowser.Document.GetElementById("odds1");
                }

                HtmlElement temp0 = m_Browser.webBrowser.Document.CreateElement("tr");
                temp0.Id = TRstr;

                HtmlElement temp = m_Browser.webBrowser.Document.CreateElement("td");
                temp.Id = OddConst.getOddTagID(OddConst.OddTagIDType.umaban) + i.ToString("00");
                temp.InnerText = i.ToString("00");
                temp0.AppendChild(temp);

                temp = m_Browser.webBrowser.Document.CreateElement("td");
                temp.Name = i.ToString("00");
                temp.Id = OddConst.getOddTagID(OddConst.OddTagIDType.name) + i.ToString("00");
                temp.InnerText = "TestName" + i.ToString("00");
                temp.SetAttribute("classname", "txt-l");
                temp0.AppendChild(temp);

                temp = m_Browser.webBrowser.Document.CreateElement("td");
                temp.Id = OddConst.getOddTagID(OddConst.OddTagIDType.ninki) + i.ToString("00");
                temp.InnerText = "人" + i.ToString("00");
                temp.SetAttribute("width", "28");
                temp0.AppendChild(temp);

                temp = m_Browser.webBrowser.Document.CreateElement("td");
                temp.Name = i.ToString("00");
                temp.Id = OddConst.getOddTagID(OddConst.OddTagIDType.tan) + i.ToString("00");
                temp.InnerText = "Tan" + i.ToString("00");
                temp.SetAttribute("classname", "txt-r");
                temp.Click += new HtmlElementEventHandler(tan_Click);
                HtmlElement span = m_Browser.webBrowser.Document.CreateElement("span");
                temp.AppendChild(span);
                temp0.AppendChild(temp);

                temp = m_Browser.webBrowser.Document.CreateElement("td");
                temp.Name = i.ToString("00");
                temp.Id = OddConst.getOddTagID(OddConst.OddTagIDType.lodds) + i.ToString("00");
                temp.InnerText = "低" + i.ToString("00");
                temp.SetAttribute("classname", "odds_noline txt-r");
                temp.SetAttribute("width", "66");
                temp.Click += new HtmlElementEventHandler(fukuOdds_Click);
                span = m_Browser.webBrowser.Document.CreateElement("span");
                temp.AppendChild(span);
                temp0.AppendChild(temp);

                temp = m_Browser.webBrowser.Document.CreateElement("td");
                temp.Name = i.ToString("00");
                temp.InnerText = "-";
                temp.Id = OddConst.getOddTagID(OddConst.OddTagIDType.hyphen) + i.ToString("00");
                temp.SetAttribute("classname", "odds_noline");
                temp.SetAttribute("width", "8");
                temp.Click += new HtmlElementEventHandler(fukuOdds_Click);
                span = m_Browser.webBrowser.Document.CreateElement("span");
                temp.AppendChild(span);
                temp0.AppendChild(temp);

                temp = m_Browser.webBrowser.Document.CreateElement("td");
                temp.Name = i.ToString("00");
                temp.Id = OddConst.getOddTagID(OddConst.OddTagIDType.hodds) + i.ToString("00");
                temp.InnerText = "高" + i.ToString("00");
                temp.SetAttribute("classname", "txt-r");
                temp.SetAttribute("width", "66");
                temp.Click += new HtmlElementEventHandler(fukuOdds_Click);
                span = m_Browser.webBrowser.Document.CreateElement("span");
                temp.AppendChild(span);
                temp0.AppendChild(temp);

                elements.Children[0].AppendChild(temp0);
            }
        }

        /// <summary>
        /// Builds the bracket quinella grid as a single table with ID odds. It holds a title row, a
        /// row of bracket numbers 1 to cnt, and then cnt rows that form a triangle of
        /// number-and-odds cell pairs, with filler cells padding each row to the full width. cnt is
        /// 8, or HorseCount when fewer horses run.
        /// </summary>
        public virtual void MakeLayoutWakurenList()
        {
            int HorseCount = 0;
            int.TryParse(m_Odd.AllOddData.SyussoTosu, out HorseCount);

            int cnt = 8;
            if (HorseCount < 8)
            {
                cnt = HorseCount;
            }

            HtmlElement temp = m_Browser.webBrowser.Document.CreateElement("table");
            temp.Id = "odds";
            temp.SetAttribute("border", "0");
            temp.SetAttribute("cellpadding", "0");
            temp.SetAttribute("cellspacing", "0");

            HtmlElement temps = m_Browser.webBrowser.Document.CreateElement("tbody");
            HtmlElement temp0 = m_Browser.webBrowser.Document.CreateElement("tr");
            //１行目
            HtmlElement tempsHead = m_Browser.webBrowser.Document.CreateElement("th");
            tempsHead.InnerText = "枠連";
            // The title spans cnt * 2 columns, matching the number-plus-odds pair that each
            // bracket column takes below.
            tempsHead.SetAttribute("colspan", (cnt*2).ToString());
            tempsHead.SetAttribute("classname", "txt-l b_left");

            temp0.AppendChild(tempsHead);
            temps.AppendChild(temp0);
            temp.AppendChild(temps);
            // The table is placed in the body at this point. The remaining rows are appended to
            // temps afterwards and go into the same table.
            m_Browser.webBrowser.Document.Body.AppendChild(temp);


            //2行目 列単位の枠数
            temp0 = m_Browser.webBrowser.Document.CreateElement("tr");

            for (int i = 1; i <= cnt; i++)
            {
                HtmlElement temps2 = m_Browser.webBrowser.Document.CreateElement("td");
                temps2.SetAttribute("width", "71");
                temps2.SetAttribute("colspan", "2");
                
                temps2.InnerText = i.ToString();

                // The first bracket header gets b_left, and the others take their class from
                // chose_rank.
                if (i == 1)
                {
                    temps2.SetAttribute("classname", "b_left");
                }
                else
                {
                    temps2.SetAttribute("classname", chose_rank(i));
                }


                temp0.AppendChild(temps2);

            }
            temps.AppendChild(temp0);

            //３行目 行単位の枠数
            for (int i = 0; i < cnt; i++)
            {
                //1行の表示
                HtmlElement temps_m = m_Browser.webBrowser.Document.CreateElement("tr");

                for (int j = 0; j < cnt; j++)
                {
                    // Row i holds pairs whose second bracket is i higher than the first, so column
                    // j pairs bracket j + 1 with bracket j + 1 + i. Row 0 holds same-bracket
                    // pairs, and row i has cnt - i pairs before the fillers; with cnt 8, row 2 has
                    // 6 pairs.
                    if ((j + i + 1) <= cnt)
                    {
                        HtmlElement temps_m2 = m_Browser.webBrowser.Document.CreateElement("td");
                        // The label shows the second bracket of the pair; for i = 2 and j = 3 it
                        // reads 6.
                        temps_m2.InnerText = (i + j + 1).ToString();
                        temps_m2.SetAttribute("width", "19");
                        if (j == 0)
                        {
                            temps_m2.SetAttribute("classname", "th2 b_left");
                        }
                        else
                        {
                            temps_m2.SetAttribute("classname", "th2");
                        }

                        temps_m.AppendChild(temps_m2);

                        //オッズ
                        temps_m2 = m_Browser.webBrowser.Document.CreateElement("td");
                        temps_m2.Name = (j + 1).ToString() + (i + j + 1).ToString();
                        // Name and ID end in the two bracket numbers without padding, so brackets
                        // 4 and 6 give prefix + "46". This stays two characters because cnt is at
                        // most 8.
                        temps_m2.Id = OddConst.getOddTagID(OddConst.OddTagIDType.odds) + (j + 1).ToString() + (i + j + 1).ToString();
                        temps_m2.SetAttribute("classname", "txt-r");
                        temps_m2.SetAttribute("width", "52");
                        temps_m2.Click += new HtmlElementEventHandler(odds_Click);


                        temps_m.AppendChild(temps_m2);
                    }
                    else
                    {
                        // The filler cell takes the width of one pair (colspan 2) wherever no pair
                        // exists.
                        HtmlElement temps_m2 = m_Browser.webBrowser.Document.CreateElement("td");
                        temps_m2.SetAttribute("width", "71px");
                        temps_m2.SetAttribute("colspan", "2");
                        temps_m2.SetAttribute("classname", "b_none_r b_none_b");

                        temps_m.AppendChild(temps_m2);

                    }
                }


                temps.AppendChild(temps_m);


            }

        }



    }
}
