/*
 * Creates the three entry boxes: two with an 8-character limit and one with a 4-character limit.
 * All three share the KeyPress filter and the change handler. The ID box is hidden and placed over
 * the member-number box. Mouse move and click on the panel are hooked for the notice link.
 */
using System;
using System.ComponentModel;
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

    private System.ComponentModel.IContainer components = null;
    TextBox inetidTextBox;
    TextBox kanyuNumberTextBox;
    TextBox parsTextBox;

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
      this.inetidTextBox = new System.Windows.Forms.TextBox();
      this.kanyuNumberTextBox = new System.Windows.Forms.TextBox();
      this.parsTextBox = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // inetidTextBox
      // 
      this.inetidTextBox.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.inetidTextBox.Location = new System.Drawing.Point(93, 46);
      this.inetidTextBox.MaxLength = 8;
      this.inetidTextBox.Name = "inetidTextBox";
      this.inetidTextBox.Size = new System.Drawing.Size(105, 19);
      this.inetidTextBox.TabIndex = 0;
      this.inetidTextBox.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
      this.inetidTextBox.TextChanged += new System.EventHandler(this.SetValueChange);
      this.inetidTextBox.Visible = false;
      // 
      // kanyuNumberTextBox
      // 
      this.kanyuNumberTextBox.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.kanyuNumberTextBox.Location = new System.Drawing.Point(93, 46);
      this.kanyuNumberTextBox.MaxLength = 8;
      this.kanyuNumberTextBox.Name = "kanyuNumberTextBox";
      this.kanyuNumberTextBox.Size = new System.Drawing.Size(105, 19);
      this.kanyuNumberTextBox.TabIndex = 1;
      this.kanyuNumberTextBox.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
      this.kanyuNumberTextBox.TextChanged += new System.EventHandler(this.SetValueChange);
      // 
      // parsTextBox
      // 
      this.parsTextBox.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.parsTextBox.Location = new System.Drawing.Point(93, 74);
      this.parsTextBox.MaxLength = 4;
      this.parsTextBox.Name = "parsTextBox";
      this.parsTextBox.Size = new System.Drawing.Size(53, 19);
      this.parsTextBox.TabIndex = 2;
      this.parsTextBox.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
      this.parsTextBox.TextChanged += new System.EventHandler(this.SetValueChange);
      // 
      // SetUpIPAT
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.parsTextBox);
      this.Controls.Add(this.kanyuNumberTextBox);
      this.Controls.Add(this.inetidTextBox);
      this.Name = "SetUpIPAT";
      this.Size = new System.Drawing.Size(399, 297);
      this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SetUpIPAT_MouseMove);
      this.MouseClick += new MouseEventHandler(this.SetUpIPAT_MouseClick);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
