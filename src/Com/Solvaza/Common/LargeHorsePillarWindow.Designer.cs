namespace Com.Solvaza.Common
{
    partial class LargeHorsePillarWindow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LargeHorsePillarWindow));
            this.picData = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picData)).BeginInit();
            this.SuspendLayout();
            // 
            // picData
            // 
            this.picData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picData.Image = ((System.Drawing.Image)(resources.GetObject("picData.Image")));
            this.picData.Location = new System.Drawing.Point(0, 0);
            this.picData.Name = "picData";
            this.picData.Size = new System.Drawing.Size(281, 250);
            this.picData.TabIndex = 0;
            this.picData.TabStop = false;
            // 
            // LargeHorsePillarWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picData);
            this.Name = "LargeHorsePillarWindow";
            this.Size = new System.Drawing.Size(281, 250);
            ((System.ComponentModel.ISupportInitialize)(this.picData)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picData;
    }
}
