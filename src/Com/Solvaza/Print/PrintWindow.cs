/*
 * Lets the user move races from a date-grouped list into a print list, then renders each chosen
 * race as bitmaps and sends them to a printer. Four kinds of page can be printed, always in the
 * same order: horse-pillar pages drawn from an offscreen HorsePillarWindow, then data, training
 * and comment pages loaded as HTML into a hidden browser and captured in DocumentCompleted.
 * printButton_Click fills the race lists and resets the counters, printLoadPage starts the first
 * checked kind, each loader hands over to the next checked kind, and E() opens the print dialog.
 * pd_PrintPage then uses up the captured bitmaps page by page until all four counters reach zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Windows.Forms;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.Common;
using Com.Solvaza.DataClass;
using Com.Solvaza.SearchCondition;
using Com.Solvaza.HorsePillar;
using Com.Solvaza.RunHorse;

namespace Com.Solvaza.Print
{
    public partial class PrintWindow : BaseSolvaza, BaseInterface
    {
        /// <summary>
        /// One 1000×2000 browser capture per data page, added in DataWindowShot; pd_PrintPage
        /// prints and removes the head entry.
        /// </summary>
        List<Bitmap> sEntirePage = new List<Bitmap>();     //データページキャプチャ用
        /// <summary>
        /// Holds one strip per race, indexed by oCount while printing. It is filled in the
        /// horse-pillar pass, or in the data pass when no horse pillar is chosen, so both kinds
        /// share the same strips.
        /// </summary>
        List<Bitmap> sRunHorse = new List<Bitmap>();       //出走馬キャプチャ用
        /// <summary>
        /// Filled synchronously in HpLoadPage with one 1016×591 image per race in mList order;
        /// pd_PrintPage always prints and removes index 0.
        /// </summary>
        List<Bitmap> sHorsePillar = new List<Bitmap>();    //馬柱キャプチャ用
        List<Bitmap> sTraining = new List<Bitmap>();       //調教キャプチャ用
        List<Bitmap> sComment = new List<Bitmap>();        //コメントキャプチャ用
        /// <summary>
        /// Every race header built by RaceNameCount, one per race of the first kind that builds
        /// headers; pd_PrintPage reads it by oCount.
        /// </summary>
        List<Bitmap> sRaceName = new List<Bitmap>();       //レース名部分
        /// <summary>
        /// Refers to the same bitmaps as sRaceName, but only for races that pass the !LightUser ||
        /// special != 0 test, which is also the test that keeps a race in nList and kList, so its
        /// indexes line up with the training and comment pages.
        /// </summary>
        List<Bitmap> sSubRaceName = new List<Bitmap>();    //調教・コメント印刷対象のレース名部分
 
        /// <summary>
        /// Copy of mList that DataLoadPage reads by jCount.
        /// </summary>
        List<string> jList = new List<string>();           //データ印刷レース
        /// <summary>
        /// Race IDs gathered from treeView2 in tree order after the race-limit filter; horse-pillar
        /// pages read it directly.
        /// </summary>
        List<string> mList = new List<string>();           //printData格納
        /// <summary>
        /// Copy of mList that TrainingLoadPage shrinks by removing races a light user may not
        /// print, so its final Count equals the number of training pages.
        /// </summary>
        List<string> nList = new List<string>();           //調教印刷レース
        /// <summary>
        /// Copy of mList that CommentLoadPage shrinks in the same way as nList.
        /// </summary>
        List<string> kList = new List<string>();           //コメント印刷レース

        /// <summary>
        /// Index 0 asks for a race, 1 for a race to delete, 2 for a checked kind.
        /// </summary>
        string[] message = { "レースを選択して下さい", "削除レースを選択して下さい", "種別をチェックして下さい" };
        PrintDialog printDialog;
        PrintExWebBrowser printExWebBrowser;

        ITotalControl control;                              //タブ表示制御

        /// <summary>
        /// Maps each race ID to the parsed meeting date; printButton_Click uses it for the license
        /// race-limit check.
        /// </summary>
        Dictionary<string, DateTime> dic;                             //追加したレースの開催日時情報 

        PrintDataClass data;

        /// <summary>
        /// Index into sRaceName, sRunHorse or sSubRaceName for the page now printing; it is set
        /// back to 0 when the horse-pillar, data or training count runs out so the next kind starts
        /// again from the first race.
        /// </summary>
        int oCount;             //印刷中ページの位置
        /// <summary>
        /// Counts up while data pages are captured and counts down as they are printed; the other
        /// three counters follow the same pattern.
        /// </summary>
        int jCount;             //データページ数
        int mCount;             //馬柱ページ数
        int nCount;             //調教ページ数
        int kCount;             //コメントページ数

        public PrintWindow(ITotalControl control)
        {
            base.Visible = false;                   //汎用ウィンドウ化の為、表示前にVisible = falseが必要。

            this.control = control;

            InitializeComponent();
            // Without the license print check, training and comment are unchecked and disabled, so
            // those loaders never run.
            if (this.control.License.IsPrintCheck() == false)
            {
                this.commentCheckBox.Checked = false;
                this.commentCheckBox.Enabled = false;
                this.trainingCheckBox.Checked = false;
                this.trainingCheckBox.Enabled = false;
            }
            // The footer text comes from the license, replacing the designer text.
            this.EntireLabel.Text = this.control.License.PrintMessage;
            TorrelinInterfaceInitialize();



            // The hidden browser is created once and reused for every data, training and comment
            // page; the DocumentCompleted handler is what advances from one page to the next.
            printExWebBrowser = new PrintExWebBrowser();                    //IE
            printExWebBrowser.Height = 2000;
            printExWebBrowser.Width = 1000;
            // With scroll bars off, the 1000×2000 capture contains only page content.
            printExWebBrowser.ScrollBarsEnabled = false;
            printExWebBrowser.Visible = false;
            printExWebBrowser.DocumentCompleted += WebBrowser_DocumentCompleted;
        }

        public void SetData(IBaseDataClass data)
        {
            // A plain cast throws on another type but passes null through, so the null test below
            // covers a null argument.
            this.data = (PrintDataClass)data;

            if (null == this.data) return;

            //初期表示時レースの表示と設定
            dic = new Dictionary<string, DateTime>();

            // StPrintRaceInfoList is read with the same index i, so it must run parallel to
            // StKaisaiDateList.
            for (int i = 0; i < this.data.StKaisaiDateList.Count; i++)          //開催日単位でTreeNodeの作成
            {
                bool isOn = false;
                DateTime Day = DateTime.MinValue;

                // If parsing fails, Day is DateTime.MinValue, so that date's races fall before any
                // race-limit start date.
                DateTime.TryParse(this.data.StKaisaiDateList[i].strKaisaiDate, out Day);

                var dateNode = new TreeNode();
                dateNode.Text = this.data.StKaisaiDateList[i].strKaisaiDate + " " + this.data.StKaisaiDateList[i].strKaisaiKai + "回" + this.data.StKaisaiDateList[i].strPlace + this.data.StKaisaiDateList[i].strKaisaiDay + "日目";
                // Name equals the label text, so a date node is found in treeView2 by ContainsKey
                // on its text.
                dateNode.Name = dateNode.Text;                                 //Treenodeのイベントハンドラーには.Nameが必要

                for (int j = 0; j < this.data.StPrintRaceInfoList[i].strRaceIDList.Count; j++)            //各開催日単位のレースのTreenode作成
                {
                    // Dictionary.Add throws if the same race ID appears twice in the data.
                    dic.Add(this.data.StPrintRaceInfoList[i].strRaceIDList[j], Day);          //Dictionary<RID, 開催日>

                    var raceNode = new TreeNode();
                    raceNode.Text = this.data.StPrintRaceInfoList[i].strRaceIDList[j].Substring(10, 2) + "Ｒ " + this.data.StPrintRaceInfoList[i].strRaceNameList[j];   //rid(10～11)がレース番号となる。
                    // The child is keyed by race ID, and characters 10–11 of the ID form the label
                    // prefix; for example "05" gives the label "05Ｒ " followed by the race name.
                    dateNode.Nodes.Add(this.data.StPrintRaceInfoList[i].strRaceIDList[j], raceNode.Text);

                    if (this.data.StPrintRaceInfoList[i].strRaceIDList[j].Equals(CMN.GmemRaceId)) isOn = true;               //表示中レースが所属する開催を選択状態に
                }

                // Dates with no races are left out of treeView1.
                if (0 != dateNode.Nodes.Count)                                       //開催にレースが存在する場合
                {
                    this.treeView1.Nodes.Add(dateNode);                              //レース一覧に開催日Nodeを表示

                    // The date that holds the race now shown in the main display is copied into
                    // treeView2 with only that race, so it starts out selected for printing.
                    if (isOn)                                                        //表示中レースが所属する開催を選択状態のnodeだけ追加表示
                    {
                        TreeNode cloneNode = (TreeNode)dateNode.Clone();

                        int ridJyoId = int.Parse(CMN.GmemRaceId.Substring(10, 2));        //表示中レースの番号を　取得 

                        TreeNode newRaceNode = null;

                        for (int j = 0; j < dateNode.Nodes.Count; j++)               //表示中レースが所属する開催を選択状態のnode内より　表示中レースのnode取得　
                        {
                            // Matches by the two-character label prefix against characters 10–11
                            // of the current race ID; when several match, the last one is kept.
                            if (dateNode.Nodes[j].Text.Substring(0, 2).Equals(CMN.GmemRaceId.Substring(10, 2)))
                            {
                                newRaceNode = (TreeNode)dateNode.Nodes[j].Clone();
                            }
                        }
                        // If no label matched, treeView2 stays empty for this date.
                        if (newRaceNode != null)
                        {
                            cloneNode.Nodes.Clear();                    //表示中レースが所属する開催を選択状態のnodeを何もnodeのない状態にして
                            cloneNode.Nodes.Add(newRaceNode);                               //表示中レースのnodeを追加する

                            this.treeView2.Nodes.Add(cloneNode);                         //印刷レースに選択状態のnodeを追加
                        }
                    }
                }
            }
            // The window is made visible only after both trees are filled.
            this.Visible = true;                                          //初期表示終了
            this.Refresh();
        }

        //-----------------------------------------------
        //　概　要：ウィンドウ自由閉じ
        //　引　数：                                   
        //-----------------------------------------------
        public void OwnClose()
        {
            // Lets the owner close this window like any other generic window.
            this.Close();
        }


        /// <summary>
        /// Does nothing, so size requests passed through the base class leave the fixed layout
        /// unchanged; canResize is also set to false.
        /// </summary>
        public override void ChangeWindowSize(Size size)
        {
        }


        public override void ReSetWindowSize()
        {
        }


        #region << v2.0.9   ユーマ３６D >>


        //-----------------------------------------------
        //
        //　概　要：汎用ウィンドウ化のためにウィンドウ初期設定
        //　引　数：                                     
        //       
        //-----------------------------------------------
        private void TorrelinInterfaceInitialize()
        {
            this.CenterToScreen();
            // Sets up the base-class title bar with two entries; the help click below checks
            // selection index 1.
            Initialize(new String[] { "印刷", "ヘルプ" }, false, "印刷", 1, false, false);
            this.MouseClick += PrintWindow_MouseClick;
            this.canResize = false;
        }


        //-----------------------------------------------
        //
        //　概　要：ヘルプをマウスクリックしたら、ヘルプサイトを表示する
        //　引　数：                                     
        //       
        //-----------------------------------------------
        private void PrintWindow_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Opens the help address only when the base window reports a selection at index 1.
                // Any failure to start the process is ignored.
                if (this.IsSelected && this.SelectedIndex == 1)
                    System.Diagnostics.Process.Start(ClassConst.HELP_LINK_URL);
            }
            catch { };
        }

        #endregion


        //レースの追加
        private void addButton_Click(object sender, EventArgs e)
        {

            // Needs a selection in treeView1, either a date or a single race.
            if (this.treeView1.SelectedNode == null)
            {
                Com.Solvaza.Common.CommonDialog.MSG_Default(message[0]);
                return;
            }

            TreeNode selectedNode = new TreeNode();
            selectedNode = this.treeView1.SelectedNode;
            TreeNode cloneNode, cloneNode1;
            int iNumber;


            // A date node was chosen, so the whole date is copied with all of its races.
            if (selectedNode.Parent == null)         //開催が選択された場合
            {
                cloneNode = (TreeNode)selectedNode.Clone();

                if (!this.treeView2.Nodes.ContainsKey(cloneNode.Name))    //印刷するレースに開催分追加
                {
                    this.treeView2.Nodes.Add(cloneNode);
                }
                else                                     //既存開催が存在すれば単純にレース追加
                {
                    // When the date is already listed, its races are replaced with the full set
                    // from treeView1 instead of adding a second node for the same date.
                    for (int i = 0; i < this.treeView2.Nodes.Count; i++)
                    {
                        if (this.treeView2.Nodes[i].Name.Equals(cloneNode.Name))
                        {
                            while (this.treeView2.Nodes[i].Nodes.Count != 0) this.treeView2.Nodes[i].Nodes[0].Remove();   //既存の情報削除

                            for (int j = 0; j < cloneNode.Nodes.Count; j++)           //情報追加
                            {
                                this.treeView2.Nodes[i].Nodes.Add(cloneNode.Nodes[j]);
                            }
                        }
                    }
                }
                // Selections in both trees are cleared after each add so the next click starts
                // fresh.
                this.treeView2.ExpandAll();                                                 //全開
                this.treeView1.SelectedNode = null;
                this.treeView2.SelectedNode = null;
                return;
            }

            // A single race was chosen. An empty copy of its date is added to treeView2 if that
            // date is missing; new dates always go at the end of the list.
            cloneNode = (TreeNode)selectedNode.Parent.Clone();      //新しい開催追加時
            cloneNode.Nodes.Clear();

            if (!this.treeView2.Nodes.ContainsKey(cloneNode.Name))
            {
                this.treeView2.Nodes.Add(cloneNode);
            }

            cloneNode1 = (TreeNode)selectedNode.Clone();            //レースの挿入方法

            // The race number is characters 10–11 of the race ID, the same digits used in the
            // label.
            iNumber = int.Parse(cloneNode1.Name.Substring(10, 2));

            for (int i = 0; i < this.treeView2.Nodes.Count; i++)                               //挿入する開催を移動
            {
                if (this.treeView2.Nodes[i].Name.Equals(cloneNode.Name))
                {
                    // A race that is already listed is not added again.
                    if (this.treeView2.Nodes[i].Nodes.ContainsKey(cloneNode1.Name)) break;             //挿入すべきレースが重複

                    if (this.treeView2.Nodes[i].Nodes.Count == 0)                                     //まだ何も無い
                    {
                        this.treeView2.Nodes[i].Nodes.Add(cloneNode1);                                 //そのまま追加
                    }
                    else
                    {
                        // Keeps the races under a date in ascending number order. With races 3 and
                        // 7 listed: inserting 5 fails 5<3 at j=0 but meets 3<5<7, so it goes to
                        // index 1; inserting 9 reaches j=1, where 7 has no next node and 9>7, so
                        // it is appended; inserting 1 meets 1<3 at j=0 and goes to index 0.
                        for (int j = 0; j < this.treeView2.Nodes[i].Nodes.Count; j++)                              //挿入場所を探す
                        {
                            // nextNode starts at 99, above any two-digit race number, but it is
                            // only compared after a real next node has been parsed.
                            int node = 0, nextNode = 99;
                            node = int.Parse(this.treeView2.Nodes[i].Nodes[j].Name.Substring(10, 2));            //現在探索しているnode

                            if (this.treeView2.Nodes[i].Nodes[j].NextNode != null)
                                nextNode = int.Parse(this.treeView2.Nodes[i].Nodes[j].NextNode.Name.Substring(10, 2));
                            else          //探索node の　次のnode が無い 時
                            {
                                if (iNumber > node)                   //最終位置
                                {
                                    this.treeView2.Nodes[i].Nodes.Add(cloneNode1);
                                    break;
                                }
                                else
                                {
                                    this.treeView2.Nodes[i].Nodes.Insert(j, cloneNode1);         //現在探索中のnode位置に挿入
                                    break;
                                }
                            }
                            if (iNumber < node)                   //現在探索中のnode位置に挿入
                            {
                                this.treeView2.Nodes[i].Nodes.Insert(j, cloneNode1);
                                break;
                            }
                            if (iNumber > node && iNumber < nextNode)       //現在探索中のnode位置の次位置に挿入
                            {
                                this.treeView2.Nodes[i].Nodes.Insert(j + 1, cloneNode1);
                                break;
                            }
                        }
                    }
                }
            }
            this.treeView2.ExpandAll();
            this.treeView1.SelectedNode = null;
            this.treeView2.SelectedNode = null;
        }

        //レースの削除
        private void delButton_Click(object sender, EventArgs e)
        {
            // Needs a selection in treeView2, either a date, which removes all of its races, or a
            // single race.
            if (this.treeView2.SelectedNode == null)
            {
                Com.Solvaza.Common.CommonDialog.MSG_Default(message[1]);
                return;
            }
            this.treeView2.Nodes.Remove(this.treeView2.SelectedNode);

            // Removes any date left with no races after the removal above.
            for (int i = 0; i < this.treeView2.Nodes.Count; i++)     //空の開催を削除
            {
                if (this.treeView2.Nodes[i].Nodes.Count == 0)
                {
                    this.treeView2.Nodes.Remove((this.treeView2.Nodes[i]));
                }
            }
            this.treeView1.SelectedNode = null;
            this.treeView2.SelectedNode = null;
        }

        //印刷ボタンを押した時の処理
        private void printButton_Click(object sender, EventArgs e)
        {
            // The print list must not be empty, and at least one kind must be checked.
            if (this.treeView2.Nodes.Count == 0)
            {
                Com.Solvaza.Common.CommonDialog.MSG_Default(message[0]);
                return;
            }
            if (this.horsePillarCheckBox.Checked == false && this.dataCheckBox.Checked == false && this.trainingCheckBox.Checked == false && this.commentCheckBox.Checked == false)
            {
                Com.Solvaza.Common.CommonDialog.MSG_Default(message[2]);
                return;
            }

            // Every capture list and counter is reset here, so each Print click starts from an
            // empty state.
            mList.Clear();

            sRaceName.Clear();
            sRunHorse.Clear();
            sTraining.Clear();
            sEntirePage.Clear();
            sHorsePillar.Clear();
            sComment.Clear();
            sSubRaceName.Clear();

            jCount = 0;
            mCount = 0;
            nCount = 0;
            oCount = 0;
            kCount = 0;
            
            for (int i = 0; i < this.treeView2.Nodes.Count; i++)
            {
                for (int j = 0; j < this.treeView2.Nodes[i].Nodes.Count; j++)
                {
                    // Under a race-limit license, a race is left out when the limit's StartDate is
                    // on or before the race date (CompareTo returns 0 or less) and
                    // RaceLimit.Search does not find the race ID. Races dated before StartDate, or
                    // missing from dic, are always kept.
                    if (this.control.License.IsRaceLimit() && dic.ContainsKey(this.treeView2.Nodes[i].Nodes[j].Name))
                    {
                        if (this.data.RaceLimit.StartDate.CompareTo(dic[this.treeView2.Nodes[i].Nodes[j].Name]) < 1  // レース単位制限
                            && !this.data.RaceLimit.Search(this.treeView2.Nodes[i].Nodes[j].Name))
                            continue;
                    }

                    mList.Add(this.treeView2.Nodes[i].Nodes[j].Name);        //印刷するレース抜き出し
                }
            }

            // Separate copies are needed because the training and comment loaders remove entries
            // from their own lists.
            string[] strList = mList.ToArray();
            kList = new List<string>(strList);
            jList = new List<string>(strList);          //copy
            nList = new List<string>(strList);          //copy
            // Every race may have been filtered out by the race limit; in that case nothing is
            // loaded.
            if (mList.Count == 0)
            {
                Com.Solvaza.Common.CommonDialog.MSG_Default(message[0]);
                return;
            }
            // Loading runs asynchronously through DocumentCompleted, so the wait cursor stays
            // until E() sets it back.
            this.Cursor = Cursors.WaitCursor;

            printLoadPage();
        }
 
        /// <summary>
        /// Starts only the first checked kind in the order horse pillar, data, training, comment;
        /// each loader then hands over to the next checked kind itself.
        /// </summary>
        private void printLoadPage()            //項目に従ってIEで読み込みページ変更
        {
            if (horsePillarCheckBox.Checked)
            {
                HpLoadPage();
                
            }
            else if (dataCheckBox.Checked)
            {
                DataLoadPage();
                
            }
            else if (trainingCheckBox.Checked)
            {
                TrainingLoadPage();
                    
            }
            else if (commentCheckBox.Checked)
            {
                CommentLoadPage();
                    
            }
        }


        //表示内容を制作(データ）
        private void DataLoadPage()
        {
            string PrintData = null;

            // The display type and vertical flag are shared globals. They are switched to the data
            // view while fetching and restored afterward, on both the failure path and the success
            // path.
            bool sp = CMN.isVertical;
            DisplayType DisType = CMN.GmemCurrentMainDisplayType;
            CMN.GmemCurrentMainDisplayType = DisplayType.Data;
            CMN.isVertical = true;

            // Fetches the race at jCount; DocumentCompleted increments jCount and calls this again
            // for the next race.
            var EntirePageSearchCondition = new DataFetch.RaceDataFetcher(new DataSearchCondition(jList[jCount]));

            RaceNameDataClass EntirePageRaceNameDataClass = new RaceNameDataClass();
            RunHorseDataClass EntirePageRunHorseDataClass = new RunHorseDataClass();
            DataDataClass EntirePageDataDataClass = new DataDataClass();

            // When the fetch fails, the globals are restored and no document is loaded for this
            // race.
            if (EntirePageSearchCondition.GetData(EntirePageRaceNameDataClass, EntirePageRunHorseDataClass, EntirePageDataDataClass) != 0)
            {
                CMN.isVertical = sp;
                CMN.GmemCurrentMainDisplayType = DisType;
                return;
            }

            // When horse pillar is also checked, its pass has already stored the header and runner
            // strip for every race, so they are not stored twice.
            if (horsePillarCheckBox.Checked == false)
            {
                RaceNameSpecialCount(EntirePageRaceNameDataClass, EntirePageRunHorseDataClass.StSpecial.iSpecial);
                // It is called while the display type is still Data, so RunHorseCount captures
                // only the top 272 pixels.
                RunHorseCount(EntirePageRunHorseDataClass);
            }
            CMN.isVertical = sp;
            CMN.GmemCurrentMainDisplayType = DisType;

            // Only the first HTML fragment is used, with the shared style appended after it.
            PrintData += EntirePageDataDataClass.HtmlList[0].HtmlText;
            PrintData += CMN.GetHtmlStyle();
            printExWebBrowser.DocumentText = PrintData;
        }

        //表示内容を制作(馬柱）
        private void HpLoadPage()
        {
            // Runs synchronously for every race in mList, with no browser involved, and mCount
            // ends up equal to the number of pages captured.
            for (int i = 0; i < mList.Count; i++)
            {
                // Each page is captured at a fixed 1016×591, and that is the size pd_PrintPage
                // scales by 0.77.
                var HorsePillarPageCapture = new Bitmap(1016, 591);
 
                var searchCondition = new DataFetch.HorsePillarLoader(new HorsePillarSearchCondition(mList[i]));

                RaceNameDataClass raceNameDataCl = new RaceNameDataClass();             
                RunHorseDataClass runHorseDataCl = new RunHorseDataClass();         
                HorsePillarDataClass HorsePillarDataCl = new HorsePillarDataClass();
                GlobalNaviDataClass GlobalNaviDataCl = new GlobalNaviDataClass();

                // The return here comes before any global has been changed, so nothing needs
                // restoring.
                if (searchCondition.GetData(GlobalNaviDataCl, raceNameDataCl, runHorseDataCl, HorsePillarDataCl) != 0)
                {
                    return;
                }
                // Five shared settings are switched to a vertical horse-pillar view using this
                // race's special flag and state, then put back after the capture.
                bool sp = CMN.isVertical;

                DisplayType DisType = CMN.GmemCurrentMainDisplayType;
                int Spe = CMN.GmemSpecialFlg;
                string state = CMN.GmemState;
                CMN.GmemCurrentMainDisplayType = DisplayType.HorsePillar;
                CMN.isVertical = true;
                CMN.GmemSpecialFlg = runHorseDataCl.StSpecial.iSpecial;
                CMN.GmemState = runHorseDataCl.StSpecial.sState;

                HorsePillarWindow hpWindow = new HorsePillarWindow(this.control);
                hpWindow.SetData(HorsePillarDataCl);

                // The window is made 1000 pixels tall, but only the part that fits the 1016×591
                // bitmap is kept by DrawToBitmap.
                hpWindow.Height = 1000;
                hpWindow.ChangeWindowSize(new Size(0, 1000));
                hpWindow.Visible = true;
                hpWindow.Location = new Point(0,0);
                hpWindow.DrawToBitmap(HorsePillarPageCapture, hpWindow.Bounds);
                hpWindow.Dispose();
                RaceNameSpecialCount(raceNameDataCl, runHorseDataCl.StSpecial.iSpecial);

                // For a light user on a race whose special flag is 0, the rider display is
                // switched off just for this runner-strip capture and then restored.
                bool kisya = Com.Solvaza.Common.SetUp.data.isDisplayKisya;
                if (CMN.LightUser && runHorseDataCl.StSpecial.iSpecial == 0) Com.Solvaza.Common.SetUp.data.isDisplayKisya = false;             //500円リライト対応
                RunHorseCount(runHorseDataCl);
                Com.Solvaza.Common.SetUp.data.isDisplayKisya = kisya;

                CMN.isVertical = sp;
                CMN.GmemCurrentMainDisplayType = DisType;
                CMN.GmemSpecialFlg = Spe;
                CMN.GmemState = state;

                sHorsePillar.Add(HorsePillarPageCapture);
                mCount++;                                       //馬柱加算
            }

            // After all horse-pillar pages, control goes to the next checked kind, or straight to
            // printing if none is left.
            if (dataCheckBox.Checked)
            {
                DataLoadPage();
                return;
            }
            if (trainingCheckBox.Checked)
            {
                TrainingLoadPage();
                return;
                    
            }
            if (commentCheckBox.Checked)
            {
                CommentLoadPage();
                return;
            }
            E();
        }

        //表示内容を制作(調教）
        private void TrainingLoadPage()
        {
            string PrintData = null;
            RaceNameDataClass TrainingRaceNameDataClass;
            TrainingDataClass TrainingDataClass;

            // Skips forward over races a light user may not print, removing each one from nList so
            // nList stays in step with sSubRaceName. The loop ends at the first usable race.
            do
            {
            var TrainingSearchCondition = new DataFetch.RaceTrainingDataFetcher(new TrainingSearchCondition(nList[nCount]));

            TrainingRaceNameDataClass = new RaceNameDataClass();
            TrainingDataClass = new TrainingDataClass();

            if (TrainingSearchCondition.GetData(TrainingRaceNameDataClass, TrainingDataClass) != 0)
            {
                // When the fetch fails, no document is loaded, so DocumentCompleted does not
                // advance the chain.
                return;
            }

            if(TrainingDataClass.StSpecial.iSpecial != 0 || CMN.LightUser == false) break;

                // 現在のレースNoは 印刷対象外
                nList.RemoveAt(nCount);
                // nList has no race left at or after nCount. Control moves to comments if checked;
                // otherwise printing starts only if an earlier kind ran or a training page was
                // captured, and if none applies nothing is printed.
                if (nList.Count <= nCount)
                {    //選択レースがなくなった場合
                    if (commentCheckBox.Checked)             //後処理
                    {
                        CommentLoadPage();
                        return;
                    }

                    if (horsePillarCheckBox.Checked || dataCheckBox.Checked || nCount > 0)
                    {
                        E();
                    }
                    return;
                }
            } while(nList.Count > nCount);


                // Only fragments whose PageInfo is "ChokyoChokuzen" reach the append; every other
                // case, including default, skips it with continue.
                for (int i = 0; i < TrainingDataClass.HtmlList.Count; i++)
                {
                    switch (TrainingDataClass.HtmlList[i].PageInfo)
                    {
                        case "ChokyoChokuzen":
                            break;
                        case "ChokyoChukan":
                            continue;
                        case "ChokyoTanpyo":
                            continue;
                        case "ChokyoThisWeekBest":
                            continue;
                        default:
                            continue;
                    }
                    PrintData += TrainingDataClass.HtmlList[i].HtmlText;
                }

            // A header is built here only when training is the first kind that builds headers;
            // otherwise the earlier pass has already stored one per race.
            if (horsePillarCheckBox.Checked == false && dataCheckBox.Checked == false)
            {
                RaceNameSpecialCount(TrainingRaceNameDataClass, TrainingDataClass.StSpecial.iSpecial);

            }
            PrintData += CMN.GetHtmlStyle();
            printExWebBrowser.DocumentText = PrintData;
        }

        //表示内容を制作(コメント）
        private void CommentLoadPage()
        {
            string PrintData = null;
            RaceNameDataClass CommentRaceNameDataClass;
            CommentDataClass CommentDataClass;

            // Uses the same skipping as the training loop, removing unprintable races from kList.
            do
            {

            var CommentSearchCondition = new DataFetch.CommentFetcher(new CommentSearchCondition(kList[kCount]));

            CommentRaceNameDataClass = new RaceNameDataClass();
            CommentDataClass = new CommentDataClass();

            if (CommentSearchCondition.GetData(CommentDataClass, CommentRaceNameDataClass) != 0)
            {
                return;
            }
            if(CommentDataClass.StSpecial.iSpecial != 0 || CMN.LightUser == false) break;

            kList.RemoveAt(kCount);
                // kList has no race left at or after kCount. Printing starts only if horse pillar
                // or data was checked or a comment page was already captured.
                if(kList.Count <= kCount)
                {
                    if (horsePillarCheckBox.Checked || dataCheckBox.Checked || kCount > 0)             //後処理
                    {
                        E();
                    }
                    return;
                }
                
            } while (kList.Count > kCount);

                // Only "CommentConcerned" fragments are kept.
                for (int i = 0; i < CommentDataClass.HtmlList.Count; i++)
                {
                    switch (CommentDataClass.HtmlList[i].PageInfo)
                    {
                        case "CommentConcerned":
                            break;
                        case "CommentWriter":
                            continue;
                        default:
                            continue;
                    }
                    PrintData += CommentDataClass.HtmlList[i].HtmlText;
                }

            // A header is built here only when comment is the sole checked kind.
            if (horsePillarCheckBox.Checked == false && dataCheckBox.Checked == false && trainingCheckBox.Checked == false)
            {
                RaceNameSpecialCount(CommentRaceNameDataClass, CommentDataClass.StSpecial.iSpecial);
            }
            PrintData += CMN.GetHtmlStyle();
            printExWebBrowser.DocumentText = PrintData;
        }


        //-----------------------
        // docmentload個別処理（Compleat）
        //-----------------------

        void DataWindowShot()                    //data表示のキャプチャ
        {
            // The capture is the full 1000×2000 browser area, whatever the page length.
            var EntirePageCapture = new Bitmap(printExWebBrowser.Width, printExWebBrowser.Height);
            printExWebBrowser.DrawToBitmap(EntirePageCapture);
            sEntirePage.Add(EntirePageCapture);
        }

        void TrainingWindowShot()                //training表示のキャプチャ
        {
            var TrainingPageCapture = new Bitmap(printExWebBrowser.Width, printExWebBrowser.Height);
            printExWebBrowser.DrawToBitmap(TrainingPageCapture);
            sTraining.Add(TrainingPageCapture);
        }

        void CommentWindowShot()                 //comment表示のキャプチャ
        {
            var CommentPageCapture = new Bitmap(printExWebBrowser.Width, printExWebBrowser.Height);
            printExWebBrowser.DrawToBitmap(CommentPageCapture);
            sComment.Add(CommentPageCapture);
        }

        //出走馬部分のキャプチャ
        private void RunHorseCount(RunHorseDataClass runHorseData)
        {
            RunHorseWindow runHorseWindow = new RunHorseWindow(this.control);
            runHorseWindow.SetData(runHorseData);
            runHorseWindow.Visible = true;
            runHorseWindow.Location = new Point(0, 0);

            Bitmap runHorseCapture;
            // In the horse-pillar pass the full window height is kept; in the data pass only the
            // top 272 pixels are kept, the height that pd_PrintPage scales to 209 for data pages.
            if (CMN.GmemCurrentMainDisplayType == DisplayType.HorsePillar)
                runHorseCapture = new Bitmap(runHorseWindow.Width, runHorseWindow.Height);
            else
                runHorseCapture = new Bitmap(runHorseWindow.Width, 272);
            runHorseWindow.DrawToBitmap(runHorseCapture, runHorseWindow.Bounds);

            Graphics g = Graphics.FromImage(runHorseCapture);
            // Draws a border along the top edge, y 0.
            g.DrawLine(new Pen(ClassConst.RunHorseBorderColor), 0, 0, runHorseCapture.Width, 0);

            // The marks row has 18 cells of 53 px starting at y 253, and horses are right-aligned
            // as in the runner strip, with index 0 in the rightmost cell. For example, 16 horses
            // fill cells 2–17, with index 15 in cell 2 and index 0 in cell 17. With more than 18
            // horses, only the last 18 get a cell.
            int horseIndex = runHorseData.StHorseList.Count - 1;          //右端の枠から馬番の大きい順に印を記入
            for (int column = 0; column < 18; column++)
            {
                Rectangle cell = new Rectangle(column * 53, 253, 53, 19);
                g.FillRectangle(ClassConst.WhiteBrush, cell);
                if (horseIndex >= 0 && column >= 18 - runHorseData.StHorseList.Count)
                {
                    // Moves the text 18 pixels into the cell and 5 pixels lower than the cell top
                    // at y 253.
                    cell.X = 18 + column * 53;
                    cell.Y = 258;
                    g.DrawString(CMN.GetUserShirushi(runHorseData.StHorseList[horseIndex].iYosouCD), ClassConst.FontMS9, ClassConst.BlackBrush, cell);
                    horseIndex--;
                }
            }

            // 18 cells of 53 pixels end at x 954, so the right edge and the small ticks at x
            // 950–960 sit at that boundary.
            g.DrawLine(new Pen(ClassConst.RunHorseBorderColor), 954, 0, 954, 20);
            g.DrawLine(new Pen(ClassConst.RunHorseBorderColor), 950, 17, 960, 17);
            // Short ticks at y 178, 193, 208, 223 and 238.
            for (int row = 0; row < 5; row++)
            {
                g.DrawLine(new Pen(ClassConst.RunHorseBorderColor), 950, row * 15 + 178, 960, row * 15 + 178);
            }
            // 19 vertical lines from x 0 to x 954 bound the 18 mark cells.
            for (int column = 0; column < 19; column++)
            {
                g.DrawLine(new Pen(ClassConst.RunHorseBorderColor), column * 53, 253, column * 53, 275);
            }
            g.DrawLine(new Pen(ClassConst.RunHorseBorderColor), 0, 253, 960, 253);
            g.DrawLine(new Pen(ClassConst.RunHorseBorderColor), 0, 272, 960, 272);
            // The bottom border uses the capture height, 272 in the data case, so it lies just
            // below the y 272 line above it.
            g.DrawLine(new Pen(ClassConst.RunHorseBorderColor), 0, runHorseCapture.Height - 1, runHorseCapture.Width, runHorseCapture.Height - 1);

            sRunHorse.Add(runHorseCapture);
            runHorseWindow.Dispose();
        }

        //レース名部分の作成
        private void RaceNameCount(RaceNameDataClass raceNameData)
        {
            // Every header is 1016×50, so pd_PrintPage can use sRaceName sizes even when it draws
            // from sSubRaceName.
            Bitmap raceNameImage = new Bitmap(1016, 50);
            Graphics g = Graphics.FromImage(raceNameImage);
            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            SolidBrush brush = ClassConst.BlackBrush;

            g.FillRectangle(ClassConst.WhiteBrush, 0, 0, raceNameImage.Width, raceNameImage.Height);
            g.DrawString(raceNameData.StRace.strRaceDate, ClassConst.FontMSP8, brush, new RectangleF(3f, 6f, 100f, 12f), format);
            g.DrawString(raceNameData.StRace.strCondition, ClassConst.FontMSP8, brush, new RectangleF(93f, 6f, 70f, 12f), format);
            g.DrawString("発走 " + raceNameData.StRace.strStartTime, ClassConst.FontMSP8, brush, new RectangleF(163f, 6f, 90f, 12f), format);

            // A non-empty race name is followed by two spaces before the course; an empty one adds
            // nothing.
            string raceName = raceNameData.StRace.strRaceName.Length == 0 ? "" : raceNameData.StRace.strRaceName + "  ";
            g.DrawString(raceName + raceNameData.StRace.strCourse, ClassConst.FontMSP8, brush, new RectangleF(349f, 6f, 218f, 15f), format);
            g.DrawString(raceNameData.StRace.strJyoken, ClassConst.FontMS9, brush, new RectangleF(349f, 23f, 218f, 15f), format);
            g.DrawString("本賞金：" + raceNameData.StRace.strPrize1, ClassConst.FontMSP8, brush, new RectangleF(562f, 6f, 150f, 15f), format);
            g.DrawString(raceNameData.StRace.strPrize2, ClassConst.FontMSP8, brush, new RectangleF(604f, 23f, 116f, 15f), format);
            g.DrawString("レコード ：" + raceNameData.StRace.strRecordRace, ClassConst.FontMSP8, brush, new RectangleF(720f, 6f, 203f, 15f), format);
            g.DrawString(raceNameData.StRace.strRecordHorse, ClassConst.FontMSP8, brush, new RectangleF(720f, 23f, 203f, 15f), format);

            int kaisaiIndex = -1;
            int raceIndex = -1;
            // Searches every meeting for the current race ID; if it appears more than once, the
            // last match wins.
            for (int i = 0; i < raceNameData.StKaisaiList.Count; i++)          //表示中レースの開催・レース位置を探す
            {
                for (int j = 0; j < raceNameData.StKaisaiList[i].RaceList.Count; j++)
                {
                    if (raceNameData.StKaisaiList[i].RaceList[j].RaceID.Equals(raceNameData.StRace.strRaceId))
                    {
                        kaisaiIndex = i;
                        raceIndex = j;
                    }
                }
            }
            // When the race is not found, the venue and race-name line is left blank.
            if (kaisaiIndex != -1)
            {
                g.DrawString(raceNameData.StKaisaiList[kaisaiIndex].JyoName, ClassConst.FontMSP8, brush, new RectangleF(13f, 23f, 70f, 12f), format);
                g.DrawString(raceNameData.StKaisaiList[kaisaiIndex].RaceList[raceIndex].RaceName, ClassConst.FontMSP8, brush, new RectangleF(93f, 23f, 340f, 12f), format);
            }

            DrawPace(g, raceNameData.StRace.strPace);
            DrawCommentMark(g, raceNameData.StRace.iCommentKind, raceNameData.StRace.strComment);
            // The frame spans (1,1) to (1015,43), since the height is 50−6−2=42, so the bottom 6
            // pixels lie outside it.
            g.DrawRectangle(new Pen(ClassConst.RunHorseBorderColor), 1, 1, raceNameImage.Width - 2, raceNameImage.Height - 6 - 2);

            sRaceName.Add(raceNameImage);
        }

        //レース名部分の作成（調教・コメント印刷対象の振り分け）
        private void RaceNameSpecialCount(RaceNameDataClass raceNameData, int special)
        {
            // sSubRaceName gets the same bitmap object just added to sRaceName, not a copy.
            RaceNameCount(raceNameData);
            if (!CMN.LightUser || special != 0)
            {
                sSubRaceName.Add(sRaceName[sRaceName.Count - 1]);
            }
        }

        //ペース表示
        private void DrawPace(Graphics g, string pace)
        {
            SolidBrush brush;
            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            format.Alignment = StringAlignment.Center;

            try
            {
                // Only the full-width letters Ｈ, Ｍ and Ｓ draw a badge; any other value returns and
                // the header has no pace badge.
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

                // An octagon with clipped corners spans x 932–990 and y 6–21 at the right end of
                // the header.
                Point[] frame =
                {
                    new Point(934, 6), new Point(988, 6), new Point(990, 8), new Point(990, 19),
                    new Point(988, 21), new Point(934, 21), new Point(932, 19), new Point(932, 8)
                };

                g.TextRenderingHint = TextRenderingHint.AntiAlias;
                g.FillPolygon(brush, frame);
                g.TextRenderingHint = TextRenderingHint.SystemDefault;
                g.DrawString(pace + "ペース", ClassConst.FontMSP8, Brushes.White, new RectangleF(934f, 6f, 55f, 15f), format);
            }
            catch { }
        }

        //コメント表示
        private void DrawCommentMark(Graphics g, int commentKind, string comment)
        {
            SolidBrush brush;
            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            format.Alignment = StringAlignment.Center;

            try
            {
                // Kind 0 is drawn red, 1 blue, and any other value white.
                switch (commentKind)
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

                // The same octagon shape as the pace badge, drawn 18 pixels lower at y 24–39.
                Point[] frame =
                {
                    new Point(934, 24), new Point(988, 24), new Point(990, 26), new Point(990, 37),
                    new Point(988, 39), new Point(934, 39), new Point(932, 37), new Point(932, 26)
                };

                // An empty or null comment draws nothing.
                if (!string.IsNullOrEmpty(comment))
                {
                    g.TextRenderingHint = TextRenderingHint.AntiAlias;
                    g.FillPolygon(brush, frame);
                    g.TextRenderingHint = TextRenderingHint.SystemDefault;
                    g.DrawString(comment, ClassConst.FontMSP8, Brushes.White, new RectangleF(934f, 24f, 55f, 15f), format);
                }
            }
            catch { }
        }

        /// <summary>
        /// Drives the asynchronous part of loading. The checkboxes and counters decide which kind
        /// just loaded, data first, then training, then comment; the page is captured, the counter
        /// rises, and the next race or kind is loaded. Any completion that matches none of these
        /// starts printing.
        /// </summary>
        private void WebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (dataCheckBox.Checked && jCount < jList.Count)
            {
                DataWindowShot();
                jCount++;
                if (jCount == jList.Count)
                {
                    if (trainingCheckBox.Checked)
                    {                        
                        TrainingLoadPage();
                    }
                    else if (commentCheckBox.Checked)
                    {
                        CommentLoadPage();
                    }                    
                    else
                    {
                        E();
                    }
                }
                else
                {
                    DataLoadPage();
                }
            }

            else if (trainingCheckBox.Checked && nCount < nList.Count)
            {
                PrintExWebBrowser myBrowser = (PrintExWebBrowser)sender;
                // Anchors whose text is "一覧" are emptied so that link text does not appear in the
                // training capture.
                foreach (HtmlElement hm in myBrowser.Document.GetElementsByTagName("a"))
                {
                    if (hm.InnerText.Equals("一覧")) hm.InnerText = "";
                }
                // Mark images are set in the loaded document before the capture.
                CMN.SetCheckHorseImage(myBrowser.Document, CMN.SetCheckHorseType.All);

                TrainingWindowShot();

                nCount++;                                //調教加算
                if (nCount == nList.Count)
                {
                    if (commentCheckBox.Checked)
                        CommentLoadPage();
                    else
                    {
                        E();
                    }
                }
                else
                {
                    TrainingLoadPage();
                }
            }

            else if (commentCheckBox.Checked && kCount < kList.Count)
            {
                PrintExWebBrowser myBrowser = (PrintExWebBrowser)sender;
                CMN.SetCheckHorseImage(myBrowser.Document, CMN.SetCheckHorseType.All);

                CommentWindowShot();

                kCount++;
                if (kCount == kList.Count)
                {
                    E();
                }
                else
                {
                    CommentLoadPage();
                }
            }
            else
            {
                E();
            }
        }


        /// <summary>
        /// Restores the cursor and opens the print dialog. pd_PrintPage runs only if the user
        /// presses OK; on cancel the captured bitmaps stay in their lists until the next Print
        /// click clears them.
        /// </summary>
        void E()               //印刷呼び出し
        {
            this.Cursor = Cursors.Arrow;
            printDialog = new PrintDialog();
            printDialog.UseEXDialog = true;

            PrintDocument pd = new PrintDocument();
            pd.PrintPage += pd_PrintPage;

            printDialog.Document = pd;

            pd.DocumentName = "馬三郎";     //プリンタドライバ画面タイトル

            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                this.Refresh();
                pd.Print();
            }
            printDialog.Dispose();
        }

        //印刷機能の実行＆印刷処理&スタートページ画面修正１ページ内に収める
        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
               if (mCount != 0)
                {
                    e.Graphics.DrawImage(sRaceName[oCount], new Rectangle(0, 0, (int)(sRaceName[oCount].Width * 0.77), (int)(sRaceName[oCount].Height * 0.77)),
                                         new Rectangle(0, 0, sRaceName[oCount].Width, sRaceName[oCount].Height), GraphicsUnit.Pixel);
                    e.Graphics.DrawImage(sRunHorse[oCount], new Rectangle(0, (int)(sRaceName[oCount].Height * 0.77), (int)(sRunHorse[oCount].Width * 0.77), (int)(sRunHorse[oCount].Height * 0.77)),
                                        new Rectangle(0, 0, sRunHorse[oCount].Width, sRunHorse[oCount].Height), GraphicsUnit.Pixel);
                    // The pillar image starts one pixel above the end of the header and strip, so
                    // it overlaps them by one row.
                    e.Graphics.DrawImage(sHorsePillar[0], new Rectangle(0, (int)(sRaceName[oCount].Height * 0.77) + (int)(sRunHorse[oCount].Height * 0.77) - 1, (int)(sHorsePillar[0].Width * 0.77), (int)(sHorsePillar[0].Height * 0.77)),
                                        new Rectangle(0, 0, sHorsePillar[0].Width, sHorsePillar[0].Height), GraphicsUnit.Pixel);
                    sHorsePillar.RemoveAt(0);
                    mCount--;
                    oCount++;

                    if (mCount == 0)
                    {
                        // When the horse-pillar pages run out, oCount goes back to 0 so data pages
                        // reuse the header and strip of the first race.
                        oCount = 0;
                    }

                    if (mCount == 0 && jCount == 0 && nCount == 0 && kCount == 0)              //終了
                    {
                        e.HasMorePages = false;
                    }
                    else
                    {
                        e.HasMorePages = true;
                    }
                }

                else if (jCount != 0)
                {
                    e.Graphics.DrawImage(sRaceName[oCount], new Rectangle(0, 0, (int)(sRaceName[oCount].Width * 0.77), (int)(sRaceName[oCount].Height * 0.77)),
                                         new Rectangle(0, 0, sRaceName[oCount].Width, sRaceName[oCount].Height), GraphicsUnit.Pixel);
                    // For data pages the strip is always drawn from its top 272 rows into 209
                    // rows, since 272×0.77 ≈ 209.4.
                    e.Graphics.DrawImage(sRunHorse[oCount], new Rectangle(0, (int)(sRaceName[oCount].Height * 0.77), (int)(sRunHorse[oCount].Width * 0.77), 209),
                                        new Rectangle(0, 0, sRunHorse[oCount].Width, 272), GraphicsUnit.Pixel);
                    // The data capture starts at y 38+209−1 = 246 under the header and strip.
                    e.Graphics.DrawImage(sEntirePage[0], new Rectangle(0, (int)(sRaceName[oCount].Height * 0.77) + 209 - 1, (int)(sEntirePage[0].Width * 0.77), (int)(sEntirePage[0].Height * 0.77)),
                                        new Rectangle(0, 0, sEntirePage[0].Width, sEntirePage[0].Height), GraphicsUnit.Pixel);

                    sEntirePage.RemoveAt(0);
                    jCount--;
                    oCount++;
                    if (jCount == 0)
                    {
                        oCount = 0;
                    }

                    if (mCount == 0 && jCount == 0 && nCount == 0 && kCount == 0)              //終了
                    {
                        e.HasMorePages = false;
                    }
                    else
                    {
                        e.HasMorePages = true;
                    }

                }

                else if (nCount != 0)
                {
                    // The training header comes from sSubRaceName, while the sizes are taken from
                    // sRaceName; this works because every header is 1016×50.
                    e.Graphics.DrawImage(sSubRaceName[oCount], new Rectangle(0, 0, (int)(sRaceName[oCount].Width * 0.77), (int)(sRaceName[oCount].Height * 0.77)),
                                        new Rectangle(0, 0, sRaceName[oCount].Width, sRaceName[oCount].Height), GraphicsUnit.Pixel);

                        // The source rectangle starts at y 40, so the top 40 pixels of the
                        // training capture are dropped.
                        e.Graphics.DrawImage(sTraining[0], new Rectangle(0, (int)(sRaceName[oCount].Height * 0.77), (int)(sTraining[0].Width * 0.72), (int)(sTraining[0].Height * 0.72)),
                                        new Rectangle(0, 40, sTraining[0].Width, sTraining[0].Height), GraphicsUnit.Pixel);

                    sTraining.RemoveAt(0);
                    nCount--;
                    oCount++;

                    if (nCount == 0)
                    {
                        oCount = 0;
                    }

                    if (mCount == 0 && jCount == 0 && nCount == 0 && kCount == 0)              //終了
                    {
                        e.HasMorePages = false;
                    }
                    else
                    {
                        e.HasMorePages = true;
                    }

                }

                else if (kCount != 0)
                {
                    // Comment pages use sSubRaceName[oCount] in the same way as training pages.
                    e.Graphics.DrawImage(sSubRaceName[oCount], new Rectangle(0, 0, (int)(sRaceName[oCount].Width * 0.77), (int)(sRaceName[oCount].Height * 0.77)),
                                        new Rectangle(0, 0, sRaceName[oCount].Width, sRaceName[oCount].Height), GraphicsUnit.Pixel);

                        e.Graphics.DrawImage(sComment[0], new Rectangle(0, (int)(sRaceName[oCount].Height * 0.77), (int)(sComment[0].Width * 0.72), (int)(sComment[0].Height * 0.72)),
                                        new Rectangle(0, 0, sComment[0].Width, sComment[0].Height), GraphicsUnit.Pixel);
                    
                    sComment.RemoveAt(0);
                    kCount--;
                    oCount++;

                    if (mCount == 0 && jCount == 0 && nCount == 0 && kCount == 0)              //終了
                    {
                        e.HasMorePages = false;
                    }
                    else
                    {
                        e.HasMorePages = true;
                    }

                }
            }


        //---------------------
        // button関連
        //--------------------

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // cancelButton is also the form's CancelButton, so the Esc key closes the window as
            // well.
            this.Close();
        }

        /// <summary>
        /// Hooked to the four checkboxes' CheckedChanged in the designer code, so changing a kind
        /// clears the selection in both trees.
        /// </summary>
        private void treeView_AfterSelect(object sender, EventArgs e)         //treeview1と2で選択クリアー
        {
            this.treeView1.SelectedNode = null;
            this.treeView2.SelectedNode = null;
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it has been created; the base class then releases
            // the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
