using System;
using Draderel.Common.Database;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.NewTable
{
	/// <summary>
	/// Typed record over the dmhArticle view of standard articles.
	/// </summary>
	public class VStandardArtikel : WawiTable
	{
		/// <summary>
		/// Get the name of the table
		/// </summary>
		public override string TableName => "dmhArticle";

		/// <summary>
		/// Artikel
		/// </summary>
		public long Artikel
		{
			// A null key is reported as -1, so callers can tell a missing id apart from a valid
			// positive id.
			get { return ReadField(TField.NLong, "kArtikel") ?? -1;}
			set { WriteField(TField.NLong, "kArtikel", value); }
		}

		/// <summary>
		/// Artikelnummer
		/// </summary>
		public string ArtNr
		{
			get { return ReadField(TField.NString, "cArtNr"); }
			set { WriteField(TField.NString, "cArtNr", value); }
		}

		/// <summary>
		/// Artikelname
		/// </summary>
		public string Name
		{
			get { return ReadField(TField.NString, "cName"); }
			set { WriteField(TField.NString, "cName", value); }
		}

		/// <summary>
		/// Aktiv
		/// </summary>
		public bool Aktiv
		{
			// Aktiv maps to countInFrontend, and the stock flags map to useInventoryBackend and
			// bOverSelling; the property names differ from the column names.
			get { return ReadField(TField.Bool, "countInFrontend"); }
			set { WriteField(TField.Bool, "countInFrontend", value); }
		}

		/// <summary>
		/// Erscheinungsdatum
		/// </summary>
		public DateTime? Erscheinungsdatum
		{
			get { return ReadField(TField.NDateTime, "dErstellt"); }
			set { WriteField(TField.NDateTime, "dErstellt", value); }
		}

		/// <summary>
		/// Vater-Artikel Id - 0 wenn Artikel keinen Vater hat
		/// </summary>
		public int VaterArtikel
		{
			get { return ReadField(TField.NInt, "kVaterArtikel"); }
			set { WriteField(TField.NInt, "kVaterArtikel", value); }
		}

		/// <summary>
		/// Lagerbestandsführung aktiv
		/// </summary>
		public bool LagerAktiv
		{
			get { return ReadField(TField.Bool, "useInventoryBackend"); }
			set { WriteField(TField.Bool, "useInventoryBackend", value); }
		}

		/// <summary>
		/// 0 = Lagerbestand immer >= 0 / 1 = Lagerbestand darf kleiner-gleich 0 sein
		/// </summary>
		public bool LagerKleinerNull
		{
			get { return ReadField(TField.Bool, "bOverSelling"); }
			set { WriteField(TField.Bool, "bOverSelling", value); }
		}

		/// <summary>
		/// Register the columns
		/// </summary>
		protected override void RegisterColumns()
		{
			// The key is registered as int while the Artikel property reads it as long.
			PrimaryKeyColumn(NewColumn(typeof(int), "kArtikel"));
			NewColumn(typeof(string), "cArtNr");
			NewColumn(typeof(string), "cName");
			NewColumn(typeof(bool), "countInFrontend");
			NewColumn(typeof(DateTime), "dErstellt");
			NewColumn(typeof(int), "kVaterArtikel");
			NewColumn(typeof(bool), "useInventoryBackend");
			NewColumn(typeof(bool), "bOverSelling");
		}

		/// <summary>
		/// Whether the Wawi keeps the article's stock (LagerAktiv); false for an article that is not a standard article.
		/// </summary>
		public static bool UseLagerbestand(DatabaseConnector wawi, Interface.Artikel artikel)
		{
			var standard = wawi.SelectRow(typeof(VStandardArtikel), ComparisonType.INT_VALUE, "kArtikel", artikel.Id) as VStandardArtikel;
			return standard != null && standard.LagerAktiv;
		}
	}
}
