/*
 * Edits the IPAT ID, member number and P-ARS number kept in the shared SetUp.data. The constructor
 * loads the three strings into text boxes, KeyPress limits what can be typed, and any text change
 * sets IsChangeValue. CheckIPATData checks the lengths, and SetSetUpIPAT writes the values back.
 * OnPaint draws the labels and a notice text that the mouse handlers treat as a link.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Com.Solvaza.Common;

namespace Com.Solvaza.SetUp
{
  ////////////////////////////////////////////////////
  /// <summary>
  /// IPAT設定
  /// </summary>
  public partial class SetUpIPAT : System.Windows.Forms.UserControl
  {
    public bool IsChangeValue { get; set; }

    #region パブリック

    public void SetSetUpIPAT()
    {
      // The hidden ID box is still written back, so whatever value was loaded into it is saved
      // unchanged.
      Com.Solvaza.Common.SetUp.data.ipID = inetidTextBox.Text;
      Com.Solvaza.Common.SetUp.data.ipMNum = kanyuNumberTextBox.Text;
      Com.Solvaza.Common.SetUp.data.ipPNUM = parsTextBox.Text;

      IsChangeValue = false;
    }

    #endregion

    Point ipatMessage01 = new Point(3, 3);
    Point ipatMessage02 = new Point(3, 20);
    Point ipatMessage03 = new Point(41, 46);
    Point ipatMessage04 = new Point(21, 46);
    Point ipatMessage05 = new Point(22, 74);
    Point ipatMessage06 = new Point(3, 130);
    Point ipatMessage07 = new Point(3, 147);
    /// <summary>
    /// Hit area of the notice text drawn at ipatMessage07; both mouse handlers test the pointer
    /// against it, with edges included.
    /// </summary>
    Rectangle ipatMessage07Rect = new Rectangle(5, 149, 52, 13);

    #region パブリック
    public SetUpIPAT()
    {
      InitializeComponent();

      this.SetColors();
      this.SetSetUpData();
      // Loading the boxes in SetSetUpData raises TextChanged and sets the flag, so it is cleared
      // here to show no pending edits.
      IsChangeValue = false;
    }
    #endregion

    #region 設定パネルに設定データを設定する
    protected override void OnPaint(System.Windows.Forms.PaintEventArgs graphics)
    {
      Graphics g = graphics.Graphics;
      g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

      g.DrawString("馬券購入時に必要なIPATの加入者番号・P-ARS番号をあらかじめ登録"
      , ClassConst.FontMSP9, ClassConst.BlackBrush, ipatMessage01);
      g.DrawString("しておくことができます。",
        ClassConst.FontMSP9, ClassConst.BlackBrush, ipatMessage02);
      g.DrawString("加入者番号：", ClassConst.FontMSP9,
        ClassConst.BlackBrush, ipatMessage04);
      g.DrawString ( "P-ARS番号：" ,  ClassConst.FontMSP9 ,
        ClassConst.BlackBrush, ipatMessage05);
      g.DrawString("暗証番号は安全のため、その都度入力してください。",
          ClassConst.FontMSP9, new SolidBrush(CMN.checkHorseColor01), ipatMessage06);
      // Drawn with the link brush; only the mouse handlers make it behave like a link.
      g.DrawString("注意事項", ClassConst.FontMSP9,
        ClassConst.LinkTextBrush, ipatMessage07);

    }

    #endregion

    #region 設定データの色設定
    private void SetColors()
    {
      this.BackColor = ClassConst.BaseBrush.Color;

      inetidTextBox.ForeColor = ClassConst.BlackBrush.Color;
      kanyuNumberTextBox.ForeColor = ClassConst.BlackBrush.Color;
      parsTextBox.ForeColor = ClassConst.BlackBrush.Color;

      inetidTextBox.BackColor = Color.White;
      kanyuNumberTextBox.BackColor = Color.White;
      parsTextBox.BackColor = Color.White;
    }
    #endregion

    #region マウスカーソル位置

    /// <summary>
    /// Shows the hand cursor while the pointer is inside the notice rectangle: X from 5 to 57 and Y
    /// from 149 to 162, edges included. Otherwise it shows the default cursor.
    /// </summary>
    private void SetUpIPAT_MouseMove(object sender, MouseEventArgs e)
    {
      if (e.Location.X >= ipatMessage07Rect.X &&
          e.Location.Y >= ipatMessage07Rect.Y &&
          e.Location.X <= ipatMessage07Rect.X + ipatMessage07Rect.Width &&
          e.Location.Y <= ipatMessage07Rect.Y + ipatMessage07Rect.Height)
      {
        Cursor.Current = CMN.curHand;
        return;
      }
      Cursor.Current = Cursors.Default;
    }

    #endregion

    #region 注意事項のクリック

    private void SetUpIPAT_MouseClick(object sender, MouseEventArgs e)
    {
      if (e.Location.X >= ipatMessage07Rect.X &&
          e.Location.Y >= ipatMessage07Rect.Y &&
          e.Location.X <= ipatMessage07Rect.X + ipatMessage07Rect.Width &&
          e.Location.Y <= ipatMessage07Rect.Y + ipatMessage07Rect.Height)
      {
        // The notice window is modal and owned by this panel, so the settings stay blocked until
        // it closes.
        AlertWindow td = new AlertWindow(1);
        td.StartPosition = FormStartPosition.CenterParent;
        td.ShowDialog(this);
      }
    }
    #endregion

    #region 値が変更された
    private void SetValueChange(object sender, System.EventArgs e)
    {
      IsChangeValue = true;
    }

    #endregion

    #region IPATの入力データのチェック
    /// <summary>
    /// A field left empty passes; a filled field must have its exact length. For example, a 7-digit
    /// member number fails, and an empty P-ARS field passes. Only the length is checked here. The
    /// digit-only rule comes from the KeyPress filter, and the ID box is not checked.
    /// </summary>
    public bool CheckIPATData()
    {
      bool result = true ;

      if (!String.IsNullOrEmpty(kanyuNumberTextBox.Text))
      {
        if (kanyuNumberTextBox.Text.Length != 8)
        {
          result = false ;
        }
      }

      if (!String.IsNullOrEmpty(parsTextBox.Text))
      {
        if(parsTextBox.Text.Length != 4)
        {
          result = false;
        }
      }
      
      return result;
    }
    #endregion

    #region 設定データの初期化

    /// <summary>
    /// Each assignment raises TextChanged and marks the panel changed, which the constructor then
    /// clears.
    /// </summary>
    private void SetSetUpData()
    {
      //--------------　IPATの設定データ　--------------
      inetidTextBox.Clear();
      kanyuNumberTextBox.Clear();
      parsTextBox.Clear();
      inetidTextBox.Text = Com.Solvaza.Common.SetUp.data.ipID;
      kanyuNumberTextBox.Text = Com.Solvaza.Common.SetUp.data.ipMNum;
      parsTextBox.Text = Com.Solvaza.Common.SetUp.data.ipPNUM;
    }

    #endregion

    #region 入力制限

    /// <summary>
    /// Keystrokes marked Handled are dropped. The ID box accepts ASCII letters, digits and
    /// backspace (0x08). The other two boxes accept only digits and backspace.
    /// </summary>
    private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (((TextBox)sender).Equals(inetidTextBox))
      {
        if (((e.KeyChar < 'a') || (e.KeyChar > 'z'))
        && ((e.KeyChar < 'A') || (e.KeyChar > 'Z'))
        && ((e.KeyChar < '0') || (e.KeyChar > '9'))
        && (e.KeyChar != 0x08))
        {
          e.Handled = true;
          return;
        }
      }
      else
      {
        if (e.KeyChar < '0' || e.KeyChar > '9')
        {
          if (e.KeyChar != 0x08)
          {
            e.Handled = true;
            return;
          }
        }
      }
    }

    #endregion
  }
}
