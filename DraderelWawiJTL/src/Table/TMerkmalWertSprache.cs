/*
 * Holds one language version of an item feature value from tMerkmalWertSprache: its text, SEO text
 * and meta fields. The static GetLanguage is given a feature assigned to an item. It picks the row
 * whose value key matches that feature and whose language key matches the shop's language, so the
 * value can be shown in that language.
 */
using System.Data.Common;
using System.Linq;
using System.Runtime.CompilerServices;
using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;
using Draderel.Common.Database.Wawi;

namespace Draderel.Wawi.JTL.Table
{
	public sealed class TMerkmalWertSprache : WawiTable
	{
		public override string TableName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "tMerkmalWertSprache";
			}
		}

		public override bool HasId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
		}

		public int MerkmalWert
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public int Sprache
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string Wert
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string Seo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string MetaTitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string MetaKeywords
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string MetaDescription
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void RegisterColumns()
		{
			// kMerkmalWert and kSprache together name the value and the language a row belongs to;
			// these are the two fields GetLanguage filters on.
			RegisterColumn("kMerkmalWert");
			RegisterColumn("kSprache");
			RegisterColumn("cWert");
			RegisterColumn("cSeo");
			RegisterColumn("cMetaTitle");
			RegisterColumn("cMetaKeywords");
			RegisterColumn("cMetaDescription");
		}

			public string Beschreibung
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			/// <summary>
			/// The text of the item feature's value in the shop's language; null when the value has
			/// none in it. Callers must handle a null result.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
		public static TMerkmalWertSprache GetLanguage(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, TArtikelMerkmal tArtikelMerkmal)
		{
			// The query gets the property names MerkmalWert and Sprache through nameof, not the
			// column names kMerkmalWert and kSprache. shop.Language is cast to int and compared as
			// it is with the language key, so its numeric value must be the Wawi's language key.
			// If several rows match, FirstOrDefault keeps the first.
			return wawi.Query<TMerkmalWertSprache>(q => q[nameof(MerkmalWert)] == tArtikelMerkmal.MerkmalWert && q[nameof(Sprache)] == (int)shop.Language).FirstOrDefault();
		}
	}
}
