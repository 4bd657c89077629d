namespace Draderel.Wawi.JTL.NewTable
{
	/// <summary>
	/// Direkte zuordnung von Status zu Warengruppe
	/// </summary>
	public sealed class TZustandWarengruppe : WawiTable
	{
		/// <summary>
		/// Tabellen name
		/// </summary>
		public override string TableName => "tZustandWarengruppe";

		/// <summary>
		/// Status Id
		/// </summary>
		public int Zustand
		{
			get => GetValueInt("kZustand");
			set => SetProperty("kZustand", value);
		}

		/// <summary>
		/// Warengruppe Id
		/// </summary>
		public int Warengruppe
		{
			get => GetValueInt("kWarengruppe");
			set => SetProperty("kWarengruppe", value);
		}

		/// <summary>
		/// Spaltenregistrierung der Tabelle
		/// </summary>
		protected override void RegisterColumns()
		{
			// Pure link row between a state id and a product group id, with no further data.
			Add(new WawiColumn("kZustand", "Zustand", false, typeof(int)));
			Add(new WawiColumn("kWarengruppe", "Warengruppe", false, typeof(int)));
		}
	}
}
