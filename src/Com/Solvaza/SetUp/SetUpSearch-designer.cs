/*
 * Creates the single result-count combo box; any change to its selection marks the panel as
 * changed. Its items and drop-down-list style are added in code by the class's other part.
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
  /// 検索設定パネル
  /// </summary>
  public partial class SetUpSearch : System.Windows.Forms.UserControl
  {
    private IContainer components = null;
    private ComboBox searchComboBox;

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
      this.searchComboBox = new System.Windows.Forms.ComboBox();
      this.SuspendLayout();
      // 
      // searchComboBox
      // 
      this.searchComboBox.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.searchComboBox.FormattingEnabled = true;
      this.searchComboBox.Location = new System.Drawing.Point(11, 22);
      this.searchComboBox.Name = "searchComboBox";
      this.searchComboBox.Size = new System.Drawing.Size(70, 20);
      this.searchComboBox.TabIndex = 0;
      this.searchComboBox.SelectedIndexChanged += new System.EventHandler(this.SetValueChange);
      // 
      // SetUpSearch
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.searchComboBox);
      this.Name = "SetUpSearch";
      this.Size = new System.Drawing.Size(399, 297);
      this.ResumeLayout(false);

    }
  }
}
