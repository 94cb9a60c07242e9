/*
 * A CheckBox that hides focus rectangles and keeps a PushButtonState, starting at Normal, that
 * callers can set and read back. Nothing shown here draws with that state.
 */
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Com.Solvaza.Odd
{
	public class OddCheckBox : CheckBox
	{

		#region Accessors

		private PushButtonState state;

		protected override bool ShowFocusCues
		{
			get { return false; }
		}

		public PushButtonState OddCheckBoxState
		{
			set
			{
				this.state = value;
			}

			get
			{
				return this.state;
			}
		}

		#endregion //Accessors

		public OddCheckBox()
		{

			//スタイルセット
			state = PushButtonState.Normal;
		}

	}
}
