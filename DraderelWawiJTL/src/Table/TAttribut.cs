/*
 * Reads an item's attribute rows from dbo.tattribut and turns each into an ArtikelAttribut that is
 * added to the item. AddAttribute walks the rows by position and converts each one with Convert.
 * It then fills in the value: GetValues supplies per-language texts when the row has a kText key,
 * and otherwise GetValue reads the single typed value from the float, int or string table. The
 * row's kInt value is also the key that Convert uses to find the matching feature definitions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Draderel.Common.Database;
using Draderel.Common.Database.MsSql;
using Draderel.Common.Database.Unicorn;
using Draderel.Common.Exchange;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.Table
{
	public sealed class TAttribut : WawiTable, ITransformable<ArtikelAttribut>
	{
		public override string TableName => "dbo.tattribut";

		public long Artikel { get; set; }
		public long Kategorie { get; set; }
		public long String { get; set; }
		public long Text { get; set; }
		public long Int { get; set; }
		public long Float { get; set; }
		public string Name { get; set; }
		public string Internet { get; set; }
		public int Pos { get; set; }
		public byte Druck { get; set; }

		protected override void RegisterColumns()
		{
			this.RegisterColumn(() => Artikel, new QColumn("kArtikel  ", "Article"));
			this.RegisterColumn(() => Kategorie, new QColumn("kKategorie", "Category"));
			this.RegisterColumn(() => String, new QColumn("kString   ", "String"));
			this.RegisterColumn(() => Text, new QColumn("kText     ", "Text"));
			this.RegisterColumn(() => Int, new QColumn("kInt      ", "Int"));
			this.RegisterColumn(() => Float, new QColumn("kFloat    ", "Float"));
			this.RegisterColumn(() => Name, new QColumn("cName     ", "Name"));
			this.RegisterColumn(() => Internet, new QColumn("cInternet ", "Internet"));
			this.RegisterColumn(() => Pos, new QColumn("nPos      ", "Position"));
			this.RegisterColumn(() => Druck, new QColumn("cDrucken  ", "Print"));
		}

		/// <summary>
		/// Gives the item its attributes in the order of their position, each with its value: a
		/// text's in the first supported language that has one, else the single typed value.
		/// </summary>
	    public static void AddAttribute(DatabaseConnector wawi, DatabaseConnector unicorn, Artikel artikel, List<Sprache> supportedLanguages)
	    {
			// Rows are taken in ascending nPos, so the item's list keeps that order. An item with
			// no rows gets nothing added.
			foreach (TAttribut tAttribut in wawi.Query<TAttribut>(q => q[nameof(Artikel)] == artikel.Id).OrderBy(a => a.Pos))
			{
				ArtikelAttribut attribut = tAttribut.Convert();
				Dictionary<Sprache, string> values = GetValues(tAttribut, wawi, supportedLanguages);
				// When there are texts, the languages are tried in the order of supportedLanguages
				// and matched by ISO code. For example, with de then en and a text only for en, de
				// gives null and the value is the en text. If no language matches, the value stays
				// null.
				attribut.stringValue = values == null
					? GetValue(tAttribut, wawi)
					: supportedLanguages.Select(s => values.FirstOrDefault(v => v.Key.ISO == s.ISO).Value).FirstOrDefault(v => v != null);
				attribut.ValueName = attribut.stringValue;
				artikel.ArtikelAttribute.Add(attribut);
			}
	    }

		private static string GetValue(TAttribut tAttribut, DatabaseConnector wawi)
		{
			// Only the first non-zero key is read, in the order float, int, string. A missing row,
			// or all three keys being zero, gives null.
			if (tAttribut.Float != 0)
			{
				TArtikelAttributFloat tArtikelAttributFloat = tAttribut.Float.QueryFirst<TArtikelAttributFloat>(wawi);

				return tArtikelAttributFloat == null ? null : tArtikelAttributFloat.cWert;
			}

			if (tAttribut.Int != 0)
			{
				TArtikelAttributInt tArtikelAttributInt = tAttribut.Int.QueryFirst<TArtikelAttributInt>(wawi);

				return tArtikelAttributInt == null ? null : tArtikelAttributInt.cWert.ToString();
			}

			if (tAttribut.String != 0)
			{
				TArtikelAttributSprache tArtikelAttributSprache = tAttribut.String.QueryFirst<TArtikelAttributSprache>(wawi);

				return tArtikelAttributSprache == null ? null : tArtikelAttributSprache.cWertVarchar;
			}

			return null;
		}

		private static Dictionary<Sprache, string> GetValues(TAttribut tAttribut, DatabaseConnector wawi, List<Sprache> supportedLanguages)
		{
			if (tAttribut.Text != 0)
			{
				// The texts are keyed by their cISOSprache code, and each Sprache is built from
				// that code.
				return tAttribut.Text.Query<TArtikelAttributSpracheText, Sprache>(wawi, null, q => q.cISOSprache, s => new Sprache(s, s), s => s.cWertText);
			}

			return null;
		}

		public ArtikelAttribut Convert()
		{
			// Looks up the TMerkmal whose kMerkmal equals this row's kInt, limited to one, and
			// pairs it with the unicorn UMerkmal for the same condition. If the Wawi has none, it
			// falls back to an ArtikelAttribut with no TMerkmal, built from the unicorn UAttribut
			// where both kMerkmal and kAttribut equal kInt. In both cases Position takes nPos.
			QObject where = new QObject {Where(QCondition.Equal, new {kMerkmal = Int}), Limit(1)};

			return wawi.GetData<TMerkmal>(where).Select(x => new ArtikelAttribut(x, unicorn.GetData<UMerkmal>(where.Copy()).FirstOrDefault(), Int)
			{
				Position = Pos
			}).FirstOrDefault() ?? new ArtikelAttribut(null, unicorn.GetData<UAttribut>(new QObject(where.Copy().AddWhere(QCondition.Equal, new {kAttribut = Int}).Copy())).FirstOrDefault(), Int) {Position = Pos};
		}
	}
}
