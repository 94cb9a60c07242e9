namespace Com.Solvaza.Print
{
    partial class PrintWindow
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected enum SELECTED_INDEX : int
        {

            Nothing = -1,                               //--未選択の場合--

            First = 0,                                  //１番目に置いたボタン

            Second = 1,                                 //２番目に置いたボタン
            Third = 2,                                 //３番目に置いたボタン
        };

        #region Windows フォーム デザイナで生成されたコード

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox commentCheckBox;
        private System.Windows.Forms.CheckBox trainingCheckBox;
        private System.Windows.Forms.CheckBox dataCheckBox;
        private System.Windows.Forms.CheckBox horsePillarCheckBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.TreeView treeView2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label EntireLabel;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button delButton;
        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Button cancelButton;
        

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.commentCheckBox = new System.Windows.Forms.CheckBox();
            this.dataCheckBox = new System.Windows.Forms.CheckBox();
            this.trainingCheckBox = new System.Windows.Forms.CheckBox();
            this.horsePillarCheckBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.treeView2 = new System.Windows.Forms.TreeView();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.EntireLabel = new System.Windows.Forms.Label();
            this.addButton = new System.Windows.Forms.Button();
            this.delButton = new System.Windows.Forms.Button();
            this.printButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // minLabel
            // 
            this.minLabel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            this.minLabel.Location = new System.Drawing.Point(537, 5);
            // 
            // maxLabel
            // 
            this.maxLabel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            this.maxLabel.Location = new System.Drawing.Point(557, 5);
            // 
            // closeLabel
            // 
            this.closeLabel.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F);
            this.closeLabel.Location = new System.Drawing.Point(577, 5);
            // 
            // bottomPanel
            // 
            this.bottomPanel.BackgroundImage = global::Com.Solvaza.Print.Properties.Resources.bg_b600_bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 392);
            this.bottomPanel.Size = new System.Drawing.Size(600, 10);
            // 
            // leftPanel
            // 
            this.leftPanel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.leftPanel.Location = new System.Drawing.Point(0, 28);
            this.leftPanel.Size = new System.Drawing.Size(4, 370);
            // 
            // rightPanel
            // 
            this.rightPanel.Location = new System.Drawing.Point(596, 28);
            this.rightPanel.Size = new System.Drawing.Size(4, 364);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.commentCheckBox);
            this.panel1.Controls.Add(this.dataCheckBox);
            this.panel1.Controls.Add(this.trainingCheckBox);
            this.panel1.Controls.Add(this.horsePillarCheckBox);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(12, 326);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(576, 34);
            this.panel1.TabIndex = 9;
            // 
            // commentCheckBox
            // 
            this.commentCheckBox.AutoSize = true;
            this.commentCheckBox.Location = new System.Drawing.Point(294, 9);
            this.commentCheckBox.Name = "commentCheckBox";
            this.commentCheckBox.Size = new System.Drawing.Size(57, 16);
            this.commentCheckBox.TabIndex = 6;
            this.commentCheckBox.Text = "コメント";
            this.commentCheckBox.UseVisualStyleBackColor = true;
            this.commentCheckBox.CheckedChanged += new System.EventHandler(this.treeView_AfterSelect);
            // 
            // dataCheckBox
            // 
            this.dataCheckBox.AutoSize = true;
            this.dataCheckBox.Location = new System.Drawing.Point(185, 9);
            this.dataCheckBox.Name = "dataCheckBox";
            this.dataCheckBox.Size = new System.Drawing.Size(52, 16);
            this.dataCheckBox.TabIndex = 4;
            this.dataCheckBox.Text = "データ";
            this.dataCheckBox.UseVisualStyleBackColor = true;
            this.dataCheckBox.CheckedChanged += new System.EventHandler(this.treeView_AfterSelect);
            // 
            // trainingCheckBox
            // 
            this.trainingCheckBox.AutoSize = true;
            this.trainingCheckBox.Location = new System.Drawing.Point(243, 9);
            this.trainingCheckBox.Name = "trainingCheckBox";
            this.trainingCheckBox.Size = new System.Drawing.Size(48, 16);
            this.trainingCheckBox.TabIndex = 5;
            this.trainingCheckBox.Text = "調教";
            this.trainingCheckBox.UseVisualStyleBackColor = true;
            this.trainingCheckBox.CheckedChanged += new System.EventHandler(this.treeView_AfterSelect);
            // 
            // horsePillarCheckBox
            // 
            this.horsePillarCheckBox.AutoSize = true;
            this.horsePillarCheckBox.Location = new System.Drawing.Point(127, 9);
            this.horsePillarCheckBox.Name = "horsePillarCheckBox";
            this.horsePillarCheckBox.Size = new System.Drawing.Size(48, 16);
            this.horsePillarCheckBox.TabIndex = 3;
            this.horsePillarCheckBox.Text = "馬柱";
            this.horsePillarCheckBox.UseVisualStyleBackColor = true;
            this.horsePillarCheckBox.CheckedChanged += new System.EventHandler(this.treeView_AfterSelect);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.label1.Location = new System.Drawing.Point(4, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(115, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "表示するデータを選択：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // treeView1
            // 
            this.treeView1.Location = new System.Drawing.Point(12, 52);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(244, 268);
            this.treeView1.TabIndex = 10;
            // 
            // treeView2
            // 
            this.treeView2.Location = new System.Drawing.Point(344, 52);
            this.treeView2.Name = "treeView2";
            this.treeView2.Size = new System.Drawing.Size(244, 268);
            this.treeView2.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 12);
            this.label2.TabIndex = 12;
            this.label2.Text = "レース一覧";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(342, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 12);
            this.label3.TabIndex = 13;
            this.label3.Text = "印刷するレース";
            // 
            // EntireLabel
            // 
            this.EntireLabel.AutoSize = true;
            this.EntireLabel.Location = new System.Drawing.Point(11, 372);
            this.EntireLabel.Name = "label3";
            this.EntireLabel.Size = new System.Drawing.Size(76, 12);
            this.EntireLabel.TabIndex = 13;
            this.EntireLabel.Text = "500円コースでは、平場のレースの調教・コメントを印刷できません。";
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(262, 105);
            this.addButton.Name = "AddBtn";
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 1;
            this.addButton.Text = "追加　→";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // delButton
            // 
            this.delButton.Location = new System.Drawing.Point(262, 161);
            this.delButton.Name = "DelBtn";
            this.delButton.Size = new System.Drawing.Size(75, 23);
            this.delButton.TabIndex = 2;
            this.delButton.Text = "削除　←";
            this.delButton.UseVisualStyleBackColor = true;
            this.delButton.Click += new System.EventHandler(this.delButton_Click);
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(419, 366);
            this.printButton.Name = "PrintBtn";
            this.printButton.Size = new System.Drawing.Size(83, 23);
            this.printButton.TabIndex = 7;
            this.printButton.Text = "印刷";
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(506, 366);
            this.cancelButton.Name = "CanselBtn";
            this.cancelButton.Size = new System.Drawing.Size(83, 23);
            this.cancelButton.TabIndex = 8;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // PrintWindow
            // 
            this.AcceptButton = this.printButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Com.Solvaza.Print.Properties.Resources.bg_b600_head;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(600, 402);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.printButton);
            this.Controls.Add(this.delButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.EntireLabel);
            this.Controls.Add(this.treeView2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.treeView1);
            this.Name = "PrintWindow";
            this.Text = "印刷";
            this.Controls.SetChildIndex(this.treeView1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.treeView2, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.addButton, 0);
            this.Controls.SetChildIndex(this.delButton, 0);
            this.Controls.SetChildIndex(this.printButton, 0);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.minLabel, 0);
            this.Controls.SetChildIndex(this.maxLabel, 0);
            this.Controls.SetChildIndex(this.closeLabel, 0);
            this.Controls.SetChildIndex(this.bottomPanel, 0);
            this.Controls.SetChildIndex(this.leftPanel, 0);
            this.Controls.SetChildIndex(this.rightPanel, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
