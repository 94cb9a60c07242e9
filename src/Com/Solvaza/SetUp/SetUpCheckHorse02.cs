/*
 * Keeps a fixed set of HEIGHT comment slots in a ListBox, where an empty string marks an unused
 * slot and filled entries stay packed at the front. The constructor fills the slots from the
 * shared SetUp.data.CheckHorseCommentList. The new, delete and register/edit buttons then change
 * slots in place and set IsChangeValue. SetSetUpCheckHorse02 copies the filled slots back into the
 * shared list and clears the flag.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Com.Solvaza.Common;

namespace Com.Solvaza.SetUp
{
  ////////////////////////////////////////////////////
  /// <summary>
  /// チェック馬設定
  /// </summary>
  public partial class SetUpCheckHorse02 : System.Windows.Forms.UserControl
  {
    /// <summary>
    /// Set true only through SetValueChange, after a delete or a committed edit, and cleared by the
    /// constructor and by SetSetUpCheckHorse02; it is public so the owner of the panel can read it.
    /// </summary>
    public bool IsChangeValue { get; set; }

    #region パブリック

    public void SetSetUpCheckHorse02()
    {
      int id;

      Com.Solvaza.Common.SetUp.StCheckHorseComment com = new Com.Solvaza.Common.SetUp.StCheckHorseComment();
      // Clearing first makes the shared list hold exactly the slots that are filled now, so
      // deleted comments do not survive from the last save.
      Com.Solvaza.Common.SetUp.data.CheckHorseCommentList.Clear();
      // The loop bound is the ListBox row count; once a slot holds a blank entry, the loop stops
      // at it.
      for (id = 0; id < HEIGHT; id++)
      {
        // Stopping at the first blank works only because filled entries are kept contiguous from
        // slot 0: delete shifts later entries up, and new entries go into the first blank slot.
        if (checkHorseCommentList.Items[id].Equals(""))
        {
          break;
        }
        com.comment = (string)checkHorseCommentList.Items[id];
        Com.Solvaza.Common.SetUp.data.CheckHorseCommentList.Add(com);
      }

      // The shared data now matches the list, so the panel no longer reports pending edits.
      IsChangeValue = false;
    }

    #endregion

    #region パブリック
    public SetUpCheckHorse02()
    {
      // Must run first, because the calls below use the controls it creates.
      InitializeComponent();

      this.SetColors();
      this.SetListItem();
      this.SetSetUpData();
      // The loading steps never call SetValueChange, so a freshly loaded panel starts with no
      // pending edits.
      IsChangeValue = false;
    }
    #endregion

    /// <summary>
    /// Draw positions for OnPaint's two labels; the second sits just above the entry box, which the
    /// designer places at (200, 39).
    /// </summary>
    Point comMessage01 = new Point(3, 3);
    Point comMessage02 = new Point(200, 22);

    #region 設定パネルに設定データを設定する
    /// <summary>
    /// Draws the two fixed labels straight onto the panel surface rather than through Label
    /// controls.
    /// </summary>
    protected override void OnPaint(System.Windows.Forms.PaintEventArgs graphics)
    {
      Graphics g = graphics.Graphics;
      g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;

      g.DrawString("よく使うコメントを登録することが出来ます。", ClassConst.FontMSP9,
        ClassConst.BlackBrush, comMessage01);
      g.DrawString("新規コメントを登録/編集", ClassConst.FontMSP9,
        ClassConst.BlackBrush, comMessage02);
    }

    #endregion

    /// <summary>
    /// Number of comment slots and the bound of every loop over the list; slots beyond it never
    /// exist.
    /// </summary>
    private const int HEIGHT = 20;
    /// <summary>
    /// Pixel height of each list row, applied in SetListItem together with the smaller font.
    /// </summary>
    private const int LIST_HEIGHT = 12;

    #region 設定データの色設定
    private void SetColors()
    {
      this.BackColor = ClassConst.BaseBrush.Color;

      checkHorseButton01.ForeColor = ClassConst.BlackBrush.Color;
      checkHorseButton02.ForeColor = ClassConst.BlackBrush.Color;
      checkHorseButton03.ForeColor = ClassConst.BlackBrush.Color;
      checkHorseCommentList.ForeColor = ClassConst.BlackBrush.Color;
      checkHorseCommentList.BackColor = Color.White;
      checkHorseTextBox.ForeColor = ClassConst.BlackBrush.Color;
      checkHorseTextBox.BackColor = Color.White;
    }
    #endregion

    #region 設定データの初期化
    /// <summary>
    /// After this runs, indexes 0 to HEIGHT-1 always exist, so the Items[id] lookups in the other
    /// loops cannot go out of range.
    /// </summary>
    private void SetListItem()
    {
      checkHorseCommentList.Font = ClassConst.FontMSP8;
      checkHorseCommentList.ItemHeight = LIST_HEIGHT;
      checkHorseCommentList.Items.Clear();
      for (int id = 0; id < HEIGHT; id++)
      {
        checkHorseCommentList.Items.Add("");
      }
    }
    #endregion

    #region 新規登録リストの項目を表示する
    /// <summary>
    /// With owner drawing, every row is painted here: selected rows get CMN.selectedColor as
    /// background, the others white, and the text is drawn in black inside the row bounds.
    /// </summary>
    private void CheckHorseCommentList_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
    {
      Graphics g = e.Graphics;

      if ((e.State & DrawItemState.Selected) != DrawItemState.Selected)
      {
        g.FillRectangle(ClassConst.WhiteBrush, e.Bounds);
      }
      else
      {
        g.FillRectangle(new SolidBrush(CMN.selectedColor), e.Bounds);
      }
      string td = ((ListBox)sender).Items[e.Index].ToString();
      g.DrawString(td, e.Font, ClassConst.BlackBrush, e.Bounds);
    }

    #endregion

    #region コメント一覧を選択し直したとき

    /// <summary>
    /// Every selection change locks the entry box and copies the chosen slot into it. Register/edit
    /// is enabled only for a filled slot, so editing an entry takes two presses of that button: one
    /// to unlock the box, one to commit.
    /// </summary>
    private void LstTextSelectChenge(object sender, EventArgs e)
    {
      checkHorseTextBox.Enabled = false;

      if (checkHorseCommentList.SelectedIndex == -1)
      {
        checkHorseTextBox.Text = null;
        checkHorseButton03.Enabled = false;
        return;
      }

      checkHorseTextBox.Text = (string)checkHorseCommentList.SelectedItem;
      if (checkHorseCommentList.SelectedItem.Equals(""))
      {
        checkHorseButton03.Enabled = false;
        return;
      }

      checkHorseButton03.Enabled = true;
    }

    #endregion

    #region 新規登録ボタンをクリックしたとき
    /// <summary>
    /// Selects the first blank slot and unlocks the entry box so a new comment can be typed there.
    /// </summary>
    private void CheckHorseButton01_Click(object sender, EventArgs e)
    {
      int id = 0;

      for (id = 0; id < HEIGHT; id++)
      {
        if (checkHorseCommentList.Items[id].Equals(""))
        {
          checkHorseCommentList.SelectedIndex = -1;
          // Going through -1 first forces SelectedIndexChanged even when this slot was already
          // selected, so the box is reliably refreshed to the blank slot's empty text.
          checkHorseCommentList.SelectedIndex = id;
          break;
        }
      }

      // The loop ran to the end without finding a blank, meaning all HEIGHT slots are filled, so
      // nothing is added.
      if (id == HEIGHT)
      {
        return;
      }
      // LstTextSelectChenge has just locked the box and disabled the button for a blank slot; both
      // are turned back on here.
      checkHorseTextBox.Enabled = true;
      checkHorseButton03.Enabled = true;
      checkHorseTextBox.Select();
    }

    #endregion

    #region 削除ボタンをクリックしたとき
    /// <summary>
    /// Removes the selected comment and shifts every later entry up one slot. Example: with slots
    /// A, B, C, blank and B selected (index 1), slot 1 takes C, then slot 2 becomes blank because
    /// slot 3 is blank, leaving A, C, blank.
    /// </summary>
    private void CheckHorseButton02_Click(object sender, EventArgs e)
    {
      int id = 0;

      if (-1 == checkHorseCommentList.SelectedIndex)
      {
        return;
      }

      if (checkHorseCommentList.SelectedItem.Equals(""))
      {
        return;
      }

      id = checkHorseCommentList.SelectedIndex;

      for (int i = id; i < HEIGHT; i++)
      {
        // The last slot has nothing below it to move up, so it just becomes blank.
        if (i == HEIGHT - 1)
        {
          checkHorseCommentList.Items[i] = "";
          break;
        }

        if (checkHorseCommentList.Items[i + 1].Equals(""))
        {
          checkHorseCommentList.Items[i] = "";
          break;
        }
        checkHorseCommentList.Items[i] = checkHorseCommentList.Items[i + 1];
      }

      // Reselecting the same index shows the entry that moved up into it; when the deleted entry
      // was the last filled one, the slot is now blank and is not reselected.
      if (!checkHorseCommentList.Items[id].Equals(""))
      {
        checkHorseCommentList.SelectedIndex = id;
      }

      SetValueChange();
    }

    #endregion

    #region 登録/更新ボタンをクリックしたとき
    /// <summary>
    /// Works in two modes, chosen by whether the entry box is unlocked. If unlocked, it writes the
    /// box text into the selected slot. If locked, it unlocks the box so the shown entry can be
    /// edited.
    /// </summary>
    private void CheckHorseButton03_Click(object sender, EventArgs e)
    {
      if (checkHorseTextBox.Enabled)
      {
        // Empty text is refused, so a blank can never be written into the middle of the list and
        // break the packing that the other loops rely on.
        if (checkHorseTextBox.Text.Equals(""))
        {
          return;
        }

        int id = checkHorseCommentList.SelectedIndex;
        checkHorseCommentList.Items[id] = checkHorseTextBox.Text;
        SetValueChange();
        return;
      }

      // A locked box with empty text means a blank slot is shown, so there is nothing to edit.
      if (checkHorseTextBox.Text.Equals(""))
      {
        return;
      }

      checkHorseTextBox.Enabled = true;
      checkHorseTextBox.Select();
    }

    #endregion

    #region 値が変更された
    /// <summary>
    /// The only place in this class that sets the change flag.
    /// </summary>
    private void SetValueChange()
    {
      IsChangeValue = true;
    }

    #endregion

    #region 設定データの読込
    /// <summary>
    /// Locks editing, rebuilds the blank slots and copies the stored comments into them in order.
    /// Comments beyond the slot count are dropped: with 25 stored, only the first 20 appear.
    /// </summary>
    private void SetSetUpData()
    {
      checkHorseTextBox.Enabled = false;
      checkHorseButton03.Enabled = false;

      SetListItem();

      for (int id = 0; id < Com.Solvaza.Common.SetUp.data.CheckHorseCommentList.Count; id++)
      {
        if (id >= checkHorseCommentList.Items.Count)
        {
          break;
        }
        checkHorseCommentList.Items[id] = (Com.Solvaza.Common.SetUp.data.CheckHorseCommentList[id]).comment;
      }
    }
    #endregion
  }
}
