namespace Draderel.Wawi.JTL.NewTable
{
	/// <summary>
	/// Tabelle der Zustände/Status
	/// </summary>
	public sealed class TZustand : WawiTable
	{
		/// <summary>
		/// Tabellen name
		/// </summary>
		public override string TableName => "tZustand";

		/// <summary>
		/// Suffix
		/// </summary>
		public string Suffix
		{
			get => GetValueString("cSuffix");
			set => SetProperty("cSuffix", value);
		}

		/// <summary>
		/// Ist VPE?
		/// </summary>
		public bool VPE
		{
			get => GetValueBool("nVPE");
			set => SetProperty("nVPE", value);
		}

		/// <summary>
		/// Color in hex (000000DE)
		/// </summary>
		public string Color
		{
			// The value is a hex string, for example "000000DE", stored as plain text with no
			// format check here.
			get => GetValueString("cHexColor");
			set => SetProperty("cHexColor", value);
		}

		/// <summary>
		/// Typ
		/// </summary>
		public int Typ
		{
			get => GetValueInt("nTyp");
			set => SetProperty("nTyp", value);
		}

		/// <summary>
		/// Einschränkung
		/// </summary>
		public int Einschraenkung
		{
			get => GetValueInt("nEinschraenkung");
			set => SetProperty("nEinschraenkung", value);
		}

		/// <summary>
		/// Status des Artikel für den Shop
		/// </summary>
		public int Code
		{
			get => GetValueInt("nCode");
			set => SetProperty("nCode", value);
		}

		/// <summary>
		/// Für den Ebay Shop
		/// </summary>
		public int EbayCode
		{
			get => GetValueInt("nEbayCode");
			set => SetProperty("nEbayCode", value);
		}

		/// <summary>
		/// Für den Amazon Shop
		/// </summary>
		public int AmazonCode
		{
			get => GetValueInt("nAmazonCode");
			set => SetProperty("nAmazonCode", value);
		}

		/// <summary>
		/// Spaltenregistrierung der Tabelle
		/// </summary>
		protected override void RegisterColumns()
		{
			// Besides an id, each state row holds separate integer codes for the shop, eBay and
			// Amazon.
			Add(new WawiColumn("cSuffix", "Suffix", false, typeof(string), LimitString));
			Add(new WawiColumn("nVPE", "VPE", false, typeof(bool)));
			Add(new WawiColumn("cHexColor", "Color", false, typeof(string), LimitString));
			Add(new WawiColumn("nTyp", "Typ", false, typeof(int)));
			Add(new WawiColumn("nEinschraenkung", "Einschraenkung", false, typeof(int)));
			Add(new WawiColumn("nCode", "Code", false, typeof(int)));
			Add(new WawiColumn("nEbayCode", "EbayCode", false, typeof(int)));
			Add(new WawiColumn("nAmazonCode", "AmazonCode", false, typeof(int)));
		}
	}
}
