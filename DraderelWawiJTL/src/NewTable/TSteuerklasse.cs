namespace Draderel.Wawi.JTL.NewTable
{
	/// <summary>
	///  Tabelle der Steuerklasse
	/// </summary>
	public sealed class TSteuerklasse : WawiTable
	{
		/// <summary>
		/// Tabellen name
		/// </summary>
		public override string TableName => "tSteuerklasse";

		/// <summary>
		/// Name der Steuerklasse
		/// </summary>
		public string Name
		{
			get => GetValueString("cName");
			set => SetProperty("cName", value);
		}

		/// <summary>
		/// Komplett ausgeliefert
		/// </summary>
		public bool KomplettAusgeliefert
		{
			get => GetValueBool("nKomplettAusgeliefert");
			set => SetProperty("nKomplettAusgeliefert", value);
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
		/// Spaltenregistrierung der Tabelle
		/// </summary>
		protected override void RegisterColumns()
		{
			Add(new WawiColumn("cName", "Name", false, typeof(string), LimitString));
			// nKomplettAusgeliefert is mapped to bool, nTyp to int; the typeof argument decides how
			// values are read and written.
			Add(new WawiColumn("nKomplettAusgeliefert", "KomplettAusgeliefert", false, typeof(bool)));
			Add(new WawiColumn("nTyp", "Typ", false, typeof(int)));
		}
	}
}
