namespace Draderel.Wawi.JTL.NewTable
{
	/// <summary>
	/// Tabelle Status mit Kategorie markieren
	/// </summary>
	public sealed class TZustandKategorie : WawiTable
	{
		/// <summary>
		/// Tabellen name
		/// </summary>
		public override string TableName => "tZustandKategorie";

		/// <summary>
		/// Zustand/Status Id
		/// </summary>
		public int Zustand
		{
			get => GetValueInt("kZustand");
			set => SetProperty("kZustand", value);
		}

		/// <summary>
		/// Kategorie Id
		/// </summary>
		public int Kategorie
		{
			get => GetValueInt("kKategorie");
			set => SetProperty("kKategorie", value);
		}

		/// <summary>
		/// Markiert mit Status?
		/// </summary>
		public bool IstMarkiert
		{
			get => GetValueBool("nIstMarkiert");
			set => SetProperty("nIstMarkiert", value);
		}

		/// <summary>
		/// Spaltenregistrierung der Tabelle
		/// </summary>
		protected override void RegisterColumns()
		{
			// A link row between a state and a category; IstMarkiert flags whether the category
			// carries that state.
			Add(new WawiColumn("kZustand", "Zustand", false, typeof(int)));
			Add(new WawiColumn("kKategorie", "Kategorie", false, typeof(int)));
			Add(new WawiColumn("nIstMarkiert", "IstMarkiert", false, typeof(bool)));
		}
	}
}
