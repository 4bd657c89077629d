using System.Collections.Generic;
using Draderel.Common.Database;
using Draderel.Common.Logging;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.Table
{
    // Members of table classes that other classes of this folder use.

    public sealed partial class TLog
    {
        public enum LogType
        {
            Artikel,
            Bestellung
        }

        public enum LogAction
        {
            Erstellt,
            Aktualisiert,
            Abgerechnet,
            Bezahlt
        }

        /// <summary>The annotation in brackets after the message text ("" without one).</summary>
        private static string BuildMessageTag(string annotation)
        {
            return string.IsNullOrWhiteSpace(annotation) ? "" : $" ({annotation})";
        }
    }

    public sealed partial class TAdressExportVorlage
    {
        private static readonly LogCreator _Log = LogCreator.Instance;

        /// <summary>The address fields the template exports, in their order.</summary>
        private static readonly string[] ExportFields = { "Firma", "Anrede", "Vorname", "Name", "Strasse", "PLZ", "Ort", "Land", "Mail", "Tel" };

        /// <summary>The template of the Unicorn address export (a CSV file at WawiExportPfad).</summary>
        private static TAdressExportVorlage CreateTAddressExportTemplate()
        {
            return new TAdressExportVorlage
            {
                Name = "Unicorn-Adressen",
                Beschreibung = "Unicorn-Adressen",
                Erstellt = System.DateTime.Now.ToMySqlFormat(),
                Trennzeichen = ";",
                Komma = ",",
                Kopfzeile = 1,
                Pfad = WawiExportPfad
            };
        }

        /// <summary>Selects the exported address fields for the template.</summary>
        private static void CreateRelations(DatabaseConnector wawi, long id)
        {
            for (var i = 0; i < ExportFields.Length; i++)
            {
                wawi.Insert(new TAdressExportFelder { AdressExportVorlage = id, FeldNr = i + 1, Name = ExportFields[i], Wert = ExportFields[i] });
            }
        }
    }

    public sealed partial class TKategorie2
    {
        /// <summary>The category below the parent (its Wawi key, one level deeper), as the category of its articles.</summary>
        public Kategorie ConvertToKategorieWithoutImage(DatabaseConnector wawi, DatabaseConnector unicorn, Kategorie parent)
        {
            return new ArtikelKategorie { Id = Id, WawiId = Id, Level = (parent?.Level ?? -1) + 1 };
        }

        /// <summary>How many articles the category holds.</summary>
        public static long CountArtikelInKategorie(DatabaseConnector wawi, long kategorie)
        {
            return System.Convert.ToInt64(wawi.Scalar("SELECT COUNT(*) FROM tkategorieartikel WHERE kKategorie = @kategorie",
                new Dictionary<string, object> { { "kategorie", kategorie } }));
        }
    }

    public sealed partial class TArtikelkonfiggruppe
    {
        /// <summary>The language the group is asked for (kSprache).</summary>
        public int Sprache { get; set; }

        public int Kkonfiggruppe => Konfiggruppe;
    }

    public sealed partial class TKonfigitem
    {
        /// <summary>The language the item is asked for (kSprache).</summary>
        public int Sprache { get; set; }

        /// <summary>The item's key as the item texts keep it.</summary>
        public int Kkonfigitem => Id;
    }

    public sealed partial class TBestellpos
    {
        /// <summary>The order the position belongs to.</summary>
        public long InetBestellung => Bestellung_kBestellung;
    }

    public sealed partial class TLieferschein
    {
        /// <summary>The order the delivery note belongs to.</summary>
        public int Extern => Bestellung;

        public static TLieferschein GetById(DatabaseConnector wawi, long id)
        {
            return ReadById<TLieferschein>(wawi, id);
        }
    }

    public sealed partial class TBestellung
    {
        public long Kunde => Kunde_kKunde;

        /// <summary>The order's number in the shop.</summary>
        public string Ext1 => InetBestellNr;

        public static TBestellung GetById(DatabaseConnector wawi, long id)
        {
            return ReadById<TBestellung>(wawi, id);
        }
    }
}
