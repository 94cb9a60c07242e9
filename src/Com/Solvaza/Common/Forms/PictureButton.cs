/*
 * A PictureBox that shows one of four images depending on its state: normal, hover, pressed or
 * disabled. Every instance registers itself in a static list shared by all buttons. Setting
 * Selected uses that list to clear the flag and restore the normal image of every other button
 * with the same GroupId, so each group acts like radio buttons. Clicking an enabled button shows
 * its pressed image and selects it.
 */
namespace Com.Solvaza.Common.Forms
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// MouseHover時のイベントに反応するPictureClickを表すPictureBoxクラス
    /// </summary>
    public class PictureButton : System.Windows.Forms.PictureBox
    {
		private bool selected;
		private bool disabled;
		/// <summary>
		/// Buttons whose GroupId is never set all share group 0, so they clear each other's
		/// selection.
		/// </summary>
		private int groupId;
		private Image normalImage;
		private Image pressedImage;
		private Image hoverImage;
		private Image disabledImage;
    	
		/// <summary>
		/// Created by the first constructor call and added to by every later one.
		/// </summary>
		private static ArrayList PictureButtonList;
        
        public PictureButton()
        {
            // AutoSize makes the control take the size of whichever image is shown.
            this.SizeMode = PictureBoxSizeMode.AutoSize;
            if ( PictureButtonList == null )
            {
                PictureButtonList = new ArrayList();
            }
            PictureButtonList.Add(this);
        }
        
        /// <summary>通常時のイメージを取得または設定します。</summary>
		public Image NormalImage
		{
			get
			{
				return normalImage;
			}
			set
			{
				normalImage = value;
			}
		}
        
        /// <summary>Click時のイメージを取得または設定します。</summary>
		public Image PressedImage
		{
			get
			{
				return pressedImage;
			}
			set
			{
				pressedImage = value;
			}
		}
        
        /// <summary>Hover時のイメージを取得または設定します。</summary>
		public Image HoverImage
		{
			get
			{
				return hoverImage;
			}
			set
			{
				hoverImage = value;
			}
		}
        
        /// <summary>無効時のイメージを取得または設定します。</summary>
		public Image DisabledImage
		{
			get
			{
				return disabledImage;
			}
			set
			{
				disabledImage = value;
			}
		}
        
        /// <summary>選択された状態かどうかを取得または設定します</summary>
		public bool Selected
		{
			get
			{
				return selected;
			}
			set
			{
				// Other buttons in the group are cleared even when value is false. This button's
				// own image is not changed here; callers set it, as OnMouseClick does.
				for (int i = 0; i < PictureButtonList.Count; i++)
				{
					if (!PictureButtonList[i].Equals(this))
					{
						PictureButton c = (PictureButton)(PictureButtonList[i]);
						if (groupId == c.groupId)
						{
							c.selected = false;
							c.Image = c.normalImage;
						}
					}
				}
				selected = value;
			}
		}
        
        /// <summary>無効かどうかを取得または設定します。</summary>
		public bool Disabled
		{
			get
			{
				return disabled;
			}
			set
			{
				disabled = value;
				if(disabled == true)
				{
					if (selected == true)
					{
						// Deselecting through the property also clears the rest of the group
						// before the disabled image is shown.
						this.Selected = false;
					}
					Image = disabledImage;
				}
				else
				{
					Image = normalImage;
				}
			}
		}
        
        /// <summary>ボタンが属するグループのＩＤ</summary>
		public int GroupId
		{
			get
			{
				return groupId;
			}
			set
			{
				groupId = value;
			}
		}

        
        /// <summary>ＰｉｃｔｕｒｅＢｏｘがクリックされたときに発生します。</summary>
        /// <param name="e">イベント データを格納している MouseEventArgs。</param>
		protected override void OnMouseClick(MouseEventArgs e)
        {
            if (disabled == true)
            {
                return;
            }
            // The pressed image stays until a group member is selected or the button is disabled,
            // because hover and leave skip selected buttons.
            Image = pressedImage;
            this.Selected = true;
            base.OnMouseClick (e);
        }
    	
        /// <summary>カーソルが PictureBox に入ったときに発生します。</summary>
        /// <param name="e">イベント データを格納している EventArgs。</param>
        protected override void OnMouseEnter(EventArgs e)
        {
			this.Cursor = CMN.curHand;
			// A selected or disabled button keeps its current image while hovered.
			if (selected == false && disabled == false)
			{
				Image = hoverImage;
			}
            base.OnMouseEnter (e);
        }
    	
        /// <summary>カーソルが PictureBox から離れたときに発生します。</summary>
        /// <param name="e">イベント データを格納している EventArgs。</param>
        protected override void OnMouseLeave(EventArgs e)
        {
			this.Cursor = System.Windows.Forms.Cursors.Default;
			if (selected == false && disabled == false)
			{
				Image = normalImage;
			}
            base.OnMouseLeave(e);
        }
    }
}
