/*
 * A settings tab with two checkboxes that turn on the display of return-after-rest information and
 * of local-racing records, backed by two flags in the shared data object. The constructor copies
 * both flags into the checkboxes and then clears IsChangeValue. After that, any toggle sets the
 * flag again through valueChanged. SetSetUpBachu03 writes the checkbox states back to data and
 * clears the flag, so a caller can read IsChangeValue to know whether unsaved edits remain.
 * OnPaint only draws the explanatory labels and a heading band at fixed pixel positions next to
 * the checkboxes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

using Com.Solvaza.Common;

using static Com.Solvaza.Common.SetUp;

namespace Com.Solvaza.SetUp
{
  //***************************************
  // 馬柱タブのSetUpDlgクラスです。
  //***************************************
  public class SetUpBachu03 : UserControl
  {
    //*********************
    // 属性(非公開フィールド) 
    //*********************
    private bool       _isChangeValue;  // ユーザがコントロールの値を変更したらtrue
    private IContainer components;

    /// <summary>
    /// Mirrors data.isDisplayAfterRest; it sits at (6,22), so the label drawn at (20,20) appears
    /// beside it.
    /// </summary>
    private CheckBox   kyuyoCheckBox01;
    /// <summary>
    /// Mirrors data.isDisplayCoutryResult; it sits at (6,93), next to the label drawn at (20,90).
    /// </summary>
    private CheckBox   kyuyoCheckBox02;
    
    //***********
    // 属性(公開) 
    //***********

    // プロパティ

    //===================
    // IsChangeValue[R/W]
    //===================
    /// <summary>
    /// ユーザがコントロールの値を変更したらtrue
    /// </summary>
    public bool IsChangeValue
    {
      get{ return _isChangeValue; }
      set{ _isChangeValue = value; }
    }

    /// <summary>
    /// Copies whatever the boxes show into shared data, even when the user changed nothing, then
    /// clears the flag so the tab counts as saved.
    /// </summary>
    public void SetSetUpBachu03()
    {
      data.isDisplayAfterRest      = this.kyuyoCheckBox01.Checked;
      data.isDisplayCoutryResult   = this.kyuyoCheckBox02.Checked;
      this.IsChangeValue   = false;
    }

    //*********************
    // 属性(非公開フィールド) 
    //*********************
    
    //===================
    // 定数
    //===================
    private Rectangle    _hatukoResultTilteRectangle  = new Rectangle(0,47,399,23);  // 地方実績タイトルの座標


    //===================
    // 制御用
    //===================
    private Point        _hatukoResultTilteDrawLeftUpTitlePoint1  = new Point(3,50); // 地方実績タイトルの文字のX,Y座標
    private Point        _hatukoResultTilteDrawLeftUpTitlePoint2  = new Point(3,3); // 休養明け説明の文字のX,Y座標
    private Point        _hatukoResultTilteDrawLeftUpTitlePoint2_2  = new Point(3,73); // 地方実績説明の文字のX,Y座標
    private Point        _kyuyoResultTilteDrawLeftUpTitlePoint = new Point(20, 20);  // チェックボックス横の文字の開始位置
    private Point        _kyuyoResultTilteDrawLeftUpTitlePoint2 = new Point(20, 90);  // チェックボックス横の文字の開始位置

    //=======
    // 初期化
    //=======
    // 初期化　※コンストラクタから呼ばれ下位メソッドへ分岐
    //==================================================================
    public SetUpBachu03()
    {
      this.InitializeComponent();

      this.backgroundColor();

      this.initText();

      // initText may raise CheckedChanged, which runs valueChanged and sets the flag; resetting it
      // last makes a freshly loaded tab report no user change.
      this.IsChangeValue = false;
    }

    //=====================================================================
    // OnPaint  SetUpDlgの描画を行います。
    // パラメータ   graphics:画面情報
    //=====================================================================
    protected override void OnPaint(PaintEventArgs graphics)
    {
      Graphics   formGraphics = graphics.Graphics;
      
      // GridFit
      formGraphics.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;

      Pen         tablePen     = new Pen(Color.FromArgb(131,131,136));  // テーブルを書くペン
      Pen         midasiPen    = new Pen(Color.FromArgb(218,219,220));  // テーブルを書くペン

      formGraphics.DrawString("馬柱に休養明けの情報を表示させます。",ClassConst.FontMSP9, ClassConst.BlackBrush, _hatukoResultTilteDrawLeftUpTitlePoint2);
      formGraphics.DrawString("休養明け情報を表示する",ClassConst.FontMSP9,ClassConst.BlackBrush,_kyuyoResultTilteDrawLeftUpTitlePoint);

      // The band is filled before the white heading text is drawn so the text lands on top; it
      // spans the full 399-pixel width given to the control.
      formGraphics.FillRectangle(ClassConst.SetUpMidashiBrush,_hatukoResultTilteRectangle);
      formGraphics.DrawString("地方実績",ClassConst.FontMSP9,ClassConst.WhiteBrush,_hatukoResultTilteDrawLeftUpTitlePoint1);
      formGraphics.DrawString("地方競馬のレースを経験している馬の情報を表示します。",ClassConst.FontMSP9, ClassConst.BlackBrush, _hatukoResultTilteDrawLeftUpTitlePoint2_2);
      formGraphics.DrawString("地方実績を表示する",ClassConst.FontMSP9,ClassConst.BlackBrush,_kyuyoResultTilteDrawLeftUpTitlePoint2);
      
      formGraphics.Dispose();

      tablePen.Dispose();
      midasiPen.Dispose();
    }

    private void backgroundColor()// 背景色
    {
      this.BackColor = ClassConst.BaseBrush.Color;
    }

    //===================================
    // チェックが付いた際にフラグを立てます
    //===================================
    private void valueChanged(object sender, System.EventArgs e)
    {
      // Wired to CheckedChanged of both checkboxes, so it also runs when code changes Checked, not
      // only on user clicks.
      this.IsChangeValue = true;
    }

    //=====================================
    // 出力を行い、チェックを有効/無効にする
    //=====================================
    private void initText()
    {
      // Both boxes are cleared first and then set only for true flags, so each ends equal to its
      // flag.
      this.kyuyoCheckBox01.Checked = false;
      this.kyuyoCheckBox02.Checked = false;

      // 休養情報表示OKならば
      if(data.isDisplayAfterRest == true)
      {
        this.kyuyoCheckBox01.Checked = true;
      }
      // 地方実績表示OKならば
      if(data.isDisplayCoutryResult == true)
      {
        this.kyuyoCheckBox02.Checked = true;
      }
    }

    //======================
    // Disposeメソッドオーバライド
    // パラメータ：破棄フラグ
    //======================
    protected override void Dispose(bool disposing)
    {
      if(disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    //=========================================================
    // InitializeComponent
    //=========================================================
    private void InitializeComponent()
    {
      this.kyuyoCheckBox01 = new System.Windows.Forms.CheckBox();
      this.kyuyoCheckBox02 = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // kyuyoCheckBox01
      // 
      this.kyuyoCheckBox01.AutoSize = true;
      this.kyuyoCheckBox01.Location = new System.Drawing.Point(6, 22);
      this.kyuyoCheckBox01.Name = "kyuyoCheckBox01";
      this.kyuyoCheckBox01.Size = new System.Drawing.Size(15, 14);
      this.kyuyoCheckBox01.TabIndex = 0;
      this.kyuyoCheckBox01.UseVisualStyleBackColor = true;
      this.kyuyoCheckBox01.CheckedChanged += new System.EventHandler(this.valueChanged);
      // 
      // kyuyoCheckBox02
      // 
      this.kyuyoCheckBox02.AutoSize = true;
      this.kyuyoCheckBox02.Location = new System.Drawing.Point(6, 93);
      this.kyuyoCheckBox02.Name = "kyuyoCheckBox02";
      this.kyuyoCheckBox02.Size = new System.Drawing.Size(15, 14);
      this.kyuyoCheckBox02.TabIndex = 1;
      this.kyuyoCheckBox02.UseVisualStyleBackColor = true;
      this.kyuyoCheckBox02.CheckedChanged += new System.EventHandler(this.valueChanged);
      // 
      // SetUpBachu03
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.kyuyoCheckBox02);
      this.Controls.Add(this.kyuyoCheckBox01);
      this.Name = "SetUpBachu03";
      this.Size = new System.Drawing.Size(399, 297);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
