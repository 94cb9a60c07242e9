using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Com.Solvaza.Purchase
{
    partial class PurchaseWindow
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
            this.SuspendLayout();
            //
            // bottomPanel
            //
            this.bottomPanel.Location = new System.Drawing.Point(0, 579);
            //
            // leftPanel
            //
            this.leftPanel.Size = new System.Drawing.Size(4, 479);
            //
            // rightPanel
            //
            this.rightPanel.Size = new System.Drawing.Size(4, 479);
            //
            // PurchaseWindow
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1024, 587);
            this.Name = "PurchaseWindow";
            this.Text = "馬券購入";
            this.ResumeLayout(false);
        }

        #endregion



    }
}
