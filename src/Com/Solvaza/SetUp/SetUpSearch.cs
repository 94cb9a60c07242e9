/*
 * Sets how many search results are shown, chosen from countList. The combo box lists each value
 * with a 件 suffix, so a selected index maps straight back into countList. The constructor selects
 * the entry matching the stored searchResultCount, and SetSetUpSearch converts the choice back to
 * an integer and stores it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Com.Solvaza.Common;

namespace Com.Solvaza.SetUp
{
  ////////////////////////////////////////////////////
  /// <summary>
  /// 検索設定パネル
  /// </summary>
  public partial class SetUpSearch : System.Windows.Forms.UserControl
  {
    /// <summary>
    /// Must stay in the same order as the combo box items, since SetSetUpSearch looks up the value
    /// by index.
    /// </summary>
    String[] countList = { "25", "50", "100" };

    public bool IsChangeValue { get; set; }

    #region パブリック
    public void SetSetUpSearch()
    {
      // Used when nothing is selected, so the stored count is always one of the offered values.
      String numStr = "25";
      if (searchComboBox.SelectedIndex >= 0)
      {
        numStr = countList[searchComboBox.SelectedIndex];
      }

      Com.Solvaza.Common.SetUp.data.searchResultCount = Convert.ToInt32(numStr);

      IsChangeValue = false;
    }
    #endregion

    Point searchMessage01 = new Point(3, 3);

    #region パブリック
    public SetUpSearch()
    {
      InitializeComponent();

      this.SetColors();
      this.InitialComboBox();
      this.SetSetUpData();
      // Selecting the stored entry in SetSetUpData raises SelectedIndexChanged and sets the flag,
      // so it is cleared afterwards.
      IsChangeValue = false;
    }

    #endregion

    #region 設定パネルに設定データを設定する
    protected override void OnPaint(System.Windows.Forms.PaintEventArgs graphics)
    {
      Graphics g = graphics.Graphics;
      g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

      g.DrawString("検索結果の表示件数を設定します。", ClassConst.FontMSP9,
        ClassConst.BlackBrush, searchMessage01);
    }
    #endregion

    #region 設定データの色設定
    private void SetColors()
    {
      this.BackColor = ClassConst.BaseBrush.Color;

      searchComboBox.ForeColor = ClassConst.BlackBrush.Color;
      searchComboBox.BackColor = Color.White;
    }

    #endregion

    #region 値が変更された
    private void SetValueChange(object sender,System.EventArgs e)
    {
      IsChangeValue = true;
    }

    #endregion

    #region 読み込み時の設定データの設定
    private void InitialComboBox()
    {
      // DropDownList stops free typing, so the selected index always points into countList.
      searchComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      for (int id = 0; id < countList.Length; id++)
      {
        searchComboBox.Items.Add(countList[id] + "件");
      }
    }
    #endregion

    #region 設定データの初期化
    private void SetSetUpData()
    {
      //--------------　吉サーチの設定データ　--------------
      searchComboBox.SelectedIndex = 0;
      String searchCount = Com.Solvaza.Common.SetUp.data.searchResultCount.ToString();
      for (Int32 id = 0; id < searchComboBox.Items.Count; id++)
      {
        // Matches on the text prefix. A stored 50 selects 50件 at index 1. A value that matches no
        // entry keeps index 0 (25件). The loop does not break, so the last matching item wins.
        if (searchComboBox.Items[id].ToString().StartsWith(searchCount))
        {
          searchComboBox.SelectedIndex = id;
        }
      }
    }
    #endregion
  }
}
