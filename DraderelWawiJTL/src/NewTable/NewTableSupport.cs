using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Draderel.Common.Database;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.NewColumn
{
    /// <summary>A column of a table (its name, the property it shows as, key flag, type, length, expected value).</summary>
    public class WawiColumn
    {
        public WawiColumn(string column, string display, bool isKey, Type type) : this(column, display, isKey, type, 0, default(CheckerStruct))
        {
        }

        public WawiColumn(string column, string display, bool isKey, Type type, int length) : this(column, display, isKey, type, length, default(CheckerStruct))
        {
        }

        public WawiColumn(string column, string display, bool isKey, Type type, CheckerStruct checker) : this(column, display, isKey, type, 0, checker)
        {
        }

        public WawiColumn(string column, string display, bool isKey, Type type, int length, CheckerStruct checker)
        {
            Column = column;
            Display = display;
            IsKey = isKey;
            Type = type;
            Length = length;
            Checker = checker;
        }

        public string Column { get; }
        public string Display { get; }
        public bool IsKey { get; }
        public Type Type { get; }
        public int Length { get; }
        public CheckerStruct Checker { get; }

        /// <summary>The value a column is expected to have, and the columns it is checked against.</summary>
        public struct CheckerStruct
        {
            public CheckerStruct(object expected) : this(expected, new string[0])
            {
            }

            public CheckerStruct(object expected, string[] columns)
            {
                Expected = expected;
                Columns = columns;
            }

            public object Expected { get; }
            public string[] Columns { get; }
        }
    }
}

namespace Draderel.Wawi.JTL.NewTable
{
    /// <summary>The column of a table in this folder, written without its namespace.</summary>
    public class WawiColumn : NewColumn.WawiColumn
    {
        public WawiColumn(string column, string display, bool isKey, Type type) : base(column, display, isKey, type)
        {
        }

        public WawiColumn(string column, string display, bool isKey, Type type, int length) : base(column, display, isKey, type, length)
        {
        }

        public WawiColumn(string column, string display, bool isKey, Type type, CheckerStruct checker) : base(column, display, isKey, type, checker)
        {
        }

        public WawiColumn(string column, string display, bool isKey, Type type, int length, CheckerStruct checker) : base(column, display, isKey, type, length, checker)
        {
        }
    }

    /// <summary>Names of the Wawi tables the shop markers, features, images and attributes live in.</summary>
    public static class Table
    {
        public const string ArtikelShop = "tArtikelShop";
        public const string ArtikelMerkmal = "tArtikelMerkmal";
        public const string ArtikelBildPlattform = "tArtikelbildPlattform";
        public const string Attribut = "tAttribut";
    }

    /// <summary>The program's language setting (the language texts are taken in when none is asked for).</summary>
    public static class settings
    {
        public static LanguageSetting language { get; } = new LanguageSetting();
    }

    public class LanguageSetting
    {
        public Sprache languageIso { get; set; } = new Sprache { ID = (int)OBTATEC_WAWI_LANGUAGE.GERMAN, ISO = "de", ISO639 = "ger", Deutsch = "Deutsch", Eng = "German", CultureInfo = new CultureInfo("de-DE") };
    }

    /// <summary>The Wawi connections of live shops (eComm) and of demo shops (ggf).</summary>
    public static class KaFanStart
    {
        private static DatabaseConnector live;
        private static DatabaseConnector demo;

        public static DatabaseConnector eComm
        {
            get => live ?? (live = new DatabaseConnector(new WawiLogin()));
            set => live = value;
        }

        public static DatabaseConnector ggf
        {
            get => demo ?? (demo = new DatabaseConnector(new WawiLogin()));
            set => demo = value;
        }
    }

    /// <summary>
    /// States of a pick list position (picklisteStatus): any other state counts as open.
    /// </summary>
    public static class TPickliste
    {
        public const int PICKLIST_FINISHED = 2;
        public const int PICKLIST_STORNO = 3;
    }

    /// <summary>Categories (tkategorie), with their parent.</summary>
    public sealed class TKategorie : WawiTable
    {
        public override string TableName => "tkategorie";

        public int OberKategorie { get; set; }

        public string Name { get; set; }

        protected override void RegisterColumns()
        {
            AddColumn(RegisterId);
            AddColumn(nameof(OberKategorie));
            AddColumn(nameof(Name));
            RegisterColumn<DateTime>("dLetzteAktualisierung", (TKategorie k) => k.Timestamp, (TKategorie k, DateTime t) => k.Timestamp = t);
        }

        /// <summary>The categories that meet the condition (ID is the category's key), and all categories below them.</summary>
        public static IEnumerable<TKategorie> GetByAndRespectChildren(DatabaseConnector wawi, string where)
        {
            var found = ReadObjects<TKategorie>(wawi, Regex.Replace(where, @"\bID\b", "kKategorie"));
            var ids = new HashSet<int>(found.Select(k => k.Id));
            var parents = ids.ToList();
            while (parents.Count > 0)
            {
                var children = ReadObjects<TKategorie>(wawi, "kOberKategorie IN (" + string.Join(", ", parents) + ")").Where(k => ids.Add(k.Id)).ToList();
                found.AddRange(children);
                parents = children.Select(k => k.Id).ToList();
            }
            return found;
        }

        public static explicit operator Kategorie(TKategorie kategorie) => new Kategorie { Id = kategorie.Id };
    }

    /// <summary>Global settings of the Wawi (tGlobaleEinstellung): a value per key.</summary>
    public sealed class TGlobaleEinstellung : WawiTable
    {
        public override string TableName => "tGlobaleEinstellung";

        public string cKey { get; set; }

        public string Wert { get; set; }

        protected override void RegisterColumns()
        {
            AddColumn(RegisterId);
            AddColumn(nameof(cKey));
            AddColumn(nameof(Wert));
        }

        /// <summary>The settings of the key; when there is none, the default as the only one.</summary>
        public static List<TGlobaleEinstellung> Get(DatabaseConnector wawi, string key, string defaultValue)
        {
            var found = Get<TGlobaleEinstellung>(wawi, new Tools.Database.Condition { { nameof(cKey), key } }).ToList();
            return found.Count > 0 ? found : new List<TGlobaleEinstellung> { new TGlobaleEinstellung { cKey = key, Wert = defaultValue } };
        }

        public static void Set(DatabaseConnector wawi, string key, string value)
        {
            var setting = Get<TGlobaleEinstellung>(wawi, new Tools.Database.Condition { { nameof(cKey), key } }).FirstOrDefault() ?? Create<TGlobaleEinstellung>(wawi);
            setting.cKey = key;
            setting.Wert = value;
            setting.Save();
        }
    }

    /// <summary>Messages for the Wawi's users (tMessage).</summary>
    public sealed class TMessage : WawiTable
    {
        public override string TableName => "tMessage";

        public string Text { get; set; }

        public DateTime? Erstellt { get; set; }

        protected override void RegisterColumns()
        {
            AddColumn(RegisterId);
            AddColumn(nameof(Text));
            AddColumn(nameof(Erstellt));
        }

        public static void SaveToWawi(DatabaseConnector wawi, string text) => new TMessage { Text = text, Erstellt = DateTime.Now }.Insert(wawi);
    }

    /// <summary>A value of an attribute (tAttributWert).</summary>
    public sealed class TAttributWert : WawiTable
    {
        public override string TableName => "tAttributWert";

        public int Attribut { get; set; }
        public string WertVarChar { get; set; }
        public int Sort { get; set; }

        protected override void RegisterColumns()
        {
            AddColumn(RegisterId);
            AddColumn(nameof(Attribut));
            AddColumn(nameof(WertVarChar));
            AddColumn(nameof(Sort));
        }
    }

    /// <summary>The text of an attribute value in a language (tAttributWertSprache).</summary>
    public sealed class TAttributWertSprache : WawiTable
    {
        public override string TableName => "tAttributWertSprache";

        public int Attribut { get; set; }
        public string Wert { get; set; }
        public string SeoDescription { get; set; }
        public int Sort { get; set; }

        protected override void RegisterColumns()
        {
            AddColumn(RegisterId);
            AddColumn(nameof(Attribut));
            AddColumn(nameof(Wert));
            AddColumn(nameof(SeoDescription));
            AddColumn(nameof(Sort));
        }
    }
}

namespace Draderel.Wawi.JTL.Adapter
{
    /// <summary>Which address an export template takes for the customer.</summary>
    public enum AdressUse
    {
        None,
        CustomerAdress,
        RechnungAdress
    }

    /// <summary>Column names of the Wawi's export templates of the goods issue (tVersandExportVorlage).</summary>
    public static class JTLMetaConst
    {
        public const string WarenausgangName = "cName";
        public const string WarenausgangInhaltXML = "cInhaltXML";
        public const string WarenausgangDateinameVorlage = "cDateinameVorlage";
        public const string WarenausgangExistierendeDateiAktion = "nExistierendeDateiAktion";
        public const string WarenausgangAdressExportVorlage = "kAdressExportVorlage";
        public const string WarenausgangExpertenmodus = "nExpertenmodus";
        public const string WarenausgangPfadVorlage = "cPfadVorlage";
    }
}

// Namespaces the files import and nothing here fills.
namespace Draderel.Wawi.JTL.Table { }
namespace Draderel.Wawi.JTL.Tables { }
namespace Draderel.Common.Shop { }
namespace Draderel.Common.Log { }
namespace Draderel.Interface.Credentials { }
namespace Draderel.Utils { }
namespace Draderel.Utils.DataTables { }
namespace Draderel.Utils.Service.Sync.Interface { }
namespace Draderel.Shared.IDataContainer { }
namespace JTL.Xml.DataContract { }
