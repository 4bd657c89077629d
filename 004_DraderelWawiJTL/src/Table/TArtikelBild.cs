using Draderel.Common;
using Draderel.Common.Database;
using Draderel.Common.Database.MsSql;
using Draderel.Common.Database.Unicorn;
using Draderel.Common.Utils;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.Table
{
	/// <summary>
	/// Maps one image row of dbo.tArtikelBild, keyed to its item by kArtikel.
	/// </summary>
	public sealed class TArtikelBild : WawiTable
	{
		public override string TableName => "dbo.tArtikelBild";

		public int Artikel { get; set; }
		public string Path { get; set; }
		public int Size { get; set; }
		public string DelInet { get; set; }
		public string Inet { get; set; }
		/// <summary>
		/// Byte-sized, so values run from 0 to 255.
		/// </summary>
		public byte Nr { get; set; }
		public string InetPict { get; set; }
		public string Mod { get; set; }
		/// <summary>
		/// Stored in bMain but held as int, not bool.
		/// </summary>
		public int MainArtikelBild { get; set; }

		/// <summary>
		/// Each column gets a database name and a second name used on the exchange side; the
		/// trailing comments repeat the database names.
		/// </summary>
		protected override void RegisterColumns()
		{
			this.RegisterColumn(() => Artikel, new QColumn("kArtikel  ", "Article"));
			this.RegisterColumn(() => Path, new QColumn("cPfad      ", "Path")); //cPfad
			this.RegisterColumn(() => Size, new QColumn("nGroesse   ", "Size")); //nGroesse
			this.RegisterColumn(() => DelInet, new QColumn("cDelInet   ", "DeleteInet")); //cDelInet
			this.RegisterColumn(() => Inet, new QColumn("cInet      ", "Inet")); //cInet
			this.RegisterColumn(() => Nr, new QColumn("nNr        ", "Number")); //nNr
			this.RegisterColumn(() => InetPict, new QColumn("cPictInet  ", "PictInet")); //cPictInet
			this.RegisterColumn(() => Mod, new QColumn("cMod       ", "Mod")); //cMod
			this.RegisterColumn(() => MainArtikelBild, new QColumn("bMain      ", "MainArticlePicture")); //bMain
		}

		/// <summary>
		/// Leaves both databases and the item untouched.
		/// </summary>
		public static void AddImages(DatabaseConnector unicorn, DatabaseConnector wawi, ArtikelBase artikel)
		{

		}
	}
}
