using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Draderel.Common;
using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;
using Draderel.Interface;
using Draderel.Utils.Database.Query;

namespace Draderel.Wawi.JTL.NewTable
{
    public abstract partial class WawiTable
    {
        /// <summary>The image (tBildContent.cBild) of a Wawi image id, and the same as Base64 text; null when it has none.</summary>
        protected static void ProcessImage(int bild, out byte[] image, out string imageData)
        {
            image = GlobalVariablen.WawiDatabase.Value.ExecuteScalar("SELECT cBild FROM tBildContent WHERE kBild = @kBild",
                new System.Data.SqlClient.SqlParameter("kBild", bild)) as byte[];
            imageData = image == null ? null : System.Convert.ToBase64String(image);
        }
    }

    public sealed partial class TShop
    {
        /// <summary>kShop.</summary>
        public int Shop { get; set; }

        /// <summary>A demo shop is kept on the demo connection (KaFanStart.ggf).</summary>
        public bool IsDemo { get; set; }

        /// <summary>The platform (tPlattform.kPlattform) the shop's queue entries are kept under.</summary>
        public int Plattform { get; set; }

        /// <summary>The shops with these ids (comma separated).</summary>
        public static List<WawiShop> GetShopData(DatabaseConnector wawi, string shopIds)
        {
            var ids = (shopIds ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(id => int.Parse(id.Trim(), CultureInfo.InvariantCulture)).ToList();
            if (ids.Count == 0)
            {
                return new List<WawiShop>();
            }
            var parameters = ids.Select((id, i) => new { name = "s" + i, id }).ToDictionary(p => p.name, p => (object)p.id);
            return ReadObjects<TShop>(wawi, "kShop IN (" + string.Join(", ", parameters.Keys.Select(k => "@" + k)) + ")", parameters)
                .Select(s => new WawiShop { WawiShopId = s.Shop }).ToList();
        }
    }

    public sealed partial class TKundenGruppe
    {
        public static List<TKundenGruppe> GetAll(DatabaseConnector wawi) => Load<TKundenGruppe>(wawi);

        /// <summary>The group with the values of a query's row.</summary>
        public static TKundenGruppe CreateUsing(QueryRow row) => new TKundenGruppe { Row = row };
    }

    public sealed partial class TArtikelShop
    {
        /// <summary>The Aktion codes that hold Normal (1): alone or with Update (2), Delete (4) or both; QuickActions hold the rest.</summary>
        public static readonly int[] FullActions = { 1, 3, 5, 7 };
    }

    public sealed partial class TArtikelMerkmal
    {
        /// <summary>Every feature of the Wawi (tMerkmal) with the ids of its values (tMerkmalWert).</summary>
        public static Dictionary<int, IEnumerable<string>> GetWawiAttribute(DatabaseConnector wawi) =>
            wawi.Records("SELECT m.kMerkmal, w.kMerkmalWert FROM tMerkmal m LEFT JOIN tMerkmalWert w ON w.kMerkmal = m.kMerkmal")
                .GroupBy(r => System.Convert.ToInt32(r["kMerkmal"], CultureInfo.InvariantCulture))
                .ToDictionary(g => g.Key, g => (IEnumerable<string>)g.Where(r => r["kMerkmalWert"] != null).Select(r => r["kMerkmalWert"].ToString()).ToList());
    }

    public sealed partial class TAttributSprache
    {
        public int AttributSprache { get; set; }
        public string AttributBeschreibung { get; set; }
        public string AttributName { get; set; }
        public string CustomersText { get; set; }
        public int Kartikelattribut { get; set; }
    }

    public sealed partial class TArtikelBeschreibung
    {
        /// <summary>The language of the row (its Sprache id).</summary>
        public Sprache MappedLanguage => new Sprache { ID = Sprache };
    }

    public sealed partial class TArtikelBildContent
    {
        private const string ET_IMAGE_EASY_JPEG = "image/jpeg";

        /// <summary>The file extensions whose images are loaded and sent.</summary>
        private static readonly List<string> Available = new List<string> { ".jpg", ".jpeg", ".png", ".gif" };

        /// <summary>The file's bytes, none when it is missing (the margins are the crop setting, kept as they are).</summary>
        private static byte[] loadFile(string path, int[] margin) => path != null && File.Exists(path) ? File.ReadAllBytes(path) : new byte[0];

        private static string GetMimeType(string extension)
        {
            switch ((extension ?? "").ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg":
                    return ET_IMAGE_EASY_JPEG;
                case ".png":
                    return "image/png";
                case ".gif":
                    return "image/gif";
                default:
                    return "application/octet-stream";
            }
        }

        /// <summary>The numbers in a setting's text ("75" or "10,20").</summary>
        private static int[] GetArray(object value) =>
            (value?.ToString() ?? "").Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(v => v.ToInt(0)).ToArray();

        private static byte[] ToArray(string path) => File.ReadAllBytes(path);

        /// <summary>An image can be taken when its file has one of the Available extensions; its file and address are noted.</summary>
        private static bool IsImageAcceptable(UShop shop, string fileName, List<string> errors, List<string> acceptableFiles, List<string> acceptableUrls, string url, ShopModule module)
        {
            if (Available.IndexOf(Path.GetExtension(fileName ?? "").ToLowerInvariant()) == -1)
            {
                errors.Add(fileName);
                return false;
            }
            acceptableFiles.Add(fileName);
            acceptableUrls.Add(url);
            return true;
        }

        /// <summary>A file size as the images' filesize compares it.</summary>
        private static long striped(int fileSize) => fileSize;
    }

    public sealed partial class TKategorieShop
    {
        public static IEnumerable<TKategorieShop> GetAsList(DatabaseConnector wawi, string where) => ReadObjects<TKategorieShop>(wawi, where);

        /// <summary>The marker of the category (kKategorie), null when there is none.</summary>
        public static TableObject GetById(DatabaseConnector wawi, int id) =>
            ReadObjects<TKategorieShop>(wawi, "kKategorie = @id", new Dictionary<string, object> { { "id", id } }).FirstOrDefault();
    }
}
