/*
 * Draws a bar of ten image buttons plus a small toggle, all composited by GlobalNaviBitmap into
 * one bitmap that becomes globalNaviPanel's background, and hit-tests the mouse against fixed
 * pixel bands instead of using child controls. The mouse down, move, up and leave handlers share
 * four pieces of state: the pressed type, the hovered type, the type whose window is shown, and a
 * per-button lock table. A click, meaning a press and release on the same unlocked band, opens a
 * window through ITotalControl.CreateWindow for the race in CMN.GmemRaceId. SetData marks the
 * shown window and fills a page combo. A 60-second UI timer and SetData both call SetImage, which
 * locks or unlocks buttons from the race state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Com.Solvaza.TorrelinInterface;
using Com.Solvaza.Common;
using static Com.Solvaza.Common.ClassConst;
using Com.Solvaza.SearchCondition;
using Com.Solvaza.CreateWindow;
using Com.Solvaza.DataClass;
using Com.Solvaza.Common.Forms;
using Com.Solvaza.GlobalNavi.Properties;

namespace Com.Solvaza.GlobalNavi
{
    /// <summary>
    /// グローバル・ナビゲーション・メニュー
    /// </summary>
    public partial class GlobalNavi : UserControl, BaseInterface
    {
        /// <summary>
        /// Receives every CreateWindow request and is also passed to CreateCurrentWindow for page
        /// refreshes; the constructor stores it and nothing here checks it for null.
        /// </summary>
        private ITotalControl control = null;                 //フォーム・コントロールコントロールインスタンス
        /// <summary>
        /// Built in the constructor once the image lists are filled; every redraw follows the same
        /// order: ChangeImage, then InvalidateImage for the same type, then assigning its
        /// DispBitmap to the panel background.
        /// </summary>
        private GlobalNaviBitmap navibitmap = null;           //ボタン状態制御用

        /// <summary>
        /// Set on MouseDown over an unlocked band or the toggle, set to the horse pillar by
        /// SetImage's locking branch, and reset to none on MouseUp; a release only counts as a
        /// click when it lands on this same type.
        /// </summary>
        private GlobalNaviConst.GlobalNaviType selectNaviType; // 押下中のナビゲーションタイプ
        /// <summary>
        /// Holds the type currently highlighted by hover at state 2, or none; MouseMove, MouseLeave
        /// and MouseUp move it, and several checks compare it with the other two type fields.
        /// </summary>
        private GlobalNaviConst.GlobalNaviType displayNaviType;// 表示中のナビゲーションタイプ
        /// <summary>
        /// Set by DisplayChangesPanel and SetImage; its button keeps state 2 while other hovers
        /// come and go, and MouseDown ignores presses on it, so the shown window's button cannot be
        /// clicked again.
        /// </summary>
        private GlobalNaviConst.GlobalNaviType displayChangedNaviType;// ポップアップウィンドウが開きっぱなしのナビゲーションタイプ
        /// <summary>
        /// Indexed by (int)type for the ten bands; none means usable, while SetImage and SetData
        /// lock a button by storing its own type there. The toggle is never looked up in this
        /// table.
        /// </summary>
        private GlobalNaviConst.GlobalNaviType[] ButtonLockFlag; //イメージボタンロックフラグ


        /// <summary>
        /// 60 * 1000 = 60000 milliseconds; SetImage writes this value back whenever it re-enables
        /// the timer.
        /// </summary>
        private int TimerSpan = 60*1000;           //タイマーのスパン 60秒
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so SetImage can touch the controls
        /// directly from the tick.
        /// </summary>
        private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();   //タイマー
        /// <summary>
        /// While true, MouseMove draws no new hover highlight; MouseUp with this false only clears
        /// selectNaviType.
        /// </summary>
        private bool isButtonDown;                 //マウスDown中かどうか
        /// <summary>
        /// Filled by SetImageList in a fixed order and handed to GlobalNaviBitmap; the order of the
        /// Add calls there is the order that type receives.
        /// </summary>
        private List<ImageList> imageListList = new List<ImageList>(); //画像閲覧用に保持

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control">フォームコントロール</param>
        public GlobalNavi(ITotalControl control)
        {
            this.control = control;
            // All three type fields start at none, so no button is pressed, hovered or marked as
            // the shown window until the first mouse event or SetData.
            this.selectNaviType = GlobalNaviConst.GlobalNaviType.none;
            this.displayNaviType = GlobalNaviConst.GlobalNaviType.none;
            this.displayChangedNaviType = GlobalNaviConst.GlobalNaviType.none;

            // Ten slots, one for each hit-test band that the mouse handlers scan with indices 0 to
            // 9.
            this.ButtonLockFlag = new GlobalNaviConst.GlobalNaviType[10];
            for (int i = 0; i < this.ButtonLockFlag.Length; i++)
            {
                // none is the unlocked value, so every button starts usable until SetImage or
                // SetData locks it.
                this.ButtonLockFlag[i] = GlobalNaviConst.GlobalNaviType.none;
            }

            // Creates the panel, the combo and the image lists that the following steps fill and
            // use.
            this.InitializeComponent();

            // Must run after InitializeComponent, which creates the ImageList objects, and before
            // GlobalNaviBitmap is built, since that receives the filled lists.
            this.SetImageList();

            // Replaces the designer's location (4, 75) and size (1018 x 30) with these values.
            this.Location = new Point(0, 69);
            this.Size = new Size(1016, 26);

            // MouseDown and MouseUp are wired in the designer code; hover tracking is added here.
            globalNaviPanel.MouseMove += new MouseEventHandler(GlobalNaviPanel_MouseMove);
            globalNaviPanel.MouseLeave += new EventHandler(GlobalNaviPanel_MouseLeave);

            //背景画像
            Bitmap maskimg = new Bitmap(TorrelinResource.bg_b1024_middle);

            // The two last lists hold the toggle's two images each, while imageListList holds the
            // ten four-image button lists.
            navibitmap = new GlobalNaviBitmap(maskimg, imageListList, imageSearch, imageOff);
            
            // Draws the toggle at state 0 so the first background already shows it before any
            // mouse activity.
            navibitmap.ChangeImage(GlobalNaviConst.GlobalNaviType.sensekiImage, 0);

            //透明コントロールの背景をセッティング
            this.InvalidateImage(GlobalNaviConst.GlobalNaviType.sensekiImage);
            // Only after this assignment does the panel show the composited bitmap; the same
            // assignment follows most redraws below.
            globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;

            // No SetImage runs in the constructor, so button locks change only after the first
            // tick, 60 seconds in, or an earlier SetData call.
            timer.Tick += new EventHandler(Timer_Tick);

            timer.Interval = TimerSpan;
            // Started unconditionally; SetImage stops it on a fixed result or after disposal and
            // restarts it in the other two branches.
            timer.Enabled = true;
        }

        /// <summary>
        /// タイマーイベント
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private void Timer_Tick(object sender, EventArgs e)
        {
            // All timer work goes through SetImage.
            this.SetImage();
        }

        /// <summary>
        /// レース状態に応じてボタン画像を更新する
        /// </summary>
        private void SetImage()
        {
            //レース情報未設定の場合は何もしない
            if (string.IsNullOrEmpty(CMN.GmemRaceId) || CMN.GmemRaceId.Length != 12)
            {
                // Null, empty, or any race ID not exactly 12 characters long skips the update
                // without touching the timer, so polling continues every minute.
                return;
            }

            // The state is read before the disposal check, so one lookup still happens on the tick
            // after the control has been disposed.
            RaceStateType raceState = CMN.GetRaceState(CMN.GmemRaceId);

            //廃棄済みでタイマーが有効な場合
            if (this.IsDisposed)
            {
                // Stopping the timer here ends polling for a disposed control, and the early
                // return keeps the code below from drawing on it.
                timer.Enabled = false;
                return;
            }

            //レース結果
            if (raceState == RaceStateType.RaceResult_Fix)
            {
                // A fixed result only unlocks the result button; the other buttons keep whatever
                // lock state earlier calls left.
                navibitmap.ChangeImage(GlobalNaviConst.GlobalNaviType.resultImage, 0);
                this.InvalidateImage(GlobalNaviConst.GlobalNaviType.resultImage);
                globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
                ButtonLockFlag[(int)GlobalNaviConst.GlobalNaviType.resultImage] = GlobalNaviConst.GlobalNaviType.none;
                // With the result fixed there is nothing more to poll, so the timer stays off
                // until SetData leads SetImage into one of the other branches.
                this.timer.Enabled = false;
            }
            //発売前更新
            else if (raceState == RaceStateType.RaceCard_Fix)
            {
                // A fixed race card unlocks seven buttons, each redrawn at state 0 with its slot
                // set back to none. The result button is not touched, so after SetData it stays
                // locked.
                navibitmap.ChangeImage(GlobalNaviConst.GlobalNaviType.dataImage, 0);
                this.InvalidateImage(GlobalNaviConst.GlobalNaviType.dataImage);
                globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
                ButtonLockFlag[(int)GlobalNaviConst.GlobalNaviType.dataImage] = GlobalNaviConst.GlobalNaviType.none;

                navibitmap.ChangeImage(GlobalNaviConst.GlobalNaviType.commentImage, 0);
                this.InvalidateImage(GlobalNaviConst.GlobalNaviType.commentImage);
                globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
                ButtonLockFlag[(int)GlobalNaviConst.GlobalNaviType.commentImage] = GlobalNaviConst.GlobalNaviType.none;

                navibitmap.ChangeImage(GlobalNaviConst.GlobalNaviType.opinionImage, 0);
                this.InvalidateImage(GlobalNaviConst.GlobalNaviType.opinionImage);
                globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
                ButtonLockFlag[(int)GlobalNaviConst.GlobalNaviType.opinionImage] = GlobalNaviConst.GlobalNaviType.none;

                navibitmap.ChangeImage(GlobalNaviConst.GlobalNaviType.expectImage, 0);
                this.InvalidateImage(GlobalNaviConst.GlobalNaviType.expectImage);
                globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
                ButtonLockFlag[(int)GlobalNaviConst.GlobalNaviType.expectImage] = GlobalNaviConst.GlobalNaviType.none;

                navibitmap.ChangeImage(GlobalNaviConst.GlobalNaviType.oddsImage, 0);
                this.InvalidateImage(GlobalNaviConst.GlobalNaviType.oddsImage);
                globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
                ButtonLockFlag[(int)GlobalNaviConst.GlobalNaviType.oddsImage] = GlobalNaviConst.GlobalNaviType.none;

                navibitmap.ChangeImage(GlobalNaviConst.GlobalNaviType.purchaseImage, 0);
                this.InvalidateImage(GlobalNaviConst.GlobalNaviType.purchaseImage);
                globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
                ButtonLockFlag[(int)GlobalNaviConst.GlobalNaviType.purchaseImage] = GlobalNaviConst.GlobalNaviType.none;

                navibitmap.ChangeImage(GlobalNaviConst.GlobalNaviType.printingImage, 0);
                this.InvalidateImage(GlobalNaviConst.GlobalNaviType.printingImage);
                globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
                ButtonLockFlag[(int)GlobalNaviConst.GlobalNaviType.printingImage] = GlobalNaviConst.GlobalNaviType.none;


                // Redraws the shown window's button at state 2 after the seven calls above, which
                // may have just drawn that same button at state 0.
                navibitmap.ChangeImage(this.displayChangedNaviType, 2);
                this.InvalidateImage(this.displayChangedNaviType);
                globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;

                // Re-arms polling in case an earlier RaceResult_Fix pass had stopped the timer.
                if (!this.timer.Enabled)
                {
                    this.timer.Interval = TimerSpan;
                    this.timer.Enabled = true;
                }
            }
            else
            {
                // Any other race state locks eight buttons: each is drawn at state 3 and its slot
                // holds its own type. The horse pillar and training bands are the only ones left
                // unlocked.
                navibitmap.ChangeImage(GlobalNaviConst.GlobalNaviType.dataImage, 3);
                this.InvalidateImage(GlobalNaviConst.GlobalNaviType.dataImage);
                globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
                ButtonLockFlag[(int)GlobalNaviConst.GlobalNaviType.dataImage] = GlobalNaviConst.GlobalNaviType.dataImage;

                navibitmap.ChangeImage(GlobalNaviConst.GlobalNaviType.commentImage, 3);
                this.InvalidateImage(GlobalNaviConst.GlobalNaviType.commentImage);
                globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
                ButtonLockFlag[(int)GlobalNaviConst.GlobalNaviType.commentImage] = GlobalNaviConst.GlobalNaviType.commentImage;

                navibitmap.ChangeImage(GlobalNaviConst.GlobalNaviType.opinionImage, 3);
                this.InvalidateImage(GlobalNaviConst.GlobalNaviType.opinionImage);
                globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
                ButtonLockFlag[(int)GlobalNaviConst.GlobalNaviType.opinionImage] = GlobalNaviConst.GlobalNaviType.opinionImage;

                navibitmap.ChangeImage(GlobalNaviConst.GlobalNaviType.expectImage, 3);
                this.InvalidateImage(GlobalNaviConst.GlobalNaviType.expectImage);
                globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
                ButtonLockFlag[(int)GlobalNaviConst.GlobalNaviType.expectImage] = GlobalNaviConst.GlobalNaviType.expectImage;

                navibitmap.ChangeImage(GlobalNaviConst.GlobalNaviType.oddsImage, 3);
                this.InvalidateImage(GlobalNaviConst.GlobalNaviType.oddsImage);
                globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
                ButtonLockFlag[(int)GlobalNaviConst.GlobalNaviType.oddsImage] = GlobalNaviConst.GlobalNaviType.oddsImage;

                navibitmap.ChangeImage(GlobalNaviConst.GlobalNaviType.purchaseImage, 3);
                this.InvalidateImage(GlobalNaviConst.GlobalNaviType.purchaseImage);
                globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
                ButtonLockFlag[(int)GlobalNaviConst.GlobalNaviType.purchaseImage] = GlobalNaviConst.GlobalNaviType.purchaseImage;

                navibitmap.ChangeImage(GlobalNaviConst.GlobalNaviType.resultImage, 3);
                this.InvalidateImage(GlobalNaviConst.GlobalNaviType.resultImage);
                globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
                ButtonLockFlag[(int)GlobalNaviConst.GlobalNaviType.resultImage] = GlobalNaviConst.GlobalNaviType.resultImage;

                navibitmap.ChangeImage(GlobalNaviConst.GlobalNaviType.printingImage, 3);
                this.InvalidateImage(GlobalNaviConst.GlobalNaviType.printingImage);
                globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
                ButtonLockFlag[(int)GlobalNaviConst.GlobalNaviType.printingImage] = GlobalNaviConst.GlobalNaviType.printingImage;

                // Training survives as the shown window because its button is not locked; any
                // other shown window falls back to the horse pillar below.
                if (this.displayChangedNaviType == GlobalNaviConst.GlobalNaviType.trainingImage)
                {
                    navibitmap.ChangeImage(this.displayChangedNaviType, 2);
                    this.InvalidateImage(this.displayChangedNaviType);
                    globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
                }
                else
                {
                    // The hover is cleared and the horse pillar becomes the shown type; setting
                    // selectNaviType as well makes MouseMove return early over that band until the
                    // next MouseUp resets it to none.
                    this.displayNaviType = GlobalNaviConst.GlobalNaviType.none;
                    this.selectNaviType = GlobalNaviConst.GlobalNaviType.horsePillarImage;
                    this.displayChangedNaviType = GlobalNaviConst.GlobalNaviType.horsePillarImage;

                    // Draws the horse pillar at state 2 as the shown window's button.
                    navibitmap.ChangeImage(this.displayChangedNaviType, 2);
                    this.InvalidateImage(this.displayChangedNaviType);
                    globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
                }
                
                // Same re-arm as in the race card branch.
                if (!this.timer.Enabled)
                {
                    this.timer.Interval = TimerSpan;
                    this.timer.Enabled = true;
                }
            }
        }

        #region BaseInterface メンバ

        /// <summary>
        /// データセット
        /// </summary>
        /// <param name="Data">データ</param>
        public void SetData(IBaseDataClass Data)
        {
            // Locks the result button before anything else; SetImage below unlocks it only when
            // the race result is fixed, and the race card branch leaves it locked.
            navibitmap.ChangeImage(GlobalNaviConst.GlobalNaviType.resultImage, 3);
            this.InvalidateImage(GlobalNaviConst.GlobalNaviType.resultImage);
            ButtonLockFlag[(int)GlobalNaviConst.GlobalNaviType.resultImage] = GlobalNaviConst.GlobalNaviType.resultImage;

            // Data of any other type, or null, gives null here, so only the result lock above
            // takes effect.
            GlobalNaviDataClass navidc = Data as GlobalNaviDataClass;
   
            if(navidc != null)
            {
                // The first true flag in this order wins: horse pillar, data, odds, training,
                // expect, comment. If none is true, the shown type stays as it was.
                if (navidc.HorsePillar)        DisplayChangesPanel(GlobalNaviConst.GlobalNaviType.horsePillarImage);
                else if (navidc.Data)     DisplayChangesPanel(GlobalNaviConst.GlobalNaviType.dataImage);
                else if (navidc.Odds)     DisplayChangesPanel(GlobalNaviConst.GlobalNaviType.oddsImage);
                else if (navidc.Training) DisplayChangesPanel(GlobalNaviConst.GlobalNaviType.trainingImage);
                else if (navidc.Expect)   DisplayChangesPanel(GlobalNaviConst.GlobalNaviType.expectImage);
                else if (navidc.Comment)  DisplayChangesPanel(GlobalNaviConst.GlobalNaviType.commentImage);
                
                // Runs the race-state update at once instead of waiting for the next tick; it may
                // replace the shown type chosen above with the horse pillar when buttons get
                // locked.
                this.SetImage();

                // Hidden by default; only the paging branch below shows it again.
                cmbPageInfo.Visible = false;

                // Paging appears only above 18 entries, the size of one page.
                if (navidc.StHeader.EntryHorseCount > 18)
                {
                    // A light user with special flag 0 and state "20" gets no paging; every other
                    // combination does.
                    if (!CMN.LightUser || CMN.GmemSpecialFlg != 0 || CMN.GmemState != "20")
                    {
                        // Drops the designer's placeholder item before the real pages are added.
                        cmbPageInfo.Items.Clear();
                        int end = 0;
                        // With 30 entries: i = 0 gives end = 18 and "1～18頭目"; i = 18 gives end =
                        // 36, clamped to 30, giving "19～30頭目". The page count is therefore the
                        // entry count divided by 18, rounded up.
                        for (int i = 0; i < navidc.StHeader.EntryHorseCount; i += 18)
                        {
                            // (i + 1) + 17 is the last entry number of a full page that starts at
                            // entry i + 1.
                            end = ((i + 1) + 17);
                            if (end > navidc.StHeader.EntryHorseCount) { end = navidc.StHeader.EntryHorseCount; }
                            cmbPageInfo.Items.Add(string.Format("{0}～{1}頭目", i + 1, end));
                        }
                        // DisplayIndex must be a valid page index, from 0 to the page count minus
                        // one, or the combo throws. Setting SelectedIndex from code does not raise
                        // SelectionChangeCommitted, so no refresh request is sent from here.
                        cmbPageInfo.SelectedIndex = navidc.StHeader.DisplayIndex;
                        cmbPageInfo.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// 自身のフォームを閉じる処理
        /// </summary>
        public void OwnClose()
        {
        }

        /// <summary>
        /// ウィンドウのサイズを変更されたときにコールされます。
        /// </summary>
        /// <param name="size">ウィンドウサイズ</param>
        public void ChangeWindowSize(Size size)
        {
        }

        /// <summary>
        /// サイズをリセット
        /// </summary>
        public void ReSetWindowSize()
        {
        }

        #endregion

        /// <summary>
        /// 各ボタンの画像リストを設定する
        /// </summary>
        private void SetImageList()
        {
            // imageoff is reassigned for every list below, so each list gets its own none image.
            Image image, image0, image1, image2, image3, image4, image5, image6, image7, image8, image9, image10,
                image11, image12, image13, image14, image15, image16, image17, image18, image19, image20, image21, image22, image23,
                imageo, imageof, imageoffA, imageoffB, imageoffC, imageoffAA, imageoffBB, imageoffCC, imageon, imageoff;

            //各イメージの設定
            imageoff = global::Com.Solvaza.GlobalNavi.Properties.Resources.button_torrelin_none;
            // Each four-image list is added in the order _1, _3, _2, _none, putting those
            // resources at indices 0, 1, 2 and 3. The state numbers passed to ChangeImage
            // elsewhere are 0 at rest, 1 while pressed, 2 for hover or the shown window, and 3
            // when locked.
            image10 = global::Com.Solvaza.GlobalNavi.Properties.Resources.button_torrelin_2;
            image9 = global::Com.Solvaza.GlobalNavi.Properties.Resources.button_torrelin_3;
            image8 = global::Com.Solvaza.GlobalNavi.Properties.Resources.button_torrelin_1;
            imageTorrelinBang.Images.AddRange(new Image[] {image8, image9, image10, imageoff});
            
            imageoff = global::Com.Solvaza.GlobalNavi.Properties.Resources.button_data_none;
            image7 =global::Com.Solvaza.GlobalNavi.Properties.Resources.button_data_2;
            image6 =global::Com.Solvaza.GlobalNavi.Properties.Resources.button_data_3;
            image5 =global::Com.Solvaza.GlobalNavi.Properties.Resources.button_data_1;
            imageData.Images.AddRange(new Image[] {image5, image6, image7, imageoff});

            imageoff = global::Com.Solvaza.GlobalNavi.Properties.Resources.button_chou_none;
            image4 =global::Com.Solvaza.GlobalNavi.Properties.Resources.button_chou_2;
            image3 =global::Com.Solvaza.GlobalNavi.Properties.Resources.button_chou_3;
            image2 =global::Com.Solvaza.GlobalNavi.Properties.Resources.button_chou_1;
            imageChou.Images.AddRange(new Image[] {image2, image3, image4, imageoff});

            imageoff = global::Com.Solvaza.GlobalNavi.Properties.Resources.button_come_none;
            image1 =global::Com.Solvaza.GlobalNavi.Properties.Resources.button_come_2;
            image0 = global::Com.Solvaza.GlobalNavi.Properties.Resources.button_come_3;
            image =global::Com.Solvaza.GlobalNavi.Properties.Resources.button_come_1;
            imageCome.Images.AddRange(new Image[] {image, image0, image1, imageoff});

            imageoff = global::Com.Solvaza.GlobalNavi.Properties.Resources.button_hon_none;
            imageon =global::Com.Solvaza.GlobalNavi.Properties.Resources.button_hon_2;
            imageo =global::Com.Solvaza.GlobalNavi.Properties.Resources.button_hon_3;
            imageof =global::Com.Solvaza.GlobalNavi.Properties.Resources.button_hon_1;
            imageHon.Images.AddRange(new Image[] {imageof, imageo, imageon, imageoff});

            imageoff = global::Com.Solvaza.GlobalNavi.Properties.Resources.button_yoso_none;
            imageoffA =global::Com.Solvaza.GlobalNavi.Properties.Resources.button_yoso_2;
            imageoffB =global::Com.Solvaza.GlobalNavi.Properties.Resources.button_yoso_3;
            imageoffC = global::Com.Solvaza.GlobalNavi.Properties.Resources.button_yoso_1;
            imageYoso.Images.AddRange(new Image[] {imageoffC, imageoffB, imageoffA, imageoff});

            imageoff = global::Com.Solvaza.GlobalNavi.Properties.Resources.button_odds_none;
            imageoffAA = global::Com.Solvaza.GlobalNavi.Properties.Resources.button_odds_2;
            imageoffBB =global::Com.Solvaza.GlobalNavi.Properties.Resources.button_odds_3;
            imageoffCC =global::Com.Solvaza.GlobalNavi.Properties.Resources.button_odds_1;
            imageOdds.Images.AddRange(new Image[] {imageoffCC, imageoffBB, imageoffAA, imageoff});

            imageoff = global::Com.Solvaza.GlobalNavi.Properties.Resources.button_kekka_none;
            image11 = global::Com.Solvaza.GlobalNavi.Properties.Resources.button_kekka_2;
            image12 = global::Com.Solvaza.GlobalNavi.Properties.Resources.button_kekka_3;
            image13 =global::Com.Solvaza.GlobalNavi.Properties.Resources.button_kekka_1;
            imageKekka.Images.AddRange(new Image[] {image13, image12, image11, imageoff});

            imageoff = global::Com.Solvaza.GlobalNavi.Properties.Resources.button_kou_none;
            image14 =global::Com.Solvaza.GlobalNavi.Properties.Resources.button_kou_2;
            image15 =global::Com.Solvaza.GlobalNavi.Properties.Resources.button_kou_3;
            image16 =global::Com.Solvaza.GlobalNavi.Properties.Resources.button_kou_1;
            imageKou.Images.AddRange(new Image[] {image16, image15, image14, imageoff});

            imageoff = global::Com.Solvaza.GlobalNavi.Properties.Resources.button_insatsu_none;
            image17 =global::Com.Solvaza.GlobalNavi.Properties.Resources.button_insatsu_2;
            image18 =global::Com.Solvaza.GlobalNavi.Properties.Resources.button_insatsu_3;
            image19 =global::Com.Solvaza.GlobalNavi.Properties.Resources.button_insatsu_1;
            // The insatsu images go into imageMemo, which is the last of the ten lists added to
            // imageListList below.
            imageMemo.Images.AddRange(new Image[] {image19, image18, image17, imageoff });

            //戦績ボタン
            image20 =global::Com.Solvaza.GlobalNavi.Properties.Resources.button_on_1;
            // The toggle lists hold two images each, in _1, _2 order.
            image21 = global::Com.Solvaza.GlobalNavi.Properties.Resources.button_on_2;
            imageSearch.Images.AddRange(new Image[] {image20, image21 });

            image22 =global::Com.Solvaza.GlobalNavi.Properties.Resources.button_off_1;
            image23 =global::Com.Solvaza.GlobalNavi.Properties.Resources.button_off_2;
            // imageSearch and imageOff reach GlobalNaviBitmap as separate arguments, not through
            // imageListList.
            imageOff.Images.AddRange(new Image[] {image22, image23 });

            // The position of each list in imageListList is fixed by this Add order; reordering
            // these calls changes what GlobalNaviBitmap receives at each position.
            imageListList.Add(this.imageTorrelinBang);
            imageListList.Add(this.imageData);
            imageListList.Add(this.imageChou);
            imageListList.Add(this.imageCome);
            imageListList.Add(this.imageHon);
            imageListList.Add(this.imageYoso);
            imageListList.Add(this.imageOdds);
            imageListList.Add(this.imageKekka);
            imageListList.Add(this.imageKou);
            imageListList.Add(this.imageMemo);
        }

        /// <summary>
        /// 背景の描画を行わない
        /// </summary>
        /// <param name="e">イベントオブジェクト</param>
        protected override void OnPaintBackground(PaintEventArgs e) { }

        /// <summary>
        /// 競走馬柱ウィンドウを表示する
        /// </summary>
        private void ShowHorsePillar()
        {
            // Each Show method builds a search condition for the race in CMN.GmemRaceId, wraps it
            // in its window factory and passes that to the form control, which does the actual
            // opening.
            ICreateWindow createwindow = CreateHorsePillarWindow.GetInstance(new HorsePillarSearchCondition(CMN.GmemRaceId));
            control.CreateWindow(createwindow);
        }

        /// <summary>
        /// データウィンドウを表示する
        /// </summary>
        private void ShowData()
        {
            ICreateWindow createwindow = CreateDataWindow.GetInstance(new DataSearchCondition(CMN.GmemRaceId));
            control.CreateWindow(createwindow);
        }

        /// <summary>
        /// オッズウィンドウを表示する
        /// </summary>
        private void ShowOdd()
        {
            ICreateWindow createwindow = CreateOddWindow.GetInstance(new OddSearchCondition(CMN.GmemRaceId));
            control.CreateWindow(createwindow);
        }

        /// <summary>
        /// 調教ウィンドウを表示する
        /// </summary>
        private void ShowTraining()
        {
            ICreateWindow createwindow = CreateTrainingWindow.GetInstance(new TrainingSearchCondition(CMN.GmemRaceId));
            control.CreateWindow(createwindow);
        }

        /// <summary>
        /// コメントウィンドウを表示する
        /// </summary>
        private void ShowComment()
        {
            ICreateWindow createwindow = CreateCommentWindow.GetInstance(new CommentSearchCondition(CMN.GmemRaceId));
            control.CreateWindow(createwindow);
        }

        /// <summary>
        /// 展開予想柱ウィンドウを表示する
        /// </summary>
        private void ShowExpectColumn()
        {
            ICreateWindow createwindow = CreateExpectColumnWindow.GetInstance(new ExpectColumnSearchCondition(CMN.GmemRaceId));
            control.CreateWindow(createwindow);
        }

        /// <summary>
        /// 予想ウィンドウを表示する
        /// </summary>
        private void ShowExpect()
        {
            ICreateWindow createwindow = CreateExpectWindow.GetInstance(new ExpectSearchCondition(CMN.GmemRaceId));
            control.CreateWindow(createwindow);
        }

        /// <summary>
        /// 購入ウィンドウを表示する
        /// </summary>
        private void ShowPurchase()
        {
            ICreateWindow createwindow = CreatePurchaseWindow.GetInstance(new PurchaseSearchCondition(CMN.GmemRaceId));
            control.CreateWindow(createwindow);
        }

        /// <summary>
        /// 結果ウィンドウを表示する
        /// </summary>
        private void ShowResult()
        {
           ICreateWindow createwindow = CreateResultWindow.GetInstance(new ResultSearchCondition(CMN.GmemRaceId));
            control.CreateWindow(createwindow);
        }

        /// <summary>
        /// 印刷ウィンドウを表示する
        /// </summary>
        private void ShowPrinting()
        {
            // The print condition is the only one built without the race ID.
            ICreateWindow createwindow = CreatePrintWindow.GetInstance(new PrintSearchCondition());
            control.CreateWindow(createwindow);
        }

        /// <summary>
        /// 戦績の表示サイズを切り替える
        /// </summary>
        private void ShowSeki()
        {
            // Flips the global large-display flag on each click and redraws the toggle at state 0;
            // this toggle opens no window.
            CMN.GmemSensekiLargeFlg = !CMN.GmemSensekiLargeFlg;
            navibitmap.ChangeImage(GlobalNaviConst.GlobalNaviType.sensekiImage, 0);
            this.InvalidateImage(GlobalNaviConst.GlobalNaviType.sensekiImage);
            globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
        }

        /// <summary>
        /// ボタン押下時の動作
        /// </summary>
        /// <param name="displayNaviType">display navi type</param>
        private void ImageClickEvent(GlobalNaviConst.GlobalNaviType displayNaviType)
        {
            // The toggle is tested first, so it is never blocked and never used as a
            // ButtonLockFlag index; any other locked type returns without opening anything.
            if (   (displayNaviType != GlobalNaviConst.GlobalNaviType.sensekiImage) 
                && (this.ButtonLockFlag[(int)displayNaviType] != GlobalNaviConst.GlobalNaviType.none)) return;

            // Types not listed here, including none, fall through and do nothing.
            if (displayNaviType == GlobalNaviConst.GlobalNaviType.horsePillarImage) ShowHorsePillar();
            else if (displayNaviType == GlobalNaviConst.GlobalNaviType.dataImage) ShowData();
            else if (displayNaviType == GlobalNaviConst.GlobalNaviType.oddsImage) ShowOdd();
            else if (displayNaviType == GlobalNaviConst.GlobalNaviType.trainingImage) ShowTraining();
            else if (displayNaviType == GlobalNaviConst.GlobalNaviType.commentImage) ShowComment();
            else if (displayNaviType == GlobalNaviConst.GlobalNaviType.opinionImage) ShowExpectColumn();
            else if (displayNaviType == GlobalNaviConst.GlobalNaviType.expectImage) ShowExpect();
            else if (displayNaviType == GlobalNaviConst.GlobalNaviType.purchaseImage) ShowPurchase();
            else if (displayNaviType == GlobalNaviConst.GlobalNaviType.resultImage) ShowResult();
            else if (displayNaviType == GlobalNaviConst.GlobalNaviType.printingImage) ShowPrinting();
            else if (displayNaviType == GlobalNaviConst.GlobalNaviType.sensekiImage) ShowSeki();
        }

        /// <summary>
        /// マウス移動時のイメージ描画処理
        /// </summary>
        /// <param name="semeNaviArray">送信オブジェクト</param>
        /// <param name="graphics">マウスイベント</param>
        private void GlobalNaviPanel_MouseMove(object semeNaviArray, MouseEventArgs graphics)
        {
            // Set only while scanning bands the pointer is not in; since a hit always returns, it
            // only matters when the pointer is over no band at all.
            bool offFlag = false;
            // Band i covers 6 + 80i < X < 85 + 80i and 2 < Y < 28; for i = 2 that is 166 < X <
            // 245, the rectangle InvalidateImage repaints for trainingImage. X = 85 and 86, and
            // every 80 pixels after, fall between bands. The index is cast straight to
            // GlobalNaviType, so the enum values must match these positions.
            for (int semeNavi = 0; semeNavi < 10; semeNavi++)
            {
                if (graphics.X > 6 + semeNavi * 80 && graphics.X < 85 + semeNavi * 80 && graphics.Y > 2 && graphics.Y < 28)
                {
                    // Moving over the button currently pressed changes nothing; its state 1 image
                    // stays.
                    if ((int)this.selectNaviType == semeNavi)
                    {
                        return;
                    }

                    // Over a locked band, a leftover hover on another button is cleared, unless a
                    // press is in progress or the hover is the shown window's button; no new
                    // highlight is drawn.
                    if (ButtonLockFlag[semeNavi] != GlobalNaviConst.GlobalNaviType.none)
                    {
                        if (this.displayNaviType != this.displayChangedNaviType && !this.isButtonDown)
                        {
                            navibitmap.ChangeImage(this.displayNaviType, 0);
                            this.InvalidateImage(this.displayNaviType);
                            globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
                            this.displayNaviType = GlobalNaviConst.GlobalNaviType.none;
                        }
                        return;
                    }

                    // Already highlighted, so there is nothing to redraw.
                    if ((int)this.displayNaviType == semeNavi)
                    {
                        return;
                    }
                    
                    //ウィンドウ表示中のボタン
                    if ((int)this.displayChangedNaviType == semeNavi)
                    {
                        // The shown window's button is already drawn at state 2, so only the
                        // previous hover is reset and displayNaviType moves here without redrawing
                        // this band.
                        if (!this.isButtonDown)
                        {
                            navibitmap.ChangeImage(this.displayNaviType, 0);
                            this.InvalidateImage(this.displayNaviType);
                            globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
                            this.displayNaviType = (GlobalNaviConst.GlobalNaviType)semeNavi;
                        }
                        return;
                    }

                    // The previous hover goes back to state 0 only if it is neither the shown
                    // window's button nor the pressed button, which keep their own images.
                    if ((int)this.displayChangedNaviType != semeNavi && this.displayChangedNaviType != this.displayNaviType && this.displayNaviType != this.selectNaviType)
                    {
                        navibitmap.ChangeImage(this.displayNaviType, 0);
                        this.InvalidateImage(this.displayNaviType);
                    }

                    // During a press the hover does not follow the pointer; the pressed button
                    // keeps the only changed image.
                    if (!this.isButtonDown)
                    {
                        this.displayNaviType = (GlobalNaviConst.GlobalNaviType)semeNavi;

                        navibitmap.ChangeImage(this.displayNaviType, 2);
                        this.InvalidateImage(this.displayNaviType);
                        globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
                    }
                    return;
                }
                else
                {
                    //何かボタンが押され中で、他ボタンに変更になった
                    if (this.displayChangedNaviType != this.displayNaviType)
                    {
                        // Only set when the current hover is not the shown window's button, since
                        // that one must keep state 2.
                        offFlag = true;
                    }
                }
            }

            //戦績マスクの部分
            if (graphics.X > 980 && graphics.X < 1015 && graphics.Y > 5 && graphics.Y < 23)
            {
                // The toggle area, 980 < X < 1015 and 5 < Y < 23, counts as inside, so a hover is
                // kept while the pointer is there.
                offFlag = false;
            }

            //何かボタンが押下済みでアクセスしてない時がくれば戻す
            if (offFlag && this.displayNaviType != this.selectNaviType)
            {
                // Pointer over no band: the hover returns to state 0, except when it is the
                // pressed button.
                navibitmap.ChangeImage(this.displayNaviType, 0);
                this.InvalidateImage(this.displayNaviType);
                this.displayNaviType = GlobalNaviConst.GlobalNaviType.none;
                globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
            }
        }

        /// <summary>
        /// グローバルナビの領域外にマウスが出て行ったとき
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void GlobalNaviPanel_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the bar clears the hover unless it belongs to the shown window.
            if (this.displayChangedNaviType != this.displayNaviType)
            {
                navibitmap.ChangeImage(this.displayNaviType, 0);
                this.InvalidateImage(this.displayNaviType);
                this.displayNaviType = GlobalNaviConst.GlobalNaviType.none;
                globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
            }

            // The toggle is redrawn at state 0 on every leave, whatever its last state was.
            navibitmap.ChangeImage(GlobalNaviConst.GlobalNaviType.sensekiImage, 0);
            this.InvalidateImage(GlobalNaviConst.GlobalNaviType.sensekiImage);
            globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
        }

        /// <summary>
        /// イメージ部分を領域更新
        /// </summary>
        /// <param name="naviType">naviType</param>
        private void InvalidateImage(GlobalNaviConst.GlobalNaviType naviType)
        {
            // Each type maps to a 79 x 26 rectangle at x = 6 + 80 × slot, y = 2, where slot is its
            // position from the left, horse pillar 0 through printing 9; the toggle uses 35 x 18
            // at (980, 5). Any other value, such as none, repaints nothing.
            if (naviType == GlobalNaviConst.GlobalNaviType.horsePillarImage)
            {
                this.Invalidate(new Rectangle(6, 2, 79, 26));
            }
            else if (naviType == GlobalNaviConst.GlobalNaviType.dataImage)
            {
                this.Invalidate(new Rectangle(86, 2, 79, 26));
            }
            else if (naviType == GlobalNaviConst.GlobalNaviType.oddsImage)
            {
                // Odds sits at slot 6, so x = 6 + 480 = 486, even though it comes third in this
                // chain.
                this.Invalidate(new Rectangle(486, 2, 79, 26));
            }
            else if (naviType == GlobalNaviConst.GlobalNaviType.trainingImage)
            {
                this.Invalidate(new Rectangle(166, 2, 79, 26));
            }
            else if (naviType == GlobalNaviConst.GlobalNaviType.commentImage)
            {
                this.Invalidate(new Rectangle(246, 2, 79, 26));
            }
            else if (naviType == GlobalNaviConst.GlobalNaviType.opinionImage)
            {
                this.Invalidate(new Rectangle(326, 2, 79, 26));
            }
            else if (naviType == GlobalNaviConst.GlobalNaviType.expectImage)
            {
                this.Invalidate(new Rectangle(406, 2, 79, 26));
            }
            else if (naviType == GlobalNaviConst.GlobalNaviType.purchaseImage)
            {
                this.Invalidate(new Rectangle(566, 2, 79, 26));
            }
            else if (naviType == GlobalNaviConst.GlobalNaviType.resultImage)
            {
                this.Invalidate(new Rectangle(646, 2, 79, 26));
            }
            else if (naviType == GlobalNaviConst.GlobalNaviType.printingImage)
            {
                this.Invalidate(new Rectangle(726, 2, 79, 26));
            }
            else if (naviType == GlobalNaviConst.GlobalNaviType.sensekiImage)
            {
                // The toggle area matches the 35 x 18 image size of imageSearch and imageOff.
                this.Invalidate(new Rectangle(980, 5, 35, 18));
            }
        }

        /// <summary>
        /// 表示中ウィンドウのボタン表示を切り替える
        /// </summary>
        /// <param name="naviType">navi type</param>
        private void DisplayChangesPanel(GlobalNaviConst.GlobalNaviType naviType)
        {
            // Asking for the type that is already shown does nothing, which skips redrawing the
            // same two images.
            if (this.displayChangedNaviType == naviType)
            {
                return;
            }

            // The old shown button goes to state 0 and the new one to state 2 before either area
            // is invalidated.
            navibitmap.ChangeImage(this.displayChangedNaviType, 0);
            navibitmap.ChangeImage(naviType, 2);

            this.InvalidateImage(this.displayChangedNaviType);
            this.InvalidateImage(naviType);

            // MouseMove and MouseDown read this field to protect the shown button from hover
            // resets and presses.
            this.displayChangedNaviType = naviType;
            globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;

        }

        /// <summary>
        /// マウスリリース時の動作
        /// </summary>
        /// <param name="semeNaviArray">送信オブジェクト</param>
        /// <param name="graphics">マウスイベント</param>
        private void GlobalNaviPanel_MouseUp(object semeNaviArray, MouseEventArgs graphics)
        {
            // Becomes true for every band the release misses; it only survives the loop when no
            // band was hit, since a hit returns.
            bool offFlag = false;

            // A release without a registered press, such as one after pressing a locked or shown
            // button, only clears selectNaviType; this also clears the horse pillar value SetImage
            // may have left there.
            if (!this.isButtonDown)
            {
                this.selectNaviType = GlobalNaviConst.GlobalNaviType.none;
                return;
            }

            for (int semeNavi = 0; semeNavi < 10; semeNavi++)
            {
                //FYI 画像サイズの設定があり、Index分だけの画像差分（のオフセット）があることを前提に処理されている
                //    ex) 1枚目が128*25なら↓の+80を+128に！
                if (graphics.X > 6 + semeNavi * 80 && graphics.X < 85 + semeNavi * 80 && graphics.Y > 2 && graphics.Y < 28) 
                {
                    // Press and release on the same band is a click: the window opens, then the
                    // button shows state 2 as the hover instead of going back to 0.
                    if (semeNavi == (int)this.selectNaviType)
                    {
                        // ImageClickEvent rechecks the lock, so a button locked by a timer tick
                        // between press and release opens nothing.
                        this.ImageClickEvent(this.selectNaviType);
                        isButtonDown = false;
                        navibitmap.ChangeImage(this.selectNaviType, 2);
                        this.InvalidateImage(this.selectNaviType);
                        globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
                        this.selectNaviType = GlobalNaviConst.GlobalNaviType.none;
                        this.displayNaviType = (GlobalNaviConst.GlobalNaviType)semeNavi;
                        return;
                    }

                    // Released on a different band: the press is cancelled and the pressed button
                    // returns to state 0. Pressing band 2 and releasing over band 5, for example,
                    // opens nothing.
                    isButtonDown = false;

                    navibitmap.ChangeImage(this.selectNaviType, 0);
                    this.InvalidateImage(this.selectNaviType);
                    globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
                    this.selectNaviType = GlobalNaviConst.GlobalNaviType.none;
                    return;
                }
                else
                {
                    offFlag = true;
                }
            }

            //戦績ボタン
            if (graphics.X > 980 && graphics.X < 1015 && graphics.Y > 5 && graphics.Y < 18)
            {
                // The toggle release area is 980 < X < 1015 and 5 < Y < 18; a release there
                // cancels the off-band handling below.
                offFlag = false;

                if (GlobalNaviConst.GlobalNaviType.sensekiImage == this.selectNaviType)
                {
                    // Press and release both on the toggle flip the large-display flag through
                    // ShowSeki, which also redraws it.
                    this.ImageClickEvent(this.selectNaviType);
                    isButtonDown = false;
                    this.selectNaviType = GlobalNaviConst.GlobalNaviType.none;
                    this.displayNaviType = GlobalNaviConst.GlobalNaviType.sensekiImage;
                }
                else
                {
                    // A band button was pressed but released on the toggle: the press is
                    // cancelled.
                    isButtonDown = false;
                    navibitmap.ChangeImage(this.selectNaviType, 0);
                    this.InvalidateImage(this.selectNaviType);
                    globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
                    this.selectNaviType = GlobalNaviConst.GlobalNaviType.none;
                }
            }

            //ボタン押しっぱなしリリース
            if (offFlag)
            {
                // Released outside every band and the toggle: the press is cancelled and the
                // pressed image returns to state 0.
                isButtonDown = false;
                navibitmap.ChangeImage(this.selectNaviType, 0);
                this.InvalidateImage(this.selectNaviType);
                globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
                this.selectNaviType = GlobalNaviConst.GlobalNaviType.none;
            }
        }

        /// <summary>
        /// マウスを押下したときの動作
        /// </summary>
        /// <param name="semeNaviArray">送信オブジェクト</param>
        /// <param name="graphics">マウスイベント</param>
        private void GlobalNaviPanel_MouseDown(object semeNaviArray, MouseEventArgs graphics)
        {
            // Uses the same bands as MouseMove; the first hit decides and returns.
            for (int semeNavi = 0; semeNavi < 10; semeNavi++)
            {
                if (graphics.X > 6 + semeNavi * 80 && graphics.X < 85 + semeNavi * 80 && graphics.Y > 2 && graphics.Y < 28)
                {
                    //ロック中のボタンを押した場合は何もしない
                    if (this.ButtonLockFlag[semeNavi] != GlobalNaviConst.GlobalNaviType.none)
                    {
                        // Locked buttons take no press, so isButtonDown stays false and the later
                        // MouseUp only clears selectNaviType.
                        return;
                    }

                    isButtonDown = true;
                    
                    // Pressing the shown window's button is undone at once, so it never reaches
                    // state 1 and cannot reopen its window.
                    if ((int)displayChangedNaviType == semeNavi)
                    {
                        isButtonDown = false;
                        return;

                    }

                    // The loop index becomes the pressed type; MouseUp compares the release band
                    // with this value.
                    this.selectNaviType = (GlobalNaviConst.GlobalNaviType)semeNavi;

                    // State 1 shows the pressed look until MouseUp replaces it.
                    navibitmap.ChangeImage(this.selectNaviType, 1);
                    this.InvalidateImage(this.selectNaviType);
                    globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
                    return;
                }
            }

            //戦績ボタン
            if (graphics.X > 980 && graphics.X < 1015 && graphics.Y > 5 && graphics.Y < 18)
            {
                // The toggle checks no lock; its press area is 980 < X < 1015 and 5 < Y < 18.
                isButtonDown = true;
                this.selectNaviType = GlobalNaviConst.GlobalNaviType.sensekiImage;

                navibitmap.ChangeImage(this.selectNaviType, 1);
                this.InvalidateImage(this.selectNaviType);
                globalNaviPanel.BackgroundImage = navibitmap.DispBitmap;
            }
        }

        /// <summary>
        /// Handles a page the user picks in the combo: the zero-based page index, as text, goes to
        /// CreateCurrentWindow to refresh the current window. SelectionChangeCommitted fires only
        /// for user choices, so SetData's own selection never reaches this handler.
        /// </summary>
        private void comboBox1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // A new CreateCurrentWindow is built around the form control for each selection.
            CreateCurrentWindow ccw = new CreateCurrentWindow(control);
            ccw.RefreshWindow(CreateCurrentWindow.ParamType.TokubetuHorseChange, cmbPageInfo.SelectedIndex.ToString()); //状態を更新
        }
    }
}
