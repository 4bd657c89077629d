/*
 * Maps tMedienDatei media rows and inserts such rows for an article based on shop settings.
 * AddMedienDateien first derives the image folder. Then, with each step gated by its own shop
 * setting, it inserts one row per image file name, one for the first PDF and one for the video
 * URL, all with category A and sort 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;
using Draderel.Common.Logging;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.Table
{
    public sealed class TMedienDatei : WawiTable
    {
		public override string TableName { get { return "tMedienDatei"; } }
		public int Artikel { get; set; }
		public string Pfad { get; set; }
		public string URL { get; set; }
		public string Kategorie { get; set; }
		public string Typ { get; set; }
		public short Sort { get; set; }
		protected override void RegisterColumns()
        {
			Column("kArtikel" ).As(() => Artikel);
			Column("cPfad" ).As(() => Pfad);
			Column("cURL" ).As(() => URL);
			Column("cKategorie" ,1).As(() => Kategorie);
			Column("cTyp" ,1).As(() => Typ);
			Column("nSort" ).As(() => Sort);
		}

		public static void AddMedienDateien(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, ArtikelBase artikel)
        {
			string folder = shop.GetSetting(UShopSettingName.WawiImageFolder) + "";
			// The folder is made to end in images with no trailing backslash. For example,
			// C:\Wawi\ becomes C:\Wawi and then C:\Wawi\images, while C:\Wawi\images stays as it
			// is. Adding an empty string turns a null setting into an empty string, which then
			// becomes \images.
			if (folder.EndsWith("\\")) folder = folder.Substring(0, folder.Length - 1);
			if (!folder.EndsWith("images")) folder += @"\images";

			bool addImages = shop.GetSetting(UShopSettingName.WawiImagesAdd).ToBool();
			if (addImages)
			{
				string linkedImageFolder = folder + @"\product_images\original_images";
				// Keeps only the file name after the last backslash. A path without a backslash is
				// kept whole, because LastIndexOf gives -1. A path ending in a backslash yields an
				// empty name, which is dropped.
				List<string> imageFiles = artikel.ImagesPfad
					.Where(s => s != null)
					.Select(s => s.Substring(s.LastIndexOf("\\") + 1))
					.Where(s => s != "").ToList();
				string pfad, url;
				foreach (var imageFile in imageFiles)
				{
					LogCreator.Instance.Info("Wawi - Bild wird hinzugefügt: " + imageFile);
					pfad = linkedImageFolder + @"\" + imageFile;
					url = @"Bilder/product_images/original_images/" + imageFile;
					wawi.Insert(new TMedienDatei()
					{
						Artikel = artikel.Id,
						Pfad = pfad,
						URL = url,
						Kategorie = "A",
						Typ = "bild",
						Sort = 0
					});
				}
			}
			bool addPdf = shop.GetSetting(UShopSettingName.WawiPdfAdd).ToBool();
			if (addPdf)
			{
				// Only the first entry of type pdf is inserted; any further PDFs are ignored.
				var pdf = artikel.MedienDateienList.FirstOrDefault(datei => datei.Type == "pdf");
				if (pdf != null)
				{
					string pfad = folder + @"\sonstige_dokumente\" + pdf.Name;
					string url = @"sonstige_dokumente/" + pdf.Name;
					wawi.Insert(new TMedienDatei()
					{
						Artikel = artikel.Id,
						Pfad = pfad,
						URL = url,
						Kategorie = "A",
						Typ = "pdf",
						Sort = 0
					});
				}
			}
			bool addVideo = shop.GetSetting(UShopSettingName.WawiVideoAdd).ToBool();
			if (addVideo)
			{
				string videoUrl = artikel.VideoUrl;
				// Returning here skips only the video row, because it is the method's last step.
				if (videoUrl == null) return;
				wawi.Insert(new TMedienDatei()
				{
					Artikel = artikel.Id,
					Pfad = videoUrl,
					URL = videoUrl,
					Kategorie = "A",
					Typ = "url",
					Sort = 0
				});
			}
		}
	}
}
