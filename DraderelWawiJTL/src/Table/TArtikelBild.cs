using System.Collections.Generic;
using System.IO;
using System.Linq;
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
		/// Writes a row for each image file of the item (ImagesPfad) that has none yet, numbered in
		/// their order (the first is the main image), with the file's size (0 for a missing file).
		/// The unicorn connection is not read.
		/// </summary>
		public static void AddImages(DatabaseConnector unicorn, DatabaseConnector wawi, ArtikelBase artikel)
		{
			List<string> paths = artikel.ImagesPfad.Where(p => p != null).ToList();
			for (int i = 0; i < paths.Count; i++)
			{
				string path = paths[i];
				if (wawi.Query<TArtikelBild>(q => q[nameof(Artikel)] == artikel.Id && q[nameof(Path)] == path).Count > 0)
					continue;
				wawi.Insert(new TArtikelBild
				{
					Artikel = artikel.Id,
					Path = path,
					Size = File.Exists(path) ? (int)new FileInfo(path).Length : 0,
					Nr = (byte)(i + 1),
					Inet = "Y",
					Mod = "Y",
					MainArtikelBild = i == 0 ? 1 : 0
				});
			}
		}
	}
}
