namespace Com.Solvaza.GlobalNavi
{
    partial class GlobalNavi
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.globalNaviPanel = new System.Windows.Forms.Panel();
            this.cmbPageInfo = new Com.Solvaza.Common.Forms.CustomComboBox();
            this.imageMemo = new System.Windows.Forms.ImageList(this.components);
            this.imageKekka = new System.Windows.Forms.ImageList(this.components);
            this.imageKou = new System.Windows.Forms.ImageList(this.components);
            this.imageYoso = new System.Windows.Forms.ImageList(this.components);
            this.imageHon = new System.Windows.Forms.ImageList(this.components);
            this.imageCome = new System.Windows.Forms.ImageList(this.components);
            this.imageChou = new System.Windows.Forms.ImageList(this.components);
            this.imageOdds = new System.Windows.Forms.ImageList(this.components);
            this.imageData = new System.Windows.Forms.ImageList(this.components);
            this.imageTorrelinBang = new System.Windows.Forms.ImageList(this.components);
            this.imageSearch = new System.Windows.Forms.ImageList(this.components);
            this.imageOff = new System.Windows.Forms.ImageList(this.components);
            this.globalNaviPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // globalNaviPanel
            // 
            this.globalNaviPanel.BackColor = System.Drawing.Color.Transparent;
            this.globalNaviPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.globalNaviPanel.Controls.Add(this.cmbPageInfo);
            this.globalNaviPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.globalNaviPanel.Location = new System.Drawing.Point(0, 0);
            this.globalNaviPanel.Name = "globalNaviPanel";
            this.globalNaviPanel.Size = new System.Drawing.Size(1018, 30);
            this.globalNaviPanel.TabIndex = 10;
            this.globalNaviPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GlobalNaviPanel_MouseDown);
            this.globalNaviPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GlobalNaviPanel_MouseUp);
            // 
            // cmbPageInfo
            // 
            this.cmbPageInfo.BackColor = System.Drawing.Color.White;
            this.cmbPageInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPageInfo.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbPageInfo.FormattingEnabled = true;
            this.cmbPageInfo.IntegralHeight = false;
            this.cmbPageInfo.Items.AddRange(new object[] {
            "100～118頭目"});
            this.cmbPageInfo.Location = new System.Drawing.Point(812, 4);
            this.cmbPageInfo.Name = "cmbPageInfo";
            this.cmbPageInfo.Size = new System.Drawing.Size(107, 21);
            this.cmbPageInfo.TabIndex = 7;
            this.cmbPageInfo.Visible = false;
            this.cmbPageInfo.SelectionChangeCommitted += new System.EventHandler(this.comboBox1_SelectionChangeCommitted);
            // 
            // imageMemo
            // 
            this.imageMemo.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageMemo.ImageSize = new System.Drawing.Size(79, 26);
            this.imageMemo.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageKekka
            // 
            this.imageKekka.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageKekka.ImageSize = new System.Drawing.Size(79, 26);
            this.imageKekka.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageKou
            // 
            this.imageKou.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageKou.ImageSize = new System.Drawing.Size(79, 26);
            this.imageKou.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageYoso
            // 
            this.imageYoso.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageYoso.ImageSize = new System.Drawing.Size(79, 26);
            this.imageYoso.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageHon
            // 
            this.imageHon.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageHon.ImageSize = new System.Drawing.Size(79, 26);
            this.imageHon.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageCome
            // 
            this.imageCome.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageCome.ImageSize = new System.Drawing.Size(79, 26);
            this.imageCome.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageChou
            // 
            this.imageChou.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageChou.ImageSize = new System.Drawing.Size(79, 26);
            this.imageChou.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageOdds
            // 
            this.imageOdds.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageOdds.ImageSize = new System.Drawing.Size(79, 26);
            this.imageOdds.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageData
            // 
            this.imageData.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageData.ImageSize = new System.Drawing.Size(79, 26);
            this.imageData.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageTorrelinBang
            // 
            this.imageTorrelinBang.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageTorrelinBang.ImageSize = new System.Drawing.Size(79, 26);
            this.imageTorrelinBang.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageSearch
            // 
            this.imageSearch.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageSearch.ImageSize = new System.Drawing.Size(35, 18);
            this.imageSearch.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageOff
            // 
            this.imageOff.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imageOff.ImageSize = new System.Drawing.Size(35, 18);
            this.imageOff.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // GlobalNavi
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CausesValidation = false;
            this.Controls.Add(this.globalNaviPanel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Location = new System.Drawing.Point(4, 75);
            this.Name = "GlobalNavi";
            this.Size = new System.Drawing.Size(1018, 30);
            this.globalNaviPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel globalNaviPanel;
        private System.Windows.Forms.ImageList imageMemo;
        private System.Windows.Forms.ImageList imageKekka;
        private System.Windows.Forms.ImageList imageKou;
        private System.Windows.Forms.ImageList imageYoso;
        private System.Windows.Forms.ImageList imageHon;
        private System.Windows.Forms.ImageList imageCome;
        private System.Windows.Forms.ImageList imageChou;
        private System.Windows.Forms.ImageList imageOdds;
        private System.Windows.Forms.ImageList imageData;
        private System.Windows.Forms.ImageList imageTorrelinBang;
        private System.Windows.Forms.ImageList imageSearch;
        private System.Windows.Forms.ImageList imageOff;
        private Com.Solvaza.Common.Forms.CustomComboBox cmbPageInfo;
    }
}
