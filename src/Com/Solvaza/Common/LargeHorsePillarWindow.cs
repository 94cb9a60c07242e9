/*
 * Renders one record of past data, passed in as a string array, into a bitmap shown by the
 * control's picture box. SetPastData builds a fresh bitmap from a background resource sized to the
 * picture box and points the shared Graphics at it. DrawStringData then places each array entry at
 * fixed pixel coordinates, after which the bitmap is shown. Text that might overflow is cut one
 * character at a time until it fits a width limit, and lap values fill up to three slots, turning
 * red where a flag string says so. DrawJyuni paints over a fixed box before drawing one or two
 * centered strings.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Com.Solvaza.Common
{
    public partial class LargeHorsePillarWindow : UserControl
    {
        /// <summary>
        /// Bitmap drawn into and shown by picData; each SetPastData call replaces it.
        /// </summary>
        private Bitmap Bmp;
        /// <summary>
        /// Graphics over Bmp, recreated with each new bitmap; every drawing method uses it, so
        /// SetPastData must have run first.
        /// </summary>
        private Graphics g;
        /// <summary>文字間を左右中央割付</summary>
        private StringFormat sfCentering;
        /// <summary>文字間を左右中央割付</summary>
        private StringFormat sfHorizonCentering;
        /// <summary>重複文字クリア用色</summary>
        private SolidBrush sbJyuniColor;
        /// <summary>重複文字クリア用色</summary>
        public SolidBrush JyuniBackColor
        {
            get { return this.sbJyuniColor; }
            set { this.sbJyuniColor = value; }
        }

        /// <summary>
        /// InitializeComponent must run first so that Width and Height hold the designed size when
        /// the clipping region is built from them; the control starts hidden.
        /// </summary>
        public LargeHorsePillarWindow()
        {
            this.InitializeComponent();

            this.Visible = false;
            // 以下コントロールの表示領域を丸く抜くコード
            GraphicsPath gp = CMN.CreateGraphicsPath(new System.Drawing.Rectangle(0, 0, this.Width, this.Height));
            this.Region = new Region(gp);
            // The path is needed only to build the region and is released right after.
            gp.Dispose();

            SetUpBitmap();
        }

        /// <summary>
        /// Creates the two string formats: sfCentering centers both ways for boxed text,
        /// sfHorizonCentering only horizontally. It also sets the default white clearing brush,
        /// which a caller can replace through JyuniBackColor before the next draw.
        /// </summary>
        private void SetUpBitmap()
        {
            this.sfCentering = new StringFormat();
            this.sfCentering.Alignment = StringAlignment.Center;
            this.sfCentering.LineAlignment = StringAlignment.Center;

            this.sfHorizonCentering = new StringFormat();
            this.sfHorizonCentering.Alignment = StringAlignment.Center;

            this.JyuniBackColor = new SolidBrush(Color.White);
        }
        /// <summary>
        /// Each call disposes the previous bitmap and scales a new one from the background resource
        /// to the picture box size, so every redraw starts from a clean background and no earlier
        /// text remains.
        /// </summary>
        public void SetPastData(string[] data, CMN.LayoutType type)
        {
            if (this.Bmp != null)
            {
                this.Bmp.Dispose();
            }
            this.Bmp = new Bitmap(TorrelinResource.bg_senseki, this.picData.Width, this.picData.Height);
            this.g = Graphics.FromImage(this.Bmp);

            this.DrawStringData(data, type);
            // Assigned only after drawing, so the picture box receives the finished image.
            this.picData.Image = this.Bmp;
        }
        private void DrawStringData(string[] data, CMN.LayoutType type)
        {
            // Every row is an offset from this top value, mostly in 21 px steps; for example
            // iBottom + 63 is y 93.
            int iBottom = 30;

            string strKyusomei = "";
            string s変更内容 = "";
            string[] arrScale, arrTimeTema;
            char[] ctSplit = new char[]{'-', '.'};

            // Only these three layout types draw anything; any other type leaves the plain
            // background. For them data must hold at least 29 entries, since indices up to 28 are
            // read.
            switch (type)
            {
                case CMN.LayoutType.Nomal :
                case CMN.LayoutType.Kyuyou :
                case CMN.LayoutType.Torikesi :
                    strKyusomei = data[0];
                    // Cuts strKyusomei until it plus data[1] measures 193 px or less in FontMSP9;
                    // data[1] itself is never cut. Each pass gives SetLimitString the current
                    // length minus one.
                    SizeF sz1 = this.g.MeasureString(data[0] + data[1], ClassConst.FontMSP9);
                    while (sz1.Width > 193)
                    {
                        strKyusomei = CMN.SetLimitString(strKyusomei, strKyusomei.Length - 1);
                        sz1 = this.g.MeasureString(strKyusomei + data[1], ClassConst.FontMSP9);
                    }
                    g.DrawString(strKyusomei + data[1], ClassConst.FontMSP9, ClassConst.BlackBrush, 45, iBottom + 21);
                    g.DrawString(data[2], ClassConst.FontMSP9, ClassConst.BlackBrush, 155, iBottom);
                    g.DrawString(data[3], ClassConst.FontMSP9, ClassConst.BlackBrush, 45, iBottom);
                    g.DrawString(data[4], ClassConst.FontMSP9, ClassConst.BlackBrush, 45, iBottom + 63);
                    g.DrawString(data[5], ClassConst.FontMSP9, ClassConst.BlackBrush, 150, iBottom + 63);
                    g.DrawString(data[6], ClassConst.FontMSP9, ClassConst.BlackBrush, 45,  iBottom + 84);
                    g.DrawString(data[7], ClassConst.FontMSP9, ClassConst.BlackBrush, 150, iBottom + 84);
                    g.DrawString(data[8], ClassConst.FontMSP9, ClassConst.BlackBrush, 45,  iBottom + 105);
                    g.DrawString(data[9], ClassConst.FontMSP9, ClassConst.BlackBrush, 150, iBottom + 105);
                    
                    s変更内容 = data[10];
                    SizeF sz3 = this.g.MeasureString(s変更内容, ClassConst.FontMSP9);
                    // When flag data[11] is "1", a 13x13 black box with a white label fills x 47
                    // to 60, so the text starts at 60 with a 90 px limit; otherwise it starts at
                    // 45 with 105 px.
                    if (data[11].CompareTo("1") == 0)   //替
                    {
                        g.FillRectangle(ClassConst.BlackBrush, 47, iBottom + 128, 13, 13);
                        g.DrawString("替", ClassConst.FontMSP8, ClassConst.WhiteBrush, 
                            new RectangleF(48, iBottom + 128, 13, 13), this.sfCentering);
                        while (sz3.Width > 90)
                        {
                            s変更内容 = CMN.SetLimitString(s変更内容, s変更内容.Length - 1);
                            sz3 = this.g.MeasureString(s変更内容, ClassConst.FontMSP9);
                        }
                        g.DrawString(s変更内容, ClassConst.FontMSP9, ClassConst.BlackBrush, 60, iBottom + 126);
                    }
                    else
                    {
                        while (sz3.Width > 105)
                        {
                            s変更内容 = CMN.SetLimitString(s変更内容, s変更内容.Length - 1);
                            sz3 = this.g.MeasureString(s変更内容, ClassConst.FontMSP9);
                        }
                        g.DrawString(s変更内容, ClassConst.FontMSP9, ClassConst.BlackBrush, 45, iBottom + 126);
                    }

                    g.DrawString(data[12], ClassConst.FontMSP9, ClassConst.BlackBrush, 150, iBottom + 126);
                    g.DrawString(data[13], ClassConst.FontMSP9, ClassConst.BlackBrush, 45,  iBottom + 147);
                    //4コーナー
                    g.DrawString(data[14], ClassConst.FontMSP9, ClassConst.BlackBrush, 
                        new RectangleF(120, iBottom + 147, 80, 17), this.sfHorizonCentering);
                    g.DrawString(data[15], ClassConst.FontMSP9, ClassConst.BlackBrush, 200, iBottom + 147);
                    g.DrawString(data[16], ClassConst.FontMSP9, ClassConst.BlackBrush, 45,  iBottom + 168);
                    //上り3F
                    g.DrawString(data[17], ClassConst.FontMSP9, ClassConst.BlackBrush,
                        new RectangleF(120, iBottom + 168, 80, 17), this.sfHorizonCentering);
                    g.DrawString(data[18], ClassConst.FontMSP9, ClassConst.BlackBrush, 200, iBottom + 168); //(新)上り3Fに順位等を追加

                    //(新)ラップタイム算出
                    arrScale = data[19].Split(ctSplit[0]);
                    // data[19] holds laps split by '-' and data[27] holds flags split by '.'. Flag
                    // 0 set to "1" draws the late mark, and flag ii+1 set to "1" draws lap ii in
                    // red.
                    arrTimeTema = data[27].Split(ctSplit[1]);

                    // Fewer than three laps are shifted right into a three-slot array, leaving
                    // slot 0 null. "12-13" becomes [null, "12", "13"], drawn at x 80 and 100, and
                    // "12" becomes [null, "12", null] at x 80. An empty data[19] draws no lap at
                    // all.
                    if (arrScale.Length <= 2)
                    {
                        string[] arrWorks = new string[3];
                        arrWorks[1] = arrScale[0];
                        if (arrScale.Length == 2)
                        {
                            arrWorks[2] = arrScale[1];
                        }
                        arrScale = arrWorks;
                    }
                    //ラップタイム、各薫陶の開始位置
                    int[] arrBgn = { 60, 80, 100 };

                    //遅れ位置(2014/10/01)
                    if (arrTimeTema.Length != 0 && arrTimeTema[0].Equals("1"))
                    {
                        g.DrawString("遅", ClassConst.FontMSP9, ClassConst.BlackBrush, 45, iBottom + 189);
                    }

                    for (int ii = 0; ii < arrScale.Length ; ii++)
                    {
                        if (!string.IsNullOrEmpty(arrScale[ii]))
                        {
                            SolidBrush sBrush;
                            // The length check stops a short flag list from being read past its
                            // end; a missing flag means black.
                            if (arrTimeTema.Length > (ii+1) && arrTimeTema[ii+1].Equals("1"))
                            {
                                sBrush = ClassConst.RedBrush;
                            }
                            else
                            {
                                sBrush = ClassConst.BlackBrush;
                            }
                            //ラップタイムの表示
                            g.DrawString(arrScale[ii], ClassConst.FontMSP9, sBrush, 
                                new Rectangle(arrBgn[ii], iBottom + 189, 18, 15), this.sfHorizonCentering);

                            //最終以外2竿路ある場合、区切りを表記
                            if (ii != arrScale.Length - 1 && 
                                !string.IsNullOrEmpty(arrScale[ii + 1]))
                            {
                                // A dash goes 15 px right of a slot's start only when the next
                                // slot has text, so "12-13" gets one dash at x 95.
                                g.DrawString("-", ClassConst.FontMSP9, ClassConst.BlackBrush, 15 + arrBgn[ii], iBottom + 189);
                            }
                        }
                    }

                    // data[20] and data[21] share the lap row at x 122 and 179, right of the third
                    // lap slot, which ends at x 118.
                    g.DrawString(data[20], ClassConst.FontMSP9, ClassConst.BlackBrush, 122, iBottom + 189);

                    //天候
                    g.DrawString(data[28], ClassConst.FontMSP9, ClassConst.BlackBrush, 45, iBottom + 189);

                    g.DrawString(data[21], ClassConst.FontMSP9, ClassConst.BlackBrush, 179, iBottom + 189);

                    DrawJyuni(data[22], data[23]);

                    // Entries 24 and 25 are drawn in white near the top edge at y 4, outside the
                    // iBottom rows.
                    g.DrawString(data[24], ClassConst.FontMSP9, ClassConst.WhiteBrush, 5, 4);
                    g.DrawString(data[25], ClassConst.FontMSP9, ClassConst.WhiteBrush, 238, 4);
                    g.DrawString(data[26], ClassConst.FontMSP9, ClassConst.BlackBrush, 45, iBottom + 42);

                    break;
                default :
                    break;
            }
        }
        /// <summary>
        /// Fills the 38x41 box at (238, 27) with JyuniBackColor first. A non-empty strJyuni2 is
        /// drawn under strJyuni1 as two 20 px bands at y 28 and 45; otherwise strJyuni1 is centered
        /// alone in a 43 px tall box.
        /// </summary>
        private void DrawJyuni(string strJyuni1, string strJyuni2)
        {
            g.FillRectangle(this.JyuniBackColor, new Rectangle(238, 27, 38, 41));
            if (!string.IsNullOrEmpty(strJyuni2))
            {
                g.DrawString(strJyuni1, ClassConst.FontMSP10B, ClassConst.BlackBrush,
                    new RectangleF(238, 28, 39, 20), this.sfCentering);
                g.DrawString(strJyuni2, ClassConst.FontMSP10B, ClassConst.BlackBrush,
                    new RectangleF(238, 45, 39, 20), this.sfCentering);
            }
            else
            {
                g.DrawString(strJyuni1, ClassConst.FontMSP10B, ClassConst.BlackBrush,
                    new RectangleF(238, 26, 39, 43), this.sfCentering);
            }
        }
    }
}
