using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Draderel.Common;
using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.Table
{
    // Table classes and helpers that the classes of this folder use by name.

    /// <summary>An article of tArtikel as the other tables refer to it.</summary>
    public class TArtikel : TArtikel2
    {
        /// <summary>The article with its Wawi key, its parent's key and its number.</summary>
        public Artikel Convert(DatabaseConnector unicorn, DatabaseConnector wawi, bool full)
        {
            return new Artikel { Id = Id, ID = Id, WawiId = Id, MasterArtikelId = VaterArtikel, Sku = ArtNr };
        }

        public IEnumerable<TKategorieArtikel> GetCategories(DatabaseConnector wawi)
        {
            return wawi.Query<TKategorieArtikel>(q => q[nameof(TKategorieArtikel.Artikel)] == Id);
        }
    }

    /// <summary>A category of tkategorie as the other tables refer to it.</summary>
    public sealed class TKategorie : WawiTable
    {
        public override string TableName => "tkategorie";
        public string Name { get; set; }
        public long OberKategorie { get; set; }

        protected override void RegisterColumns()
        {
            Column("cName").As(() => Name);
            Column("kOberKategorie").As(() => OberKategorie);
        }

        /// <summary>The Unicorn category of this Wawi category, else a category with just its Wawi key.</summary>
        public Kategorie ConvertUnicorn(DatabaseConnector unicorn)
        {
            return unicorn.Query<UKategorie>(q => q[nameof(UKategorie.WawiId)] == Id).FirstOrDefault() ?? new Kategorie { WawiId = Id };
        }

        public Node<Kategorie> GetNodeTree(DatabaseConnector wawi, DatabaseConnector unicorn, Kategorie parent, UShop shop)
        {
            return new Node<Kategorie>(ConvertUnicorn(unicorn));
        }
    }

    /// <summary>An article's category (tkategorieartikel) with the category itself.</summary>
    public sealed class TKategorieArtikel : WawiTable
    {
        public override string TableName => "tkategorieartikel";
        public long Artikel { get; set; }
        public long KategorieId { get; set; }

        public TKategorie Kategorie => ReadById<TKategorie>(wawi, KategorieId);

        protected override void RegisterColumns()
        {
            Column("kArtikel").As(() => Artikel);
            Column("kKategorie").As(() => KategorieId);
        }

        /// <summary>Gives the article the categories it has in the Wawi.</summary>
        public static void AddCategories(DatabaseConnector wawi, DatabaseConnector unicorn, Artikel artikel)
        {
            artikel.Categories = wawi.Query<TKategorieArtikel>(q => q[nameof(Artikel)] == artikel.Id)
                .Select(link => link.Kategorie?.GetNodeTree(wawi, unicorn, null, null))
                .Where(node => node != null).ToList();
        }
    }

    /// <summary>A value of a variation (teigenschaftwert) as a key refers to it.</summary>
    public sealed class TEigenschaftWert : WawiTable
    {
        public override string TableName => "teigenschaftwert";
    }

    /// <summary>A variation's visibility row.</summary>
    public sealed class TEigenschaftsichtbarkeit : WawiTable
    {
        public override string TableName => "teigenschaftsichtbarkeit";
        public long Eigenschaft { get; set; }

        protected override void RegisterColumns()
        {
            Column("kEigenschaft").As(() => Eigenschaft);
        }
    }

    /// <summary>A variation's image in the Unicorn database (eigenschaft_pict: a row per language), with its file per language.</summary>
    public class TEigenschaftPict
    {
        public long KEigenschaft { get; set; }
        public string CImageURL { get; set; }
        public string CSprache { get; set; }
        public string CTyp { get; set; }
        public byte[] BBild { get; set; }

        public Dictionary<string, Font> VarFont => new Dictionary<string, Font> { { CSprache ?? "", new Font { URL = CImageURL, Type = CTyp, Binary = BBild ?? new byte[0] } } };

        public class Font
        {
            public string URL { get; set; }
            public string Type { get; set; }
            public byte[] Binary { get; set; }
        }
    }

    /// <summary>Which category attributes go to a marketplace: those whose name starts with the prefix.</summary>
    public sealed class KategorieAttributeMapping : WawiTable
    {
        public override string TableName => "tKategorieAttributeMapping";
        public int Marketplace { get; set; }
        public string Prefix { get; set; }

        protected override void RegisterColumns()
        {
            Column("nMarketplace").As(() => Marketplace);
            Column("cPrefix").As(() => Prefix);
        }
    }

    public sealed class TArtikelAttributFloat : WawiTable
    {
        public override string TableName => "tArtikelAttributFloat";
        public string cWert { get; set; }

        protected override void RegisterColumns()
        {
            Column("cWert").As(() => cWert);
        }
    }

    public sealed class TArtikelAttributInt : WawiTable
    {
        public override string TableName => "tArtikelAttributInt";
        public int cWert { get; set; }

        protected override void RegisterColumns()
        {
            Column("cWert").As(() => cWert);
        }
    }

    public sealed class TArtikelAttributSprache : WawiTable
    {
        public override string TableName => "tArtikelAttributSprache";
        public string cWertVarchar { get; set; }

        protected override void RegisterColumns()
        {
            Column("cWertVarchar").As(() => cWertVarchar);
        }
    }

    public sealed class TArtikelAttributSpracheText : WawiTable
    {
        public override string TableName => "tArtikelAttributSpracheText";
        public string cISOSprache { get; set; }
        public string cWertText { get; set; }

        protected override void RegisterColumns()
        {
            Column("cISOSprache").As(() => cISOSprache);
            Column("cWertText").As(() => cWertText);
        }
    }

    /// <summary>A category looked up by its key (the Wawi's, which its Unicorn category shares).</summary>
    public sealed class TKategorieGet
    {
        private readonly DatabaseConnector unicorn;
        private readonly int id;

        private TKategorieGet(DatabaseConnector unicorn, int id)
        {
            this.unicorn = unicorn;
            this.id = id;
        }

        public Kategorie Kategorie { get; private set; }

        public static TKategorieGet GetForKatID(DatabaseConnector wawi, DatabaseConnector unicorn, int id)
        {
            return new TKategorieGet(unicorn, id);
        }

        /// <summary>Reads the category from the Wawi (as its Unicorn category, if it has one); false when there is none.</summary>
        public bool Fetch(DatabaseConnector wawi)
        {
            var row = ReadById(wawi);
            Kategorie = row == null ? null : unicorn.Query<UKategorie>(q => q[nameof(UKategorie.Id)] == id).FirstOrDefault() ?? row.ConvertToKategorieWithoutImage(wawi, unicorn, null);
            return row != null;
        }

        private TKategorie2 ReadById(DatabaseConnector wawi)
        {
            return TableObject.ReadById<TKategorie2>(wawi, id);
        }
    }

    /// <summary>Shipping carriers by their tLogistik key.</summary>
    public static class Helper
    {
        /// <summary>The carrier's name in the Wawi (tLogistik.cName); null for a key without a carrier.</summary>
        public static string ShippingCarrier(int logistik)
        {
            return GlobalVariablen.WawiDatabase.Value.ExecuteScalarString("SELECT cName FROM tLogistik WHERE kLogistik = @kLogistik", "@kLogistik", logistik);
        }

        /// <summary>The name of the carrier's entry in the shop's carrier configuration: the carrier's name.</summary>
        public static string WawiDispatchThroughCarrierToWCDispatchArtikel(int logistik)
        {
            return ShippingCarrier(logistik);
        }
    }

    /// <summary>How the Wawi keeps article texts.</summary>
    public static class Wawi
    {
        /// <summary>Whether the texts' cBeschreibung holds the short description (else the description).</summary>
        public static bool TableArtikelTextDescField { get; set; }

        /// <summary>The table of the article texts (TArtikelText's).</summary>
        public static string TableArtikelText => new TArtikelText().TableName;
    }

    /// <summary>Names of the Wawi export template for the WMS order import.</summary>
    public static class Globals
    {
        public const string WMSBestellimport = "WMS Bestellimport";
        public const string WMSBestellimportDescription = "Bestellpositionen für den WMS-Bestellimport";
    }

    public static class WmsBestellPosData
    {
        /// <summary>The content of the WMS order import export template: one CSV line per order position.</summary>
        public const string ExportXml = "<?xml version=\"1.0\" encoding=\"utf-8\"?><Exportvorlage Trennzeichen=\";\" Kopfzeile=\"1\">" +
                                        "<Spalte Name=\"BestellId\">{Bestellung.kBestellung}</Spalte><Spalte Name=\"BestellNr\">{Bestellung.cBestellNr}</Spalte>" +
                                        "<Spalte Name=\"BestellPosId\">{Bestellpos.kBestellPos}</Spalte><Spalte Name=\"ArtikelId\">{Bestellpos.kArtikel}</Spalte>" +
                                        "<Spalte Name=\"ArtNr\">{Bestellpos.cArtNr}</Spalte><Spalte Name=\"Name\">{Bestellpos.cName}</Spalte>" +
                                        "<Spalte Name=\"Anzahl\">{Bestellpos.nAnzahl}</Spalte></Exportvorlage>";
    }
}
