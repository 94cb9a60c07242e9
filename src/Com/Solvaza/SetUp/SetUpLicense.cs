/*
 * Shows and edits the license key. The constructor builds the key text box in code and fills it
 * from CMN.dbManager.MServiceKey, unless that equals the no-license marker. OnPaint draws the
 * prompt and an expiry line derived from CMN.expirationDate. GetSetUpLicense returns the box text
 * as typed. SetSetUpLicense stores nothing and only clears the change flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Com.Solvaza.Common;
using System.Security.Cryptography;

namespace Com.Solvaza.SetUp
{
  ////////////////////////////////////////////////////
  /// <summary>
  /// ライセンス設定パネル
  /// </summary>
  public partial class SetUpLicense : System.Windows.Forms.UserControl
  {
    #region パブリック
    public bool IsChangeValue { get; set; }

    /// <summary>
    /// Only clears the flag; the key itself is read by the caller through GetSetUpLicense.
    /// </summary>
    public void SetSetUpLicense()
    {
      IsChangeValue = false;
    }

    public string GetSetUpLicense()
    {
      return this.licenseTextBox.Text;
    }

    #endregion

    Point keyMessage01 = new Point(3, 3);
    Point keyMessage02 = new Point(50, 55);
    Point keyMessage03 = new Point(20, 28);
    /// <summary>
    /// Created when the field is initialised, so it already exists before the constructor runs;
    /// SetLicenseTextBox sizes it and adds it to the panel.
    /// </summary>
    TextBox licenseTextBox = new TextBox();

    #region パブリック
    public SetUpLicense()
    {
      InitializeComponent();

      this.SetColors();
      this.SetLicenseTextBox();
      this.SetSetUpData();
      // Filling the box in SetSetUpData raises TextChanged, so the flag is reset after it.
      IsChangeValue = false;
    }
    #endregion

    #region 設定パネルに設定データを設定する
    protected override void OnPaint(System.Windows.Forms.PaintEventArgs graphics)
    {
      Graphics g = graphics.Graphics;
      g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

      g.DrawString("ライセンスキーを登録してください。", ClassConst.FontMSP9,
        ClassConst.BlackBrush, keyMessage01);

      g.DrawString("キー：", ClassConst.FontMSP9,
        ClassConst.BlackBrush, keyMessage03);
      // With no key, or the no-license marker, no date is shown. A minimum date shows the expired
      // text, and a fixed sentinel date shows the auto-extend text. Any other date is written as
      // year, month and day without zero padding, so month 3 prints as 3月.
      string td = "";
      if (CMN.dbManager.MServiceKey == null ||
          CMN.dbManager.MServiceKey.Equals(ClassConst.LICENSE_NOLICENSE))
      {
        td = "";
      }
      else if (CMN.expirationDate == DateTime.MinValue)
      {
        td = "有効期限切れ";
      }
      else if (CMN.expirationDate.Year == 2030 &&
        CMN.expirationDate.Month == 1 &&
        CMN.expirationDate.Day == 1)
      {
        td = "自動延長";
      }
      else
      {
        td = CMN.expirationDate.Year.ToString() + "年" +
             CMN.expirationDate.Month.ToString() + "月" +
             CMN.expirationDate.Day.ToString() + "日";
      }

      g.DrawString("有効期限：" + td, ClassConst.FontMSP9B,
        ClassConst.BlackBrush, keyMessage02);
    }

    #endregion

    #region 設定データの色設定
    private void SetColors()
    {
      this.BackColor = ClassConst.BaseBrush.Color;

      licenseTextBox.ForeColor = ClassConst.BlackBrush.Color;
      licenseTextBox.BackColor = Color.White;
    }

    #endregion

    #region ライセンスキーの設定テキストボックス初期化

    private void SetLicenseTextBox()
    {
      // Caps typed input at 12 characters; this is the only limit on the key in this class.
      licenseTextBox.MaxLength = 12;
      licenseTextBox.Size = new Size(120, 22);
      licenseTextBox.Location = new Point(50, 28);
      licenseTextBox.TextChanged += SetValueChange;
      licenseTextBox.TabIndex = 0;

      this.Controls.Add(licenseTextBox);
    }
    #endregion

    #region 値が変更された
    private void SetValueChange(object sender,System.EventArgs e)
    {
      IsChangeValue = true;
    }

    #endregion

    #region 設定データの初期化
 
    private void SetSetUpData()
    {
      licenseTextBox.Clear();

      // When the stored key is the no-license marker, the box stays empty rather than showing the
      // marker.
      if (CMN.dbManager.MServiceKey.Equals ( ClassConst.LICENSE_NOLICENSE ) == false )
      {
        licenseTextBox.Text = CMN.dbManager.MServiceKey;
      }
    }
    #endregion
  }
}
