/*
 * A settings tab where up to ten custom check-horse marks are kept, each with an ID, a
 * one-character mark, a meaning text and a color picked from ten fixed choices. The grid is the
 * working copy. initText loads data.CheckHorseStampColorList into it, the new, delete and
 * register/edit buttons change its rows, and SetSetUpCheckHorse01 copies the rows back, storing
 * each color as its index in colorComboBox01. Filled rows stay packed at the top and an empty row
 * has a null ID, which both the save loop and the delete shift rely on. The side text boxes and
 * color box follow the selected row through rowsSelectionChanged and are enabled only during an
 * edit. IsChangeValue is set by any grid value change and cleared after loading and after saving.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Com.Solvaza.Common;

using static Com.Solvaza.Common.SetUp;

namespace Com.Solvaza.SetUp
{
  //***************************************
  // チェック印タブのSetUpDlgクラスです。
  //***************************************
  public class SetUpCheckHorse01 : UserControl
  {
    //*********************
    // 属性(非公開フィールド) 
    //*********************
    private bool       _isChangeValue;     // ユーザがコントロールの値を変更したらtrue
    private IContainer components;

    /// <summary>
    /// Holds exactly WAKU_COLOR_CMB_COUNT rows with a hidden ID column, a mark column and a meaning
    /// column; the chosen color is kept only as the back color of the mark cell.
    /// </summary>
    private DataGridView           checkColorGridView01;
    /// <summary>
    /// These three editing controls show the selected row; every selection change disables them,
    /// and only the new and register/edit buttons enable them.
    /// </summary>
    private TextBox     stampText01;
    private TextBox     stampMeenText01;
    private ComboBox    colorComboBox01;
    /// <summary>
    /// By their Text in InitializeComponent, button 01 is new (新規登録), 02 is delete (削除) and 03 is
    /// register/edit (登録/編集).
    /// </summary>
    private Button      checkHorseButton03;
    private Button      checkHorseButton01;
    private Button      checkHorseButton02;
    private DataGridViewTextBoxColumn stampID;
    private DataGridViewTextBoxColumn Stamp;
    private DataGridViewTextBoxColumn Meen;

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
    /// DataGridViewから設定情報コレクションへデータを入れなおす
    /// </summary>
    public void SetSetUpCheckHorse01()
    {
      // Rebuilds the list from scratch; for example, with rows 0–2 filled and row 3 empty, Add is
      // called three times and the loop stops at row 3.
      int i;
      StCheckHorseStampColor item = new StCheckHorseStampColor();

      data.CheckHorseStampColorList.Clear();
      for( i=0; i<this.checkColorGridView01.RowCount; i++)
      {
        // Stops at the first row with a null ID, which is correct only while filled rows stay
        // packed at the top, as the delete shift keeps them.
        if( this.checkColorGridView01.Rows[i].Cells[0].Value == null )
        {
          break;
        }

        // The ID cell holds an int written by initText or checkHorseButton03_Click, so the cast
        // matches; the mark and meaning cells hold strings.
        item.stampID = (int)this.checkColorGridView01.Rows[i].Cells[0].Value;
        item.stampMK = (string)this.checkColorGridView01.Rows[i].Cells[1].Value;
        // The color is saved as its position among the ten combo colors, or -1 when the back color
        // matches none of them.
        item.stampCL = this.colorChangeListToInt(this.checkColorGridView01.Rows[i].Cells[1].Style.BackColor);
        item.stampMN = (string)this.checkColorGridView01.Rows[i].Cells[2].Value;
        data.CheckHorseStampColorList.Add(item);
      }
      this.IsChangeValue = false;
    }

    //*********************
    // 属性(非公開フィールド) 
    //*********************
    private const int REC_HEIGHT = 19;
    /// <summary>
    /// Applied to RowTemplate in gridViewSetting, which runs after InitializeComponent and so
    /// replaces the height of 21 set there.
    /// </summary>
    private const int ROWS_HEIGHT = 18;
    /// <summary>
    /// Fixed row count and upper limit of marks; the new and delete buttons loop up to it, and it
    /// equals the number of combo colors.
    /// </summary>
    private const int WAKU_COLOR_CMB_COUNT = 10;

    //===================
    // 定数(仮称)
    //===================
    private Point      _checkHorseResultTilteDrawPoint1  = new Point(3,3);  // 一行目の文字のX,Y座標
    private Point      _checkHorseResultTilteDrawPoint2  = new Point(3,20);  // 二行目の文字のX,Y座標
    private Point      _checkHorseResultTilteDrawPoint3  = new Point(196,38);  // 三行目の文字のX,Y座標(印の新規登録)
    private Point      _checkHorseResultTilteDrawPoint4  = new Point(196,59);  // 四行目の文字のX,Y座標(印文字)
    private Point      _checkHorseResultTilteDrawPoint5  = new Point(196,87);  // 五行目の文字のX,Y座標(意味)
    private Point      _checkHorseResultTilteDrawPoint6  = new Point(196,115);  // 六行目の文字のX,Y座標(色)

    private Point      _checkHorseResultKouTilteDrawPoint7  = new Point(340,162);  // 注意事項の文字のX,Y座標
    private Point      _checkHorseResultTilteDrawPoint8  = new Point(333,167);  // 注意事項の画像のX,Y座標
    /// <summary>
    /// Hit area of the drawn 注意事項 link; linkMouseMove and linkClick test it with inclusive edges,
    /// so x 332–394 and y 164–177 count as inside.
    /// </summary>
    private Rectangle  _checkHorseResultKouTilteRectangle = new Rectangle(332,164,62,13);  // 注意事項のテキストのRECT
    /// <summary>
    /// Labels drawn on the color combo, matched by index to the colors added in comboBoxSetting, so
    /// both lists must keep the same order and length.
    /// </summary>
    private string[]   comboCell = new string[]{"赤","緑","金","桃","黄","紫","茶","橙","薄紫","水色"};

    //=======
    // 初期化
    //=======
    // 初期化　※コンストラクタから呼ばれ下位メソッドへ分岐
    //==================================================================
    public SetUpCheckHorse01()
    {
      this.InitializeComponent();

      this.backgroundColor();

      this.gridViewSetting();

      // Must run before initText, which looks up colorComboBox01.Items by each stored color index.
      this.comboBoxSetting();

      this.initText();

      // initText writes grid cells, which raises CellValueChanged and sets the flag; clearing it
      // here makes the loaded tab count as unchanged.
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
      formGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

      formGraphics.DrawString("チェック馬に自由に設定できる印と、種類別にアプリ内で表示される際の",ClassConst.FontMSP9,ClassConst.BlackBrush,_checkHorseResultTilteDrawPoint1);
      formGraphics.DrawString("文字色を最大10個まで設定することが出来ます。",ClassConst.FontMSP9,ClassConst.BlackBrush,_checkHorseResultTilteDrawPoint2);
      formGraphics.DrawString("印の新規登録",ClassConst.FontMSP9,ClassConst.BlackBrush,_checkHorseResultTilteDrawPoint3);
      formGraphics.DrawString("印　　　　  (1文字)",ClassConst.FontMSP9,ClassConst.BlackBrush,_checkHorseResultTilteDrawPoint4);
      formGraphics.DrawString("意味",ClassConst.FontMSP9,ClassConst.BlackBrush,_checkHorseResultTilteDrawPoint5);
      formGraphics.DrawString("色　　　　　　　　 (各1色)",ClassConst.FontMSP9,ClassConst.BlackBrush,_checkHorseResultTilteDrawPoint6);

      // The arrow image and the link text both fall inside _checkHorseResultKouTilteRectangle, the
      // area the mouse handlers react to.
      formGraphics.DrawImage(Com.Solvaza.SetUp.Properties.Resources.arrow_blue,_checkHorseResultTilteDrawPoint8);
      formGraphics.DrawString("注意事項",ClassConst.FontMSP9,ClassConst.LinkTextBrush,_checkHorseResultKouTilteDrawPoint7);

      formGraphics.Dispose();
    }

    /// <summary>
    /// 与えられた色が色選択コンボボックスの何番目に存在するか
    /// 事前に colorComboBox01 の Items に色情報が設定されている必要がある
    /// </summary>
    /// <param name="param_color">検索する色情報</param>
    /// <returns>検索行位置</returns>
    private int colorChangeListToInt(Color param_color)
    {
      // Linear search of the combo items: if the color equals the third item the loop breaks at 2,
      // and if no item matches the loop ends at Count and the result becomes -1.
      int findNum = -1;

      findNum = 0;
      while(findNum < this.colorComboBox01.Items.Count)
      {
        if(param_color.Equals(this.colorComboBox01.Items[findNum]))
        {
          break;
        }
        findNum++;
      }

      if(findNum >= this.colorComboBox01.Items.Count)
      {
        findNum = -1;
      }

      return findNum;
    }

    // 背景色
    private void backgroundColor()
    {
      this.BackColor = ClassConst.BaseBrush.Color;

      this.checkColorGridView01.ColumnHeadersDefaultCellStyle.BackColor = CMN.listHeaderColor;
      this.checkColorGridView01.GridColor = CMN.listLineColor;

      this.checkColorGridView01.ForeColor = ClassConst.BlackBrush.Color;
      this.checkColorGridView01.DefaultCellStyle.ForeColor = ClassConst.BlackBrush.Color;
      this.checkColorGridView01.DefaultCellStyle.SelectionBackColor = CMN.selectedColor;
      this.checkColorGridView01.DefaultCellStyle.SelectionForeColor = ClassConst.BlackBrush.Color;

      this.checkHorseButton01.ForeColor = ClassConst.BlackBrush.Color;
      this.checkHorseButton02.ForeColor = ClassConst.BlackBrush.Color;
      this.checkHorseButton03.ForeColor = ClassConst.BlackBrush.Color;

      this.stampText01.ForeColor = ClassConst.BlackBrush.Color;
      this.stampText01.BackColor = Color.White;

      this.stampMeenText01.ForeColor = ClassConst.BlackBrush.Color;
      this.stampMeenText01.BackColor = Color.White;

      this.colorComboBox01.ForeColor = ClassConst.BlackBrush.Color;
      this.colorComboBox01.BackColor = Color.White;
    }

    // GridView
    private void gridViewSetting()
    {
      this.checkColorGridView01.ColumnHeadersHeight = 19;
      this.checkColorGridView01.RowsDefaultCellStyle.Font = ClassConst.FontMSP9;
      this.checkColorGridView01.RowsDefaultCellStyle.BackColor = Color.White;
      this.checkColorGridView01.RowTemplate.Height = ROWS_HEIGHT;

      // Clears the grid and creates ten blank rows; AllowUserToAddRows is false, so no extra
      // new-row line appears.
      this.checkColorGridView01.Rows.Clear();
      this.checkColorGridView01.RowCount = WAKU_COLOR_CMB_COUNT;
    }

    // ComboBox
    private void comboBoxSetting()
    {
      // The order sets each color's index, from 0 for the first color added to 9 for the tenth;
      // these are the values saved as stampCL and range-checked in initText.
      this.colorComboBox01.Items.Add(CMN.checkHorseColor01);
      this.colorComboBox01.Items.Add(CMN.checkHorseColor02);
      this.colorComboBox01.Items.Add(CMN.checkHorseColor03);
      this.colorComboBox01.Items.Add(CMN.checkHorseColor04);
      this.colorComboBox01.Items.Add(CMN.checkHorseColor05);
      this.colorComboBox01.Items.Add(CMN.checkHorseColor06);
      this.colorComboBox01.Items.Add(CMN.checkHorseColor07);
      this.colorComboBox01.Items.Add(CMN.checkHorseColor08);
      this.colorComboBox01.Items.Add(CMN.checkHorseColor09);
      this.colorComboBox01.Items.Add(CMN.checkHorseColor10);
    }

    // ComboBoxの描画
    private void comboBoxDrawItem(object sender, DrawItemEventArgs e)
    {
      // Index is -1 when there is no item to draw, and comboCell cannot be indexed with it.
      if (e.Index == -1)
      {
        return;
      }
      ComboBox comboBox = (ComboBox)sender;
      // Each item is drawn to an offscreen bitmap of the item bounds and then copied to the screen
      // in one DrawImage call.
      Bitmap bitmap = new Bitmap(e.Bounds.Width, e.Bounds.Height);
      Graphics g = Graphics.FromImage(bitmap);
      SizeF measButtonStr = g.MeasureString(this.comboCell[e.Index], ClassConst.FontMSP9);
      // Centers the label across the combo width; for a width of 57 and a text 13 pixels wide, x
      // is 22.
      PointF drawButtonStrPt = new PointF((comboBox.Width - measButtonStr.Width) / 2, 0);
      // 色を塗りつぶす
      g.FillRectangle(new SolidBrush((Color)comboBox.Items[e.Index]), new Rectangle(0, 0, 57, 22));
      // 全角位置調整テキストを描画する
      g.DrawString(this.comboCell[e.Index], ClassConst.FontMSP9, ClassConst.BlackBrush, drawButtonStrPt);

      e.Graphics.DrawImage(bitmap, e.Bounds);
      g.Dispose();
      bitmap.Dispose();
    }

    // ボタン「注意事項」にマウスカーソル
    private void linkMouseMove(object sender,System.Windows.Forms.MouseEventArgs e)
    {
      // Shows the hand cursor only while the pointer is over the link area, and restores the
      // default cursor elsewhere.
      if(e.Location.X >= _checkHorseResultKouTilteRectangle.X
       &&e.Location.Y >= _checkHorseResultKouTilteRectangle.Y
       &&e.Location.X <= _checkHorseResultKouTilteRectangle.X + _checkHorseResultKouTilteRectangle.Width
       &&e.Location.Y <= _checkHorseResultKouTilteRectangle.Y + _checkHorseResultKouTilteRectangle.Height)
      {
        // カーソル変更
        Cursor.Current = CMN.curHand;
      }
      else
      {
        // カーソル変更
        Cursor.Current = Cursors.Default;
      }
    }

    // ボタン「注意事項」
    private void linkClick(object sender,System.Windows.Forms.MouseEventArgs e)
    {
      if(e.Location.X >= _checkHorseResultKouTilteRectangle.X
       &&e.Location.Y >= _checkHorseResultKouTilteRectangle.Y
       &&e.Location.X <= _checkHorseResultKouTilteRectangle.X + _checkHorseResultKouTilteRectangle.Width
       &&e.Location.Y <= _checkHorseResultKouTilteRectangle.Y + _checkHorseResultKouTilteRectangle.Height)
      {
        // Opens the notes window modally, centered on the parent.
        Form alert_window = new AlertWindow(0);
        alert_window.StartPosition = FormStartPosition.CenterParent;
        alert_window.ShowDialog(this);
      }
    }

    private void checkColorGridView01_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      // Also fires on writes made by code, so loading, registering and deleting all mark the tab
      // as changed.
      this.IsChangeValue = true;
    }

    //==============================================================
    // SelectionChangedイベントです。テキストボックスに値を設定します
    //============================================================== 
    private void rowsSelectionChanged(object sender, System.EventArgs e)
    {
      int findNum = 0;
      // 全テキストボックスに入力不可に設定
      this.stampText01.Enabled = false;
      this.stampMeenText01.Enabled = false;
      this.colorComboBox01.Enabled = false;

      // 未選択ならば
      if( this.checkColorGridView01.SelectedRows.Count == 0)
      {
        // 全テキストボックスをブランクで初期化
        this.stampText01.Text = null;
        this.stampMeenText01.Text = null;
        this.colorComboBox01.SelectedIndex = -1;

        this.checkHorseButton03.Enabled = false;

        return;
      }
      // 印文字
      this.stampText01.Text = (string)this.checkColorGridView01.SelectedCells[1].Value;
      // 印の意味
      this.stampMeenText01.Text = (string)this.checkColorGridView01.SelectedCells[2].Value;
      // 文字色
      findNum = 0;
      // Finds the combo index of the mark cell's back color; a blank row has no chosen color,
      // matches none of the ten and leaves the combo empty.
      while(findNum < comboCell.Length)
      {
        if(this.checkColorGridView01.SelectedCells[1].Style.BackColor == (Color)this.colorComboBox01.Items[findNum])
        {
          this.colorComboBox01.SelectedIndex = findNum;
          break;
        }
        findNum++;
      }
      if(findNum == comboCell.Length)
      {
        this.colorComboBox01.SelectedIndex = -1;
      }

      // 未入力ならば
      if( this.checkColorGridView01.SelectedCells[0].Value == null)
      {
        this.checkHorseButton03.Enabled = false;
      }
      else
      {
        this.checkHorseButton03.Enabled = true;
      }
    }

    // ボタン「新規登録」
    private void checkHorseButton01_Click(object sender, EventArgs e)
    {
      // Selects the first empty row, or does nothing when all ten rows are filled.
      int findNum = 0;
      for(findNum = 0; findNum<WAKU_COLOR_CMB_COUNT; findNum++)
      {
        if( this.checkColorGridView01.Rows[findNum].Cells[0].Value == null )
        {
          // ClearSelection and Selected can both raise SelectionChanged, which blanks and disables
          // the editing controls, so the controls are enabled only after this loop.
          this.checkColorGridView01.ClearSelection();
          this.checkColorGridView01.Rows[findNum].Selected = true;
          break;
        }
      }
      if(findNum == WAKU_COLOR_CMB_COUNT)
      {
        return;
      }
      // 全テキストボックスに入力可に設定
      this.stampText01.Enabled = true;
      this.stampMeenText01.Enabled = true;
      this.colorComboBox01.Enabled = true;

      this.checkHorseButton03.Enabled = true;

      // Focus goes to the mark box so typing starts there.
      this.stampText01.Select();
    }

    // ボタン「削除」
    private void checkHorseButton02_Click(object sender, EventArgs e)
    {
      // Nothing happens unless a filled row is selected.
      if( this.checkColorGridView01.SelectedRows.Count == 0)
      {
        return;
      }
      // 未入力ならば
      if( this.checkColorGridView01.SelectedCells[0].Value == null)
      {
        return;
      }
      // Clears the selected row, then shifts each following filled row up by one.
      this.checkColorGridView01.SelectedCells[0].Value = null;
      this.checkColorGridView01.SelectedCells[1].Value = null;
      this.checkColorGridView01.SelectedCells[1].Style.BackColor = Color.White;
      this.checkColorGridView01.SelectedCells[2].Value = null;

      int findNum = 0;
      
      // Example: rows 0–3 are filled and row 1 is deleted. Row 1 takes row 2, row 2 takes row 3,
      // row 3 is cleared, and the loop stops because row 4 has a null ID, leaving filled rows
      // packed for the save loop.
      for(findNum = this.checkColorGridView01.CurrentRow.Index; findNum < (WAKU_COLOR_CMB_COUNT - 1); findNum++)
      {
        if( this.checkColorGridView01.Rows[findNum + 1].Cells[0].Value == null )
        {
          break;
        }
        this.checkColorGridView01.Rows[findNum].Cells[0].Value = this.checkColorGridView01.Rows[findNum + 1].Cells[0].Value;
        this.checkColorGridView01.Rows[findNum].Cells[1].Value = this.checkColorGridView01.Rows[findNum + 1].Cells[1].Value;
        this.checkColorGridView01.Rows[findNum].Cells[1].Style.BackColor = this.checkColorGridView01.Rows[findNum + 1].Cells[1].Style.BackColor;
        this.checkColorGridView01.Rows[findNum].Cells[2].Value = this.checkColorGridView01.Rows[findNum + 1].Cells[2].Value;
        this.checkColorGridView01.Rows[findNum + 1].Cells[0].Value = null;
        this.checkColorGridView01.Rows[findNum + 1].Cells[1].Value = null;
        this.checkColorGridView01.Rows[findNum + 1].Cells[1].Style.BackColor = Color.White;
        this.checkColorGridView01.Rows[findNum + 1].Cells[2].Value = null;
      }
      // Dropping the selection blanks and disables the editing controls through
      // rowsSelectionChanged.
      this.checkColorGridView01.ClearSelection();
    }

    // ボタン「登録/編集」
    private void checkHorseButton03_Click(object sender, EventArgs e)
    {
      // 入力可ならば
      if( this.stampText01.Enabled == true )
      {
        // Enabled controls mean an edit is open; an empty mark, an empty meaning or no color
        // leaves the row unchanged.
        if(  (this.stampText01.Text.Equals(""))
           ||(this.stampMeenText01.Text.Equals(""))
           ||(this.colorComboBox01.SelectedIndex == -1)  )
        {
          return;
        }
        Int32 selectedId;
        // An empty row gets a new ID from data.currentStampID, which is incremented first; an
        // existing row keeps its ID.
        if( this.checkColorGridView01.SelectedCells[0].Value == null)
        {
          data.currentStampID++;
          selectedId = data.currentStampID;
        }
        else
        {
          selectedId   = (Int32)this.checkColorGridView01.SelectedCells[0].Value;
        }

        this.checkColorGridView01.SelectedCells[0].Value = "";
        this.checkColorGridView01.SelectedCells[1].Value = "";
        this.checkColorGridView01.SelectedCells[1].Style.BackColor = Color.White;
        this.checkColorGridView01.SelectedCells[2].Value = "";

        // The ID is stored as an int so SetSetUpCheckHorse01 can cast it back.
        this.checkColorGridView01.SelectedCells[0].Value = (int)selectedId;
        this.checkColorGridView01.SelectedCells[1].Value = this.stampText01.Text;
        this.checkColorGridView01.SelectedCells[1].Style.BackColor = (Color)this.colorComboBox01.SelectedItem;
        this.checkColorGridView01.SelectedCells[2].Value = this.stampMeenText01.Text;
        // Dropping the selection ends the edit, because rowsSelectionChanged disables the
        // controls.
        this.checkColorGridView01.ClearSelection();
      }
      else
      {
        // On a first click for a filled row, its values are already shown, so the controls are
        // enabled for editing; a selected empty row shows blank values and returns here.
        if(  (this.stampText01.Text.Equals(""))
           ||(this.stampMeenText01.Text.Equals(""))
           ||(this.colorComboBox01.SelectedIndex == -1)  )
        {
          return;
        }
        //選択が未入力だったら入力可に
        this.stampText01.Enabled = true;
        this.stampMeenText01.Enabled = true;
        this.colorComboBox01.Enabled = true;
        this.stampText01.Select();
      }
    }
    
    // 画面が見えている状態で
    private void thisVisibleChanged(object sender, System.EventArgs e)
    {
      // Each time the tab is shown no row is selected, so the editing controls start blank and
      // disabled.
      if (this.Visible == true)
      {
        this.checkColorGridView01.ClearSelection();
      }
    }

    private void initText()
    {
      // 印入力テキストボックスを使用不可に設定
      this.stampText01.Enabled = false;
      this.stampMeenText01.Enabled = false;

      // 色情報を使用不可に設定
      this.colorComboBox01.Enabled = false;

      // Rebuilds ten blank rows before loading, so rows left from an earlier load are dropped.
      this.checkColorGridView01.Rows.Clear();
            this.checkColorGridView01.RowCount = WAKU_COLOR_CMB_COUNT;
      

      // checkColorGridView01に情報をセットします
      for(int i = 0;i<data.CheckHorseStampColorList.Count;i++)
      {
        if(i>checkColorGridView01.RowCount)break;

        checkColorGridView01.Rows[i].Cells[0].Value = data.CheckHorseStampColorList[i].stampID;
        checkColorGridView01.Rows[i].Cells[1].Value = data.CheckHorseStampColorList[i].stampMK;
        
        // Only indices 0–9 map to a combo color; -1 or any other value leaves the cell without a
        // chosen color.
        if(data.CheckHorseStampColorList[i].stampCL >= 0)
          if(data.CheckHorseStampColorList[i].stampCL <= 9)
            checkColorGridView01.Rows[i].Cells[1].Style.BackColor = (Color)colorComboBox01.Items[data.CheckHorseStampColorList[i].stampCL];
        
        checkColorGridView01.Rows[i].Cells[2].Value = data.CheckHorseStampColorList[i].stampMN;
      }

      // Subscribed here, after the rows are loaded, so any later VisibleChanged clears the grid's
      // selection.
      this.VisibleChanged += new System.EventHandler(this.thisVisibleChanged);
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

    //====================================================
    // InitializeComponent
    //====================================================
    private void InitializeComponent()
    {
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
      this.checkColorGridView01 = new System.Windows.Forms.DataGridView();
      this.stampText01 = new System.Windows.Forms.TextBox();
      this.stampMeenText01 = new System.Windows.Forms.TextBox();
      this.colorComboBox01 = new System.Windows.Forms.ComboBox();
      this.checkHorseButton03 = new System.Windows.Forms.Button();
      this.checkHorseButton01 = new System.Windows.Forms.Button();
      this.checkHorseButton02 = new System.Windows.Forms.Button();
      this.stampID = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Stamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Meen = new System.Windows.Forms.DataGridViewTextBoxColumn();
      ((System.ComponentModel.ISupportInitialize)(this.checkColorGridView01)).BeginInit();
      this.SuspendLayout();
      // 
      // checkColorGridView01
      // 
      this.checkColorGridView01.AllowUserToAddRows = false;
      this.checkColorGridView01.AllowUserToDeleteRows = false;
      this.checkColorGridView01.AllowUserToResizeColumns = false;
      this.checkColorGridView01.AllowUserToResizeRows = false;
      this.checkColorGridView01.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
      dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.checkColorGridView01.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
      this.checkColorGridView01.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.checkColorGridView01.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.stampID,
            this.Stamp,
            this.Meen});
      this.checkColorGridView01.EnableHeadersVisualStyles = false;
      this.checkColorGridView01.Location = new System.Drawing.Point(0, 37);
      this.checkColorGridView01.MultiSelect = false;
      this.checkColorGridView01.Name = "checkColorGridView01";
      this.checkColorGridView01.ReadOnly = true;
      this.checkColorGridView01.RowHeadersVisible = false;
      this.checkColorGridView01.RowTemplate.Height = 21;
      this.checkColorGridView01.ScrollBars = System.Windows.Forms.ScrollBars.None;
      this.checkColorGridView01.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.checkColorGridView01.Size = new System.Drawing.Size(188, 199);
      this.checkColorGridView01.TabIndex = 6;
      this.checkColorGridView01.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.checkColorGridView01_CellValueChanged);
      this.checkColorGridView01.SelectionChanged += new System.EventHandler(this.rowsSelectionChanged);
      // 
      // stampText01
      // 
      this.stampText01.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.stampText01.ImeMode = System.Windows.Forms.ImeMode.On;
      this.stampText01.Location = new System.Drawing.Point(227, 58);
      this.stampText01.MaxLength = 1;
      this.stampText01.Name = "stampText01";
      this.stampText01.Size = new System.Drawing.Size(21, 19);
      this.stampText01.TabIndex = 0;
      // 
      // stampMeenText01
      // 
      this.stampMeenText01.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.stampMeenText01.ImeMode = System.Windows.Forms.ImeMode.On;
      this.stampMeenText01.Location = new System.Drawing.Point(227, 86);
      this.stampMeenText01.MaxLength = 10;
      this.stampMeenText01.Name = "stampMeenText01";
      this.stampMeenText01.Size = new System.Drawing.Size(170, 19);
      this.stampMeenText01.TabIndex = 1;
      // 
      // colorComboBox01
      // 
      this.colorComboBox01.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.colorComboBox01.DropDownHeight = 150;
      this.colorComboBox01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.colorComboBox01.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.colorComboBox01.FormattingEnabled = true;
      this.colorComboBox01.IntegralHeight = false;
      this.colorComboBox01.Location = new System.Drawing.Point(227, 114);
      this.colorComboBox01.Name = "colorComboBox01";
      this.colorComboBox01.Size = new System.Drawing.Size(57, 20);
      this.colorComboBox01.TabIndex = 2;
      this.colorComboBox01.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxDrawItem);
      // 
      // checkHorseButton03
      // 
      this.checkHorseButton03.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.checkHorseButton03.Location = new System.Drawing.Point(308, 142);
      this.checkHorseButton03.Name = "checkHorseButton03";
      this.checkHorseButton03.Size = new System.Drawing.Size(89, 19);
      this.checkHorseButton03.TabIndex = 3;
      this.checkHorseButton03.Text = "登録/編集";
      this.checkHorseButton03.UseVisualStyleBackColor = true;
      this.checkHorseButton03.Click += new System.EventHandler(this.checkHorseButton03_Click);
      // 
      // checkHorseButton01
      // 
      this.checkHorseButton01.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.checkHorseButton01.Location = new System.Drawing.Point(51, 242);
      this.checkHorseButton01.Name = "checkHorseButton01";
      this.checkHorseButton01.Size = new System.Drawing.Size(89, 19);
      this.checkHorseButton01.TabIndex = 4;
      this.checkHorseButton01.Text = "新規登録";
      this.checkHorseButton01.UseVisualStyleBackColor = true;
      this.checkHorseButton01.Click += new System.EventHandler(this.checkHorseButton01_Click);
      // 
      // checkHorseButton02
      // 
      this.checkHorseButton02.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.checkHorseButton02.Location = new System.Drawing.Point(146, 242);
      this.checkHorseButton02.Name = "checkHorseButton02";
      this.checkHorseButton02.Size = new System.Drawing.Size(42, 19);
      this.checkHorseButton02.TabIndex = 5;
      this.checkHorseButton02.Text = "削除";
      this.checkHorseButton02.UseVisualStyleBackColor = true;
      this.checkHorseButton02.Click += new System.EventHandler(this.checkHorseButton02_Click);
      // 
      // stampID
      // 
      this.stampID.HeaderText = "ID";
      this.stampID.Name = "stampID";
      this.stampID.ReadOnly = true;
      this.stampID.Visible = false;
      // 
      // Stamp
      // 
      dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      this.Stamp.DefaultCellStyle = dataGridViewCellStyle5;
      this.Stamp.HeaderText = "印";
      this.Stamp.Name = "Stamp";
      this.Stamp.ReadOnly = true;
      this.Stamp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.Stamp.Width = 22;
      // 
      // Meen
      // 
      dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      this.Meen.DefaultCellStyle = dataGridViewCellStyle6;
      this.Meen.HeaderText = "意味";
      this.Meen.Name = "Meen";
      this.Meen.ReadOnly = true;
      this.Meen.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      this.Meen.Width = 162;
      // 
      // SetUpCheckHorse01
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.checkHorseButton02);
      this.Controls.Add(this.checkHorseButton01);
      this.Controls.Add(this.checkHorseButton03);
      this.Controls.Add(this.colorComboBox01);
      this.Controls.Add(this.stampMeenText01);
      this.Controls.Add(this.stampText01);
      this.Controls.Add(this.checkColorGridView01);
      this.Name = "SetUpCheckHorse01";
      this.Size = new System.Drawing.Size(399, 297);
      this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.linkMouseMove);
      this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.linkClick);
      ((System.ComponentModel.ISupportInitialize)(this.checkColorGridView01)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
