/*
 * A settings page that shows the shared SetUp.data.isVertical flag as a choice between two radio
 * buttons, painted as vertical and horizontal. The constructor loads the flag into the buttons,
 * any button change marks IsChangeValue, and SetSetUpBachu01 writes the choice back and clears the
 * mark.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Com.Solvaza.Common;

namespace Com.Solvaza.SetUp
{
  /// <summary>
  /// fh.馬柱外観ページ
  /// </summary>
  public partial class SetUpBachu01 : UserControl
  {
    #region プロパティ
    private bool isChangeValue;
    /// <summary>
    /// 最終的に呼び出し元のSetUpControlに反映されたかどうかの判断
    /// </summary>
    public bool IsChangeValue
    {
      get { return isChangeValue; }
      set { isChangeValue = value; }
    }
    #endregion

    public void SetSetUpBachu01()
    {
      // Only button 01 is read, so when button 02 is checked the stored flag becomes false.
      Com.Solvaza.Common.SetUp.data.isVertical = bachuVHRadioButton01.Checked;
      IsChangeValue = false;
    }

    #region 定義
    /// <summary>
    /// Label positions for OnPaint, 20 pixels apart like the buttons at y 22 and 42.
    /// </summary>
    private Point verticalPoint = new Point(20, 20);
    private Point horizonPoint = new Point(20, 20 + 20);
    private Point groupBoxPoint = new Point(6, 90);
    private Point groupXPoint = new Point(6, 90 + 17);
    private Point groupYPoint = new Point(6, 90 + 17 + 17);
    #endregion

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public SetUpBachu01()
    {
      InitializeComponent();
      setColor();
      setValue();

      // Reset after setValue, because checking a button there fires radioButton_CheckChanged and
      // sets the mark.
      IsChangeValue = false;
    }

    /// <summary>
    /// 再描画
    /// </summary>
    /// <param name="graphics"></param>
    protected override void OnPaint(PaintEventArgs graphics)
    {
      Graphics g = graphics.Graphics;
      g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
      g.DrawString("馬柱の縦横表示を選択します。", ClassConst.FontMSP9, ClassConst.BlackBrush, 3, 3);
      g.DrawString("縦", ClassConst.FontMSP9, ClassConst.BlackBrush, verticalPoint);
      g.DrawString("横", ClassConst.FontMSP9, ClassConst.BlackBrush, horizonPoint);
    }

    private void setColor()
    {
      this.BackColor = ClassConst.BaseBrush.Color;
    }

    #region イベント
    private void radioButton_CheckChanged(object sender, EventArgs e)
    {
      IsChangeValue = true;
    }
    #endregion

    private void setValue()
    {
      // Clearing both first means exactly one button ends up checked.
      bachuVHRadioButton01.Checked = false;
      bachuVHRadioButton02.Checked = false;

      if (Com.Solvaza.Common.SetUp.data.isVertical)
      {
        bachuVHRadioButton01.Checked = true;
      }
      else
      {
        bachuVHRadioButton02.Checked = true;
      }
    }
  }
}
