/*
 * Orders OddDispContents by Ninki read as an integer, in ascending order. The object overload
 * calls int.Parse, so it throws on text that is not a number.
 */
using System.Collections.Generic;

namespace Com.Solvaza.Odd
{
	public class OddDispContentsComparerNinki : System.Collections.Generic.IComparer<OddDispContents>
	{

		public int Compare(object x, object y)
		{
			OddDispContents od_x = (OddDispContents)x;
			OddDispContents od_y = (OddDispContents)y;

			return int.Parse(od_x.Ninki) - int.Parse(od_y.Ninki);

		}

		public int Compare(OddDispContents x, OddDispContents y)
		{

			int xint = 0;
			int yint = 0;

			// If x has no number, the method returns y's value; for y of 3 it returns 3, so x
			// sorts after y.
			if (int.TryParse(x.Ninki, out xint) == false)
			{
				int.TryParse(y.Ninki, out yint);
				return yint;
			}
			else if (int.TryParse(y.Ninki, out yint) == false)
			{
				return -xint;
			}
			else
			{
				return xint - yint;
			}
		}
	}
}
