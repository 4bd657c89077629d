/*
 * Maps rows of the TBestellung order table onto properties and turns them into the shared
 * Bestellung type. RegisterColumns lists the column names as plain strings, so they pair with the
 * properties only by position. The static lookups either filter rows (GetNonSent, GetByShopId) or
 * load one by id and convert it at once (GetBestellung). Conversion runs in two steps: the
 * parameterless ToBestellung copies fields from this row alone, and the overload that takes a
 * connection calls it first and then adds the delivery customer from a second table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;
using Draderel.Common.Exchange;
using Draderel.Common.Helper;
using Draderel.Common.Logging;
using Draderel.Interface;
using Draderel.Utils;

namespace Draderel.Wawi.JTL.Table
{
    public sealed partial class TBestellung : WawiTable
    {
        /// <summary>
        /// The table name is taken from the class name, so a rename of the class changes the mapped
        /// table.
        /// </summary>
        public override string TableName => nameof(TBestellung);
        /// <summary>
        /// The foreign keys keep the table name in the property name; their columns add a t prefix,
        /// as in tRechnung_kRechnung.
        /// </summary>
        public long Rechnung_kRechnung { get; set; }
        public long Benutzer_kBenutzer { get; set; }
        public long Adresse_kAdresse { get; set; }
        public long Text_kText { get; set; }
        /// <summary>
        /// The customer key; ToBestellung copies it both as Kundennr and, narrowed to int, as
        /// KundenId.
        /// </summary>
        public long Kunde_kKunde { get; set; }
        public string BestellNr { get; set; }
        public string Type { get; set; }
        public string Anmerkung { get; set; }
        /// <summary>
        /// Date columns are nullable, so a row without a value keeps null here instead of
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? Erstellt { get; set; }
        public byte Zahlungsziel { get; set; }
        public long VersandArt_kVersandArt { get; set; }
        public float VersandBruttoPreis { get; set; }
        public float Rabatt { get; set; }
        public long InetBestellung { get; set; }
        public string VersandInfo { get; set; }
        /// <summary>
        /// GetNonSent treats a null here as not yet shipped.
        /// </summary>
        public DateTime? Versandt { get; set; }
        public string IdentCode { get; set; }
        public string Beschreibung { get; set; }
        public string Inet { get; set; }
        public DateTime? Lieferdatum { get; set; }
        public int BestellHinweis { get; set; }
        public string Erloeskonto { get; set; }
        public string Waehrung { get; set; }
        public float Faktor { get; set; }
        /// <summary>
        /// GetByShopId matches this column against the shop's Id.
        /// </summary>
        public int Shop { get; set; }
        public int Firma { get; set; }
        public int Logistik { get; set; }
        public byte Platform { get; set; }
        public int Sprache { get; set; }
        public float Gutschein { get; set; }
        public DateTime? Gedruckt { get; set; }
        public DateTime? MailVersandt { get; set; }
        /// <summary>
        /// The shop's own order number; ToBestellung copies it to ExternalOrderId, and GetByShopId
        /// searches by it.
        /// </summary>
        public string InetBestellNr { get; set; }
        public int ZahlungsArt { get; set; }
        /// <summary>
        /// A key into TLieferadresse; ToBestellung(wawi) reads that row to find the shipping
        /// customer, and gets 0 when no row has this key.
        /// </summary>
        public int LieferAdresse { get; set; }
        public int RechnungsAdresse { get; set; }
        public byte IGL { get; set; }
        public byte UStFrei { get; set; }
        public string Status { get; set; }
        public DateTime? VersandMail { get; set; }
        public DateTime? ZahlungsMail { get; set; }
        public string UserName { get; set; }
        public string Verwendungszweck { get; set; }
        public float Skonto { get; set; }
        public int Color { get; set; }
        public byte Storno { get; set; }
        public string ModulID { get; set; }
        public int ZahlungsTyp { get; set; }
        public int HatUpload { get; set; }
        public float ZusatzGewicht { get; set; }
        /// <summary>
        /// Defaults to true, so an instance built without loading a row reports the order as fully
        /// delivered.
        /// </summary>
        public bool KomplettAusgeliefert { get; set; } = true;
        public DateTime? Bezahlt { get; set; }
        public long SplitBestellung { get; set; }

        /// <summary>
        /// Each name must stay at the same position as its property, so adding a property means
        /// inserting its column at the matching place in this list.
        /// </summary>
        protected override void RegisterColumns()
        {
            // one column per property, in the order the properties are declared
            RegisterColumn("tRechnung_kRechnung");
            // Most column names start with a letter that matches the value's kind: c for text, d
            // for dates, f for float values, and n or k for whole numbers.
            RegisterColumn("tBenutzer_kBenutzer");
            RegisterColumn("tAdresse_kAdresse");
            RegisterColumn("tText_kText");
            RegisterColumn("tKunde_kKunde");
            RegisterColumn("cBestellNr");
            RegisterColumn("cType");
            RegisterColumn("cAnmerkung");
            RegisterColumn("dErstellt");
            RegisterColumn("nZahlungsziel");
            RegisterColumn("tVersandArt_kVersandArt");
            RegisterColumn("fVersandBruttoPreis");
            RegisterColumn("fRabatt");
            RegisterColumn("kInetBestellung");
            RegisterColumn("cVersandInfo");
            RegisterColumn("dVersandt");
            RegisterColumn("cIdentCode");
            RegisterColumn("cBeschreibung");
            RegisterColumn("cInet");
            RegisterColumn("dLieferdatum");
            RegisterColumn("nBestellHinweis");
            RegisterColumn("cErloeskonto");
            RegisterColumn("cWaehrung");
            RegisterColumn("fFaktor");
            RegisterColumn("kShop");
            RegisterColumn("kFirma");
            RegisterColumn("kLogistik");
            RegisterColumn("nPlatform");
            RegisterColumn("kSprache");
            RegisterColumn("fGutschein");
            RegisterColumn("dGedruckt");
            RegisterColumn("dMailVersandt");
            RegisterColumn("cInetBestellNr");
            RegisterColumn("kZahlungsArt");
            RegisterColumn("kLieferAdresse");
            RegisterColumn("kRechnungsAdresse");
            RegisterColumn("nIGL");
            RegisterColumn("nUStFrei");
            RegisterColumn("cStatus");
            RegisterColumn("dVersandMail");
            RegisterColumn("dZahlungsMail");
            RegisterColumn("cUserName");
            RegisterColumn("cVerwendungszweck");
            RegisterColumn("fSkonto");
            RegisterColumn("nColor");
            RegisterColumn("nStorno");
            RegisterColumn("cModulID");
            RegisterColumn("nZahlungsTyp");
            RegisterColumn("nHatUpload");
            RegisterColumn("fZusatzGewicht");
            // Registered like the others even though the property is bool and its default is true.
            RegisterColumn("nKomplettAusgeliefert");
            RegisterColumn("dBezahlt");
            RegisterColumn("nSplitBestellung");
        }

        /// <summary>
        /// Get all non sent Bestellung entries
        /// </summary>
        public static List<TBestellung> GetNonSent(DatabaseConnector wawi)
        {
            // Every row whose dVersandt is NULL is loaded and the result is turned into a list, so
            // the caller gets all unshipped orders in one go.
            return wawi.SelectEntries<TBestellung>("dVersandt IS NULL").ToList();
        }

        /// <summary>
        /// Return a Unicorn Bestellung specified by its Wawi id
        /// </summary>
        public static Draderel.Interface.Bestellung GetBestellung(DatabaseConnector wawi, long wawiId)
        {
            // When GetById finds no row, the null-conditional call returns null instead of
            // converting.
            return GetById(wawi, wawiId)?.ToBestellung(wawi);
        }

        /// <summary>
        /// Get an instance by its shop/webshop id
        /// </summary>
        public static TBestellung GetByShopId(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Draderel.Interface.Bestellung bestellung)
        {
            // Shop id and external number are passed as parameters rather than pasted into the SQL
            // text. If several rows match, only the first one read is returned, and there is no
            // ORDER BY to fix which one that is; with no match the result is null.
            return ReadSql<TBestellung>(wawi, "SELECT * FROM TBestellung WHERE kShop = @shop AND cInetBestellNr = @nr",
                new Dictionary<string, object> { { "shop", shop.Id }, { "nr", bestellung.ExternalOrderId } }).FirstOrDefault();
        }

        /// <summary>
        /// Convert to a Unicorn Bestellung
        /// </summary>
        public Draderel.Interface.Bestellung ToBestellung()
        {
            // Both Id and OrderId get this row's Id. Only the fields set here are filled; any
            // other field of the new object keeps whatever its own type gives it.
            return new Draderel.Interface.Bestellung
            {
                Id = Id,
                OrderId = Id,
                ExternalOrderId = InetBestellNr,
                Kundennr = Kunde_kKunde,
                KundenId = (int)Kunde_kKunde
            };
        }

        /// <summary>
        /// This overload takes the database connection, so the conversion can read data beyond this
        /// row.
        /// </summary>
        public Draderel.Interface.Bestellung ToBestellung(DatabaseConnector wawi)
        {
            // The object built from this row alone is taken first, and this overload then adds the
            // values that need further reads.
            var bestellung = ToBestellung();
            // the customer the order ships to: the one of its delivery address
            bestellung.VersandCustomerId = ReadById<TLieferadresse>(wawi, LieferAdresse)?.Kunde ?? 0;
            // The returned object has VersandCustomerId set, to 0 if the delivery address row was
            // missing.
            return bestellung;
        }
    }
}
