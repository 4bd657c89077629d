using System.Collections.Generic;
using Draderel.Common;
using Draderel.Common.Database;
using Draderel.Common.Database.MsSql;

namespace Draderel.Wawi.JTL.Table
{
	/// <summary>
	/// Maps one row of dbo.tartikelattribut, a name/value pair attached to an item by kArtikel.
	/// </summary>
	public sealed class TArtikelAttribute : WawiTable
	{
		public override string TableName => "dbo.tartikelattribut";

		public int Artikel { get; set; }
		public string Name { get; set; }
		public string Value { get; set; }

		protected override void RegisterColumns()
		{
			this.RegisterColumn(() => Artikel, new QColumn("kArtikel  ", "kArtikel"));
			this.RegisterColumn(() => Name, new QColumn("cName      ", "cName"));
			this.RegisterColumn(() => Value, new QColumn("cWert      ", "cWert"));
		}

		/// <summary>
		/// Always returns a new empty dictionary; the connector, marketplace and item id are not
		/// read.
		/// </summary>
		public static Dictionary<string, string> GetAttributes(DatabaseConnector wawi, Interface.Marketplaces marketplace, long artikelId)
		{
			return new Dictionary<string, string>();
		}
	}
}
