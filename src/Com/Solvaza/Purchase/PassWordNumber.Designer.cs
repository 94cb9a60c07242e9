namespace Com.Solvaza.Purchase
{
    partial class PassWordNumber
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox passWordBox;
        private System.Windows.Forms.Button OKButton;
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            this.passWordBox = new System.Windows.Forms.TextBox();
            this.OKButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // minLabel
            // 
            this.minLabel.Location = new System.Drawing.Point(298, 4);
            this.minLabel.Visible = false;
            // 
            // maxLabel
            // 
            this.maxLabel.Location = new System.Drawing.Point(298, 4);
            this.maxLabel.Visible = false;
            // 
            // closeLabel
            // 
            this.closeLabel.Location = new System.Drawing.Point(299, 4);
            // 
            // bottomPanel
            // 
            this.bottomPanel.Location = new System.Drawing.Point(-544, 0);
            this.bottomPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // leftPanel
            // 
            this.leftPanel.Location = new System.Drawing.Point(-544, 0);
            this.leftPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // rightPanel
            // 
            this.rightPanel.Location = new System.Drawing.Point(-544, 0);
            this.rightPanel.Size = new System.Drawing.Size(0, 0);
            // 
            // passWordBox
            // 
            this.passWordBox.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.passWordBox.Location = new System.Drawing.Point(139, 155);
            this.passWordBox.MaxLength = 4;
            this.passWordBox.Name = "passWordBox";
            this.passWordBox.PasswordChar = '*';
            this.passWordBox.Size = new System.Drawing.Size(104, 19);
            this.passWordBox.TabIndex = 9;
            this.passWordBox.UseSystemPasswordChar = true;
            this.passWordBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.passWordBox_KeyPress);
            // 
            // OKButton
            // 
            this.OKButton.Location = new System.Drawing.Point(111, 218);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(101, 20);
            this.OKButton.TabIndex = 10;
            this.OKButton.Text = "IPATへ転送";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // PassWordNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Com.Solvaza.Purchase.Properties.Resources.ipat_send;
            this.ClientSize = new System.Drawing.Size(324, 253);
            this.Controls.Add(this.passWordBox);
            this.Controls.Add(this.OKButton);
            this.Name = "PassWordNumber";
            this.Text = "PassWordNumber";
            this.Controls.SetChildIndex(this.OKButton, 0);
            this.Controls.SetChildIndex(this.passWordBox, 0);
            this.Controls.SetChildIndex(this.minLabel, 0);
            this.Controls.SetChildIndex(this.maxLabel, 0);
            this.Controls.SetChildIndex(this.closeLabel, 0);
            this.Controls.SetChildIndex(this.bottomPanel, 0);
            this.Controls.SetChildIndex(this.leftPanel, 0);
            this.Controls.SetChildIndex(this.rightPanel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
