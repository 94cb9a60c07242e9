/*
 * Holds one displayed odds row as strings: the combination, odds, popularity, high and low odds,
 * and the horse name. Values are set only by the constructors and read through get-only
 * properties.
 */
namespace Com.Solvaza.Odd
{
	public class OddDispContents
	{

		#region Accessors

		private string umakumi;

		public string Umakumi
		{
			get { return umakumi; }
		}

		private string odd;

		public string Odd
		{
			get { return odd; }
		}

		private string ninki;

		public string Ninki
		{
			get { return ninki; }
		}

		private string highOdd;

		public string HighOdd
		{
			get { return highOdd; }
		}

		private string lowOdd;

		public string LowOdd
		{
			get { return lowOdd; }
		}
		
		private string horseName;

		public string HorseName
		{
			get { return horseName; }
		}

		#endregion //Accessors

		#region Constructors

		/// <summary>
		/// Sets only the combination, odds and popularity; high and low odds are set to null and
		/// horseName is left null.
		/// </summary>
		public OddDispContents(string torrelin, string odd, string ninki)
		{
			this.umakumi = torrelin;
			this.odd = odd;
			this.ninki = ninki;
			this.highOdd = null;
			this.lowOdd = null;
		}

		/// <summary>
		/// odd and horseName stay null, so Odd returns null for rows built by this constructor.
		/// </summary>
		public OddDispContents(string torrelin, string ninki, string high, string low)
		{
			this.umakumi = torrelin;
			this.ninki = ninki;
			this.highOdd = high;
			this.lowOdd = low;
		}

		/// <summary>
		/// The only constructor that sets all six fields.
		/// </summary>
		public OddDispContents(string torrelin, string odd, string ninki, string high, string low, string horseName)
		{
			this.umakumi = torrelin;
			this.odd = odd;
			this.ninki = ninki;
			this.highOdd = high;
			this.lowOdd = low;
			this.horseName = horseName;
		}

		#endregion //Constructors

	}
}
