using System;
using System.Collections.Generic;
using System.Globalization;
using Draderel.Common.Database;

namespace Draderel.Common
{
    /// <summary>Values the Wawi part shares: the Wawi database, its settings, template data and running numbers.</summary>
    public static partial class GlobalVariablen
    {
        public static Lazy<DatabaseConnector> WawiDatabase { get; set; } = new Lazy<DatabaseConnector>(() => new DatabaseConnector(new WawiLogin()));

        public static JsonResources JsonData { get; } = new JsonResources();

        public static JsonValues JsonValueList { get; } = new JsonValues();

        public static RunningNumbers Plugin { get; } = new RunningNumbers();

        public static WawiSettings Einstellungen { get; } = new WawiSettings();
    }

    /// <summary>Template data read from JSON (json/*.json, shipped in this assembly), as column/value pairs.</summary>
    public partial class JsonResources
    {
        public IDictionary<string, object> ExportVorlage { get; set; } = Load(nameof(ExportVorlage));
    }

    public partial class JsonValues
    {
        public JsonValueSet ExportVorlage => new JsonValueSet(GlobalVariablen.JsonData.ExportVorlage);
    }

    public partial class JsonValueSet
    {
        private readonly IDictionary<string, object> values;

        public JsonValueSet(IDictionary<string, object> values)
        {
            this.values = values;
        }

        public T GetValue<T>(string key) => values != null && values.TryGetValue(key, out var value) ? (T)TableObject.ChangeType(value, typeof(T)) : default(T);
    }

    /// <summary>Advances the Wawi's running numbers (tLaufendeNummern) of articles, customers and suppliers.</summary>
    public partial class RunningNumbers
    {
        public long LaufendeArtikelNummerErhoehen() => Increase("tartikel", "cArtNr");
        public long LaufendeKundenNummerErhoehen() => Increase("tkunde", "cKundenNr");
        public long LaufendeLieferantenNummerErhoehen() => Increase("tlieferant", "cLiefNr");

        private static long Increase(string table, string column)
        {
            var wawi = GlobalVariablen.WawiDatabase.Value;
            wawi.ExecuteNonQuery("UPDATE tLaufendeNummern SET nNummer = nNummer + 1 WHERE cTabelle = @cTabelle AND cSpalte = @cSpalte AND nMandant = 0",
                "@cTabelle", table, "@cSpalte", column);
            return wawi.ExecuteScalarInt("SELECT nNummer FROM tLaufendeNummern WHERE cTabelle = @cTabelle AND cSpalte = @cSpalte AND nMandant = 0",
                "@cTabelle", table, "@cSpalte", column);
        }
    }

    public partial class WawiSettings
    {
        public GuiSettings Gui { get; } = new GuiSettings();
    }

    public partial class GuiSettings
    {
        public LagerSettings Lager { get; } = new LagerSettings();
    }

    public partial class LagerSettings
    {
        /// <summary>Where the numbers are kept: the Wawi's SQL database.</summary>
        public object Storage { get; set; } = new JTLSQLStorage();
    }

    public partial class JTLSQLStorage
    {
    }

    /// <summary>
    /// The running numbers a CSV import fills in: those that RunningNumbers advances, each by its table and column, with
    /// its placeholder &lt;Nummer&gt; named like the number.
    /// </summary>
    public partial class JTLCSVAdapter
    {
        public List<Laufnummer> Lauf { get; set; } = new List<Laufnummer>
        {
            new Laufnummer { Table = "tartikel", Column = "cArtNr", Nummer = "ArtikelNummer" },
            new Laufnummer { Table = "tkunde", Column = "cKundenNr", Nummer = "KundenNummer" },
            new Laufnummer { Table = "tlieferant", Column = "cLiefNr", Nummer = "LieferantenNummer" }
        };
    }

    public partial class Laufnummer
    {
        public string Prefix { get; set; }
        public string Suffix { get; set; }
        public string Table { get; set; }
        public string Column { get; set; }
        public string Nummer { get; set; }
        public long StartValue { get; set; }
        public bool Assign { get; set; }
    }

    public static partial class WawiNumberset
    {
        /// <summary>True when a row of the table already holds the number in the column.</summary>
        public static bool SearchInWawi(List<short> mandanten, string table, string column, long number, DatabaseConnector wawi) =>
            wawi.ExecuteScalarInt($"SELECT COUNT(*) FROM {TableObject.Quote(table)} WHERE {TableObject.Quote(column)} = @number",
                "@number", number.ToString(CultureInfo.InvariantCulture)) > 0;
    }
}

namespace Draderel.Tools.Images
{
    /// <summary>The data and size of an image file.</summary>
    public partial class ImageInformations
    {
        public ImageInformations(string path)
        {
            var data = System.IO.File.ReadAllBytes(path);
            Filedata = data;
            Filesize = data.Length;
        }

        public object Filedata { get; }
        public int Filesize { get; }
    }
}

namespace Draderel.Wawi.Other
{
    using System.Linq;
    using Draderel.Interface;

    /// <summary>The Unicorn side of an article's attributes.</summary>
    public static partial class Unicorn
    {
        /// <summary>The article's attributes in the shop, one per language (inherited: with those it takes from its parent article).</summary>
        public static List<UnicornAttribut> GetArtikelAttributes(DatabaseConnector unicorn, int artikelId, int shopId, bool inherited) =>
            unicorn.Read<UnicornAttributRow>("SELECT SpracheId, IsoCode, Name, Wert FROM artikelattribut WHERE ArtikelId = @artikel AND ShopId = @shop AND (@inherited OR Inherited = 0)",
                    new Dictionary<string, object> { { "artikel", artikelId }, { "shop", shopId }, { "inherited", inherited } })
                .Select(r => new UnicornAttribut { Sprache = new Sprache { ID = r.SpracheId, ISO639 = r.IsoCode }, isoCode = r.IsoCode, Name = r.Name, Wert = r.Wert }).ToList();

        /// <summary>A row of the Unicorn database's article attributes (table artikelattribut).</summary>
        private class UnicornAttributRow
        {
            public int SpracheId { get; set; }
            public string IsoCode { get; set; }
            public string Name { get; set; }
            public string Wert { get; set; }
        }
    }

    public partial class UnicornAttribut
    {
        public Sprache Sprache { get; set; }
        public string isoCode { get; set; }
        public string Name { get; set; }
        public string Wert { get; set; }

        /// <summary>The text in the language; without a translation the text itself, with no changes.</summary>
        public string Localize(string text, Sprache sprache, object a, object b, object c, object d, List<Sprache> languages, Sprache fallback,
            int artikelId, int shopId, object options, out List<string> changes)
        {
            changes = new List<string>();
            return text;
        }
    }
}
