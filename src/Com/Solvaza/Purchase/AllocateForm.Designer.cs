namespace Com.Solvaza.Purchase
{
    partial class AllocateForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.components = new System.ComponentModel.Container();
            this.setKaimeButton = new System.Windows.Forms.Label();
            this.setKaimeImageList = new System.Windows.Forms.ImageList(this.components);
            this.allocateOnly = new System.Windows.Forms.RadioButton();
            this.allocateByPayback = new System.Windows.Forms.RadioButton();
            this.allocateByProfit = new System.Windows.Forms.RadioButton();
            this.kumiCount = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // minLabel
            // 
            this.minLabel.Location = new System.Drawing.Point(263, 5);
            // 
            // maxLabel
            // 
            this.maxLabel.Location = new System.Drawing.Point(282, 5);
            // 
            // closeLabel
            // 
            this.closeLabel.Location = new System.Drawing.Point(301, 5);
            // 
            // bottomPanel
            // 
            this.bottomPanel.BackgroundImage = global::Com.Solvaza.Purchase.Properties.Resources.bg_b324_bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 244);
            this.bottomPanel.Size = new System.Drawing.Size(324, 8);
            // 
            // leftPanel
            // 
            this.leftPanel.Location = new System.Drawing.Point(0, 22);
            this.leftPanel.Size = new System.Drawing.Size(4, 222);
            // 
            // rightPanel
            // 
            this.rightPanel.Location = new System.Drawing.Point(320, 22);
            this.rightPanel.Size = new System.Drawing.Size(4, 222);
            // 
            // setKaimeButton
            // 
            this.setKaimeButton.ImageList = this.setKaimeImageList;
            this.setKaimeButton.Location = new System.Drawing.Point(214, 204);
            this.setKaimeButton.Name = "setKaimeButton";
            this.setKaimeButton.Size = new System.Drawing.Size(99, 34);
            this.setKaimeButton.TabIndex = 9;
            // 
            // setKaimeImageList
            // 
            this.setKaimeImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.setKaimeImageList.ImageSize = new System.Drawing.Size(100, 35);
            this.setKaimeImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // allocateOnly
            // 
            this.allocateOnly.AutoSize = true;
            this.allocateOnly.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.allocateOnly.Location = new System.Drawing.Point(128, 97);
            this.allocateOnly.Name = "allocateOnly";
            this.allocateOnly.Size = new System.Drawing.Size(181, 16);
            this.allocateOnly.TabIndex = 10;
            this.allocateOnly.TabStop = true;
            this.allocateOnly.Text = "全ての買い目を同じ金額にする";
            this.allocateOnly.UseVisualStyleBackColor = true;
            // 
            // allocateByPayback
            // 
            this.allocateByPayback.AutoSize = true;
            this.allocateByPayback.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.allocateByPayback.Location = new System.Drawing.Point(128, 117);
            this.allocateByPayback.Name = "allocateByPayback";
            this.allocateByPayback.Size = new System.Drawing.Size(166, 16);
            this.allocateByPayback.TabIndex = 11;
            this.allocateByPayback.TabStop = true;
            this.allocateByPayback.Text = "同じ払戻金額になるよう配分";
            this.allocateByPayback.UseVisualStyleBackColor = true;
            // 
            // allocateByProfit
            // 
            this.allocateByProfit.AutoSize = true;
            this.allocateByProfit.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.allocateByProfit.Location = new System.Drawing.Point(128, 137);
            this.allocateByProfit.Name = "allocateByProfit";
            this.allocateByProfit.Size = new System.Drawing.Size(153, 16);
            this.allocateByProfit.TabIndex = 12;
            this.allocateByProfit.TabStop = true;
            this.allocateByProfit.Text = "同じ利益になるように配分";
            this.allocateByProfit.UseVisualStyleBackColor = true;
            // 
            // kumiCount
            // 
            this.kumiCount.BackColor = System.Drawing.Color.White;
            this.kumiCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.kumiCount.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.kumiCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.kumiCount.Location = new System.Drawing.Point(221, 179);
            this.kumiCount.Name = "kumiCount";
            this.kumiCount.Size = new System.Drawing.Size(88, 20);
            this.kumiCount.TabIndex = 13;
            this.kumiCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AllocateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(191)))));
            this.BackgroundImage = global::Com.Solvaza.Purchase.Properties.Resources.bg_b324_head;
            this.ClientSize = new System.Drawing.Size(324, 252);
            this.Controls.Add(this.setKaimeButton);
            this.Controls.Add(this.allocateOnly);
            this.Controls.Add(this.allocateByPayback);
            this.Controls.Add(this.allocateByProfit);
            this.Controls.Add(this.kumiCount);
            this.Name = "AllocateForm";
            this.Text = "選択中の買い目を再計算";
            this.Controls.SetChildIndex(this.kumiCount, 0);
            this.Controls.SetChildIndex(this.allocateByProfit, 0);
            this.Controls.SetChildIndex(this.allocateByPayback, 0);
            this.Controls.SetChildIndex(this.allocateOnly, 0);
            this.Controls.SetChildIndex(this.rightPanel, 0);
            this.Controls.SetChildIndex(this.setKaimeButton, 0);
            this.Controls.SetChildIndex(this.minLabel, 0);
            this.Controls.SetChildIndex(this.maxLabel, 0);
            this.Controls.SetChildIndex(this.closeLabel, 0);
            this.Controls.SetChildIndex(this.bottomPanel, 0);
            this.Controls.SetChildIndex(this.leftPanel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label setKaimeButton;
        internal System.Windows.Forms.ImageList setKaimeImageList;
        private System.Windows.Forms.RadioButton allocateOnly;
        private System.Windows.Forms.RadioButton allocateByPayback;
        private System.Windows.Forms.RadioButton allocateByProfit;
        private System.Windows.Forms.Label kumiCount;
    }
}
