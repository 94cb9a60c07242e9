/*
 * Builds the panel's widgets: an owner-drawn comment list, a multiline entry box limited to 100
 * characters, and three buttons. Their click, draw and selection events are wired to handlers in
 * the other part of the class. Dispose releases the components container.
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
  /// チェック馬設定
  /// </summary>
  public partial class SetUpCheckHorse02 : System.Windows.Forms.UserControl
  {
    private IContainer components = null;
    private TextBox checkHorseTextBox;
    private Button checkHorseButton01;
    private Button checkHorseButton02;
    private Button checkHorseButton03;
    private ListBox checkHorseCommentList;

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
      this.checkHorseTextBox = new System.Windows.Forms.TextBox();
      this.checkHorseButton01 = new System.Windows.Forms.Button();
      this.checkHorseButton02 = new System.Windows.Forms.Button();
      this.checkHorseButton03 = new System.Windows.Forms.Button();
      this.checkHorseCommentList = new System.Windows.Forms.ListBox();
      this.SuspendLayout();
      // 
      // checkHorseTextBox
      // 
      this.checkHorseTextBox.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.checkHorseTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
      this.checkHorseTextBox.Location = new System.Drawing.Point(200, 39);
      this.checkHorseTextBox.MaxLength = 100;
      this.checkHorseTextBox.Multiline = true;
      this.checkHorseTextBox.Name = "checkHorseTextBox";
      this.checkHorseTextBox.Size = new System.Drawing.Size(193, 130);
      this.checkHorseTextBox.TabIndex = 4;
      // 
      // checkHorseButton01
      // 
      this.checkHorseButton01.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.checkHorseButton01.Location = new System.Drawing.Point(56, 272);
      this.checkHorseButton01.Name = "checkHorseButton01";
      this.checkHorseButton01.Size = new System.Drawing.Size(89, 19);
      this.checkHorseButton01.TabIndex = 2;
      this.checkHorseButton01.Text = "新規登録";
      this.checkHorseButton01.UseVisualStyleBackColor = true;
      this.checkHorseButton01.Click += new System.EventHandler(this.CheckHorseButton01_Click);
      // 
      // checkHorseButton02
      // 
      this.checkHorseButton02.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.checkHorseButton02.Location = new System.Drawing.Point(151, 272);
      this.checkHorseButton02.Name = "checkHorseButton02";
      this.checkHorseButton02.Size = new System.Drawing.Size(42, 19);
      this.checkHorseButton02.TabIndex = 3;
      this.checkHorseButton02.Text = "削除";
      this.checkHorseButton02.UseVisualStyleBackColor = true;
      this.checkHorseButton02.Click += new System.EventHandler(this.CheckHorseButton02_Click);
      // 
      // checkHorseButton03
      // 
      this.checkHorseButton03.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.checkHorseButton03.Location = new System.Drawing.Point(304, 175);
      this.checkHorseButton03.Name = "checkHorseButton03";
      this.checkHorseButton03.Size = new System.Drawing.Size(89, 19);
      this.checkHorseButton03.TabIndex = 5;
      this.checkHorseButton03.Text = "登録/編集";
      this.checkHorseButton03.UseVisualStyleBackColor = true;
      this.checkHorseButton03.Click += new System.EventHandler(this.CheckHorseButton03_Click);
      // 
      // checkHorseCommentList
      // 
      this.checkHorseCommentList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.checkHorseCommentList.FormattingEnabled = true;
      this.checkHorseCommentList.ItemHeight = 12;
      this.checkHorseCommentList.Location = new System.Drawing.Point(6, 22);
      this.checkHorseCommentList.Name = "checkHorseCommentList";
      this.checkHorseCommentList.Size = new System.Drawing.Size(188, 244);
      this.checkHorseCommentList.TabIndex = 1;
      this.checkHorseCommentList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.CheckHorseCommentList_DrawItem);
      this.checkHorseCommentList.SelectedIndexChanged += new System.EventHandler(this.LstTextSelectChenge);
      // 
      // SetUpCheckHorse02
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.checkHorseCommentList);
      this.Controls.Add(this.checkHorseButton02);
      this.Controls.Add(this.checkHorseButton03);
      this.Controls.Add(this.checkHorseButton01);
      this.Controls.Add(this.checkHorseTextBox);
      this.Name = "SetUpCheckHorse02";
      this.Size = new System.Drawing.Size(399, 297);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
