using System.Collections.Generic;
using System.Linq;
using Draderel.Common.Database;
using Draderel.Common.Database.MsSql;
using Draderel.Common.Database.Unicorn;
using Draderel.Common.Logging;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.Table
{
	/// <summary>
	/// HasId is true, unlike the other tables here, so rows of this table carry their own identity.
	/// </summary>
	public sealed class TArtikelMerkmal : WawiTable
	{
		public override string TableName => "dbo.tartikelmerkmal";
		public override bool HasId => true;

		/// <summary>
		/// Merkmal and MerkmalWert hold the characteristic and its chosen value, applied to the
		/// item in Artikel.
		/// </summary>
		public int Merkmal { get; set; }
		public int MerkmalWert { get; set; }
		public int Artikel { get; set; }

		protected override void RegisterColumns()
		{
			this.RegisterColumn(() => Merkmal, new QColumn("kMerkmal    ", "Merkmal"));
			this.RegisterColumn(() => MerkmalWert, new QColumn("kMerkmalWert ", "MerkmalWert"));
			this.RegisterColumn(() => Artikel, new QColumn("kArtikel    ", "Artikel"));
		}

		/// <summary>
		/// Gives the item, for each of its attributes in the shop that has a value there, the value
		/// of that Wawi feature (kMerkmal = WawiId) whose text in the shop's language is the value.
		/// A value the Wawi lacks is logged and left out; a value the item has is not added again.
		/// </summary>
		public static void AddMerkmale(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Artikel artikel)
		{
			foreach (ArtikelAttributWert attribut in artikel.Attributes.Where(a => a.IsUnicornAttribute(shop)))
			{
				string wert = attribut.GetWert(shop);
				if (string.IsNullOrEmpty(wert))
					continue;
				object merkmalWert = wawi.Scalar("SELECT w.kMerkmalWert FROM tMerkmalWert w JOIN tMerkmalWertSprache s ON s.kMerkmalWert = w.kMerkmalWert " +
					"WHERE w.kMerkmal = @merkmal AND s.kSprache = @sprache AND s.cWert = @wert",
					new Dictionary<string, object> { { "merkmal", attribut.WawiId }, { "sprache", (int)shop.Language }, { "wert", wert } });
				if (merkmalWert == null)
				{
					LogCreator.Instance.Info($"Wawi - Merkmalwert '{wert}' fehlt bei Merkmal {attribut.WawiId}");
					continue;
				}
				var merkmal = new TArtikelMerkmal { Merkmal = attribut.WawiId, MerkmalWert = System.Convert.ToInt32(merkmalWert), Artikel = artikel.Id };
				if (!wawi.Query<TArtikelMerkmal>(q => q[nameof(Artikel)] == merkmal.Artikel && q[nameof(MerkmalWert)] == merkmal.MerkmalWert).Any())
					wawi.Insert(merkmal);
			}
		}
	}
}
