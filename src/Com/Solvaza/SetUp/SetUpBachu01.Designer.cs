namespace Com.Solvaza.SetUp
{
  partial class SetUpBachu01
  {
    /// <summary> 
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary> 
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は、true を指定し、破棄しない場合は、false を指定します。</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region コンポーネント デザイナで生成されたコード

    /// <summary> 
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      this.bachuVHRadioButton01 = new System.Windows.Forms.RadioButton();
      this.bachuVHRadioButton02 = new System.Windows.Forms.RadioButton();
      this.SuspendLayout();
      // 
      // bachuVHRadioButton01
      // 
      this.bachuVHRadioButton01.AutoSize = true;
      this.bachuVHRadioButton01.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.bachuVHRadioButton01.Location = new System.Drawing.Point(6, 22);
      this.bachuVHRadioButton01.Name = "bachuVHRadioButton01";
      this.bachuVHRadioButton01.Size = new System.Drawing.Size(14, 13);
      this.bachuVHRadioButton01.TabIndex = 1;
      this.bachuVHRadioButton01.TabStop = true;
      this.bachuVHRadioButton01.UseVisualStyleBackColor = true;
      this.bachuVHRadioButton01.CheckedChanged += new System.EventHandler(this.radioButton_CheckChanged);
      // 
      // bachuVHRadioButton02
      // 
      this.bachuVHRadioButton02.AutoSize = true;
      this.bachuVHRadioButton02.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.bachuVHRadioButton02.Location = new System.Drawing.Point(6, 42);
      this.bachuVHRadioButton02.Name = "bachuVHRadioButton02";
      this.bachuVHRadioButton02.Size = new System.Drawing.Size(14, 13);
      this.bachuVHRadioButton02.TabIndex = 2;
      this.bachuVHRadioButton02.TabStop = true;
      this.bachuVHRadioButton02.UseVisualStyleBackColor = true;
      this.bachuVHRadioButton02.CheckedChanged += new System.EventHandler(this.radioButton_CheckChanged);
      // 
      // SetUpBachu01
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.bachuVHRadioButton02);
      this.Controls.Add(this.bachuVHRadioButton01);
      this.Name = "SetUpBachu01";
      this.Size = new System.Drawing.Size(399, 297);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    private System.Windows.Forms.RadioButton bachuVHRadioButton01;
    private System.Windows.Forms.RadioButton bachuVHRadioButton02;
  }
}
