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
		/// Leaves both databases and the item untouched.
		/// </summary>
		public static void AddMerkmale(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Artikel artikel)
		{
		}
	}
}
