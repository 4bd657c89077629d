/*
 * Links an item (kArtikel) to a Konfiggruppe, with a sort position nSort, as a row of
 * dbo.tartikelkonfiggruppe. The class only registers these three columns and adds no queries.
 */
using Draderel.Common;
using Draderel.Common.Database;
using Draderel.Common.Database.MsSql;

namespace Draderel.Wawi.JTL.Table
{
	public sealed partial class TArtikelkonfiggruppe : WawiTable
	{
		public override string TableName => "dbo.tartikelkonfiggruppe";

		public int Artikel { get; set; }
		public int Konfiggruppe { get; set; }
		public int Sort { get; set; }

		protected override void RegisterColumns()
		{
			this.RegisterColumn(() => Artikel, new QColumn("kArtikel  ", "kArtikel"));
			this.RegisterColumn(() => Konfiggruppe, new QColumn("kKonfiggruppe", "kKonfiggruppe"));
			this.RegisterColumn(() => Sort, new QColumn("nSort       ", "nSort"));
		}
	}
}
