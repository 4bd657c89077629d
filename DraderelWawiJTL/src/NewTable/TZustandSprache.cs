namespace Draderel.Wawi.JTL.NewTable
{
	/// <summary>
	/// Tabelle Status in einer bestimmten Sprache
	/// </summary>
	public sealed class TZustandSprache : WawiTable
	{
		/// <summary>
		/// Tabellen name
		/// </summary>
		public override string TableName => "tZustandSprache";

		/// <summary>
		/// Id der Sprache
		/// </summary>
		public int Sprache
		{
			get => GetValueInt("kSprache");
			set => SetProperty("kSprache", value);
		}

		/// <summary>
		/// Name des Status in der Hinterlegten Sprache
		/// </summary>
		public string Name
		{
			get => GetValueString("cName");
			set => SetProperty("cName", value);
		}

		/// <summary>
		/// Spaltenregistrierung der Tabelle
		/// </summary>
		protected override void RegisterColumns()
		{
			// Unlike the other tables, the display name here is the column name "kSprache", not
			// the property name "Sprache".
			Add(new WawiColumn("kSprache", "kSprache", false, typeof(int)));
			Add(new WawiColumn("cName", "Name", false, typeof(string), LimitString));
		}
	}
}
