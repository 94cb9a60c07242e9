/*
 * Sets only the panel's size and font scaling and declares no child controls. The license key text
 * box is created and added in the class's other part. Dispose releases the components container
 * when disposing.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Com.Solvaza.Common;

namespace Com.Solvaza.SetUp
{
  ////////////////////////////////////////////////////
  /// <summary>
  /// ライセンス設定パネル
  /// </summary>
  public partial class SetUpLicense : System.Windows.Forms.UserControl
  {

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // SetUpLicense
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "SetUpLicense";
      this.Size = new System.Drawing.Size(399, 297);
      this.ResumeLayout(false);

    }
  }
}
