/*
 * Maps the TKundenAttribut table, which stores a name and value pair per customer id (kKunde),
 * after the base columns. The getters and setters use this instance's properties and do not use
 * the passed row object.
 */
namespace Draderel.Wawi.JTL.Table
{
	/// <summary>
	/// Tabelleninterface für Wawi-Version 1.0
	/// </summary>
	public sealed class TKundenAttribut : WawiTable
	{
		/// <summary>
		/// Tabellenname
		/// </summary>
		public override string TableName { get { return typeof(TKundenAttribut).Name; } }


		public long Kunde { get; set; }
		public string Name { get; set; }
		public string Value { get; set; }


		/// <summary>
		/// Wawi Spalten registrieren.
		/// </summary>
		protected override void RegisterColumns()
		{
			base.RegisterColumns();

			this.RegisterColumn(new Column("kKunde", "long", "bigint", (x) => Kunde, (x, v) => Kunde = v));
			this.RegisterColumn(new Column("cName", "string", "varchar(255)", (x) => Name, (x, v) => Name = v));
			this.RegisterColumn(new Column("cWert", "string", "varchar(255)", (x) => Value, (x, v) => Value = v));
		}
	}
}
