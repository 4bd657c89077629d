/*
 * Maps an item's special-price settings in dbo.tArtikelSonderpreis to properties: whether it is
 * active, an optional start and end date, a count, and flags for whether the date and the count
 * apply. The class only registers columns and has no method that reads or writes rows.
 */
using System;
using Draderel.Common;
using Draderel.Common.Database;
using Draderel.Common.Database.MsSql;

namespace Draderel.Wawi.JTL.Table
{
	public sealed class TArtikelSonderpreis : WawiTable
	{
		public override string TableName => "dbo.tArtikelSonderpreis";

		public int Artikel { get; set; }
		public bool Aktiv { get; set; }
		public DateTime? Start { get; set; }
		public int Anzahl { get; set; }
		public DateTime? Ende { get; set; }
		public bool IstDatum { get; set; }
		public bool IstAnzahl { get; set; }

		protected override void RegisterColumns()
		{
			this.RegisterColumn(() => Artikel, new QColumn("kArtikel  ", "kArtikel"));
			// Aktiv, IstDatum and IstAnzahl are the only columns registered with the extra
			// arguments true and false.
			this.RegisterColumn(() => Aktiv, new QColumn("cAktiv    ", "cAktiv", true, false));
			this.RegisterColumn(() => Start, new QColumn("dStart    ", "dStart"));
			this.RegisterColumn(() => Anzahl, new QColumn("nAnzahl   ", "nAnzahl"));
			this.RegisterColumn(() => Ende, new QColumn("dEnde     ", "dEnde"));
			this.RegisterColumn(() => IstDatum, new QColumn("cIstDatum ", "cIstDatum", true, false));
			this.RegisterColumn(() => IstAnzahl, new QColumn("cIstAnzahl", "cIstAnzahl", true, false));
		}
	}
}
