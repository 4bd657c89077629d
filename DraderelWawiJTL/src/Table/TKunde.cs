/*
 * Maps four tables of the Wawi database onto typed row classes built on WawiTable: customers,
 * customer groups, delivery addresses and delivery-note positions. Each class names its table,
 * exposes typed properties that read and write through the base class's Get and Set, and lists its
 * columns in RegisterColumns after the base registration has run. TKundenGruppe and TLieferadresse
 * also run SQL through a DatabaseConnector and turn rows into Interface objects via Convert. The
 * group lookup falls back from the shop-mapped group to the default group, and the address lookup
 * tries a second customer key before settling on an empty address.
 */
using Draderel.Interface;
using System;
using System.Linq;
using Draderel.Common.Database;
using Utils;

namespace Draderel.Wawi.JTL.Table
{
    /// <summary>
    /// Kunden
    /// </summary>
    public sealed class TKunde : WawiTable
    { 
        // table name
        public override string TableName => "tKunde";
        #region Columns
        /// <summary>
        /// Get and Set take no column argument, so which stored value a property touches is
        /// resolved inside the WawiTable base; the trailing comment names the column each property
        /// stands for.
        /// </summary>
        public long InetKunde // => kInetKunde
        {
            get => Get<long>();
            set => Set(value);
        }
        /// <summary>
        /// Held as long to match the Int64 column registered for kKundenKategorie; KundenGruppe
        /// further down is an int over an Int32 column, so the two keys are not interchangeable
        /// without a cast.
        /// </summary>
        public long KundenKategorie // => kKundenKategorie
        {
            get => Get<long>(); 
            set => Set(value);
        }
        public string KundenNr // => cKundenNr
        { 
            get => Get<string>(); 
            set => Set(value);
        }
        public string Firma // => cFirma
        {
            get => Get<string>();
            set => Set(value);
        }
        public string Anrede // => cAnrede
        {
            get => Get<string>();
            set => Set(value);
        }
        public string Titel // => cTitel
        { 
            get => Get<string>();
            set => Set(value);
        }
        public string Vorname // => cVorname
        {
            get => Get<string>();

            set => Set(value);
        }
        public string Name // => cName
        { 
            get => Get<string>();

            set => Set(value);
        }
        public string Strasse // => cStrasse
        {
            get => Get<string>();

            set => Set(value);
        }
        public string PLZ // => cPLZ
        { 
            get => Get<string>();

            set => Set(value);
        }
        public string Ort // => cOrt
        {
            get => Get<string>();

            set => Set(value);
        }
        public string Land // => cLand
        {
            get => Get<string>();

            set => Set(value);
        }
        public string Tel // => cTel
        {
            get => Get<string>();

            set => Set(value);
        }
        public string Fax // => cFax
        {
            get => Get<string>();

            set => Set(value);
        }
        public string EMail // => cMail
        {
            get => Get<string>();

            set => Set(value);
        }
        public string Anmerkung // => cAnmerkung
        {
            get => Get<string>();

            set => Set(value);
        }
        /// <summary>
        /// Typed DateTime? on the property side, so callers must handle a missing value before
        /// using the creation date.
        /// </summary>
        public DateTime? Erstellt // => dErstellt
        {
            get => Get<DateTime?>();
            set => Set(value);
        }
        public string Aktiv // => cAktiv
        {
            get => Get<string>();

            set => Set(value);
        }
        public string Mobil // => cMobil
        {
            get => Get<string>();

            set => Set(value);
        }
        public string Haendler // => cHaendler
        {
            get => Get<string>();

            set => Set(value);
        }
        /// <summary>
        /// float on both sides: the column is registered as Single, so discounts keep float
        /// precision and rounding.
        /// </summary>
        public float Rabatt // => fRabatt
        {
            get => Get<float>();
            set => Set(value);
        }
        public string USTID // => cUSTID
        {
            get => Get<string>();

            set => Set(value);
        }
        public string Newsletter // => cNewsletter
        {
            get => Get<string>();

            set => Set(value);
        }
        public string Zusatz // => cZusatz
        {
            get => Get<string>();

            set => Set(value);
        }
        public string ZHaenden // => cZHaenden
        {
            get => Get<string>();

            set => Set(value);
        }
        public string EbayName // => cEbayName
        {
            get => Get<string>();

            set => Set(value);
        }
        /// <summary>
        /// Unlike InetKunde, this key is an Int32, matching the kBuyer registration.
        /// </summary>
        public int Buyer // Int32 kBuyer
        {
            get => Get<int>();
            set => Set(value);
        }
        public string AdressZusatz // => cAdressZusatz
        {
            get => Get<string>();

            set => Set(value);
        }
        public string Geburtstag // => cGeburtstag
        {
            get => Get<string>();

            set => Set(value);
        }
        public string WWW // => cWWW
        {
            get => Get<string>();

            set => Set(value);
        }
        public string Sperre // => cSperre
        {
            get => Get<string>();

            set => Set(value);
        }
        public string PostID // => cPostID
        {
            get => Get<string>();

            set => Set(value);
        }
        public int KundenGruppe // => kKundenGruppe
        {
            get => Get<int>();
            set => Set(value);
        }
        /// <summary>
        /// A single byte column, read and written as byte rather than bool; any conversion to a
        /// flag is left to callers.
        /// </summary>
        public byte Drittland // => nDrittland
        {
            get => Get<byte>();
            set => Set(value);
        }
        public int Zahlungsziel // => nZahlungsziel
        {
            get => Get<int>();
            set => Set(value);
        }
        public int Sprache // => kSprache
        {
            get => Get<int>();
            set => Set(value);
        }
        public string ISO // Char(3)
        {
            get => Get<string>();

            set => Set(value);
        }
        public string Bundesland // => cBundesland
        {
            get => Get<string>();

            set => Set(value);
        }
        public string Herkunft // => cHerkunft
        {
            get => Get<string>();

            set => Set(value);
        }
        public string KassenKunde // => cKassenKunde
        {
            get => Get<string>();

            set => Set(value);
        }
        public string Status // => cStatus
        {
            get => Get<string>();

            set => Set(value);
        }
        public string HRNr // => cHRNr
        {
            get => Get<string>();

            set => Set(value);
        }
        public int Zahlungsart // => kZahlungsart
        {
            get => Get<int>();
            set => Set(value);
        }
        public int Debitorennr // => nDebitorennr
        {
            get => Get<int>();
            set => Set(value);
        }
        public string SteuerNr // => cSteuerNr
        {
            get => Get<string>();

            set => Set(value);
        }
        /// <summary>
        /// Kreditlimit is an int, so the limit carries no fractional part.
        /// </summary>
        public int Kreditlimit // => nLimit
        {
            get => Get<int>();
            set => Set(value);
        }
        #endregion
        /// <summary>
        /// base.RegisterColumns runs first, so whatever the base registers (Convert in
        /// TKundenGruppe reads an ID from it) is in place before the table's own columns are added.
        /// </summary>
        protected override void RegisterColumns()
        {
            base.RegisterColumns();

            // NullHandling.Ignore is passed here, on kBuyer, and on every column from cBundesland
            // through nLimit; all other columns use AddColumn's default handling.
            AddColumn<Int64>("kInetKunde", NullHandling.Ignore);
            AddColumn<Int64>("kKundenKategorie");
            AddColumn<String>("cKundenNr");
            AddColumn<String>("cFirma");
            AddColumn<String>("cAnrede");
            AddColumn<String>("cTitel");
            AddColumn<String>("cVorname");
            AddColumn<String>("cName");
            AddColumn<String>("cStrasse");
            AddColumn<String>("cPlz");
            AddColumn<String>("cOrt");
            AddColumn<String>("cLand");
            AddColumn<String>("cTel");
            AddColumn<String>("cFax");
            AddColumn<String>("cMail");
            AddColumn<String>("cAnmerkung");
            AddColumn<DateTime>("dErstellt");
            AddColumn<String>("cAktiv");
            AddColumn<String>("cMobil");
            AddColumn<String>("cHaendler");
            AddColumn<Single>("fRabatt");
            AddColumn<String>("cUSTID");
            AddColumn<String>("cNewsletter");
            AddColumn<String>("cZusatz");
            AddColumn<String>("cZHaenden");
            AddColumn<String>("cEbayName");
            AddColumn<Int32>("kBuyer", NullHandling.Ignore);
            AddColumn<String>("cAdressZusatz");
            AddColumn<String>("cGeburtstag");
            AddColumn<String>("cWWW");
            AddColumn<String>("cSperre");
            AddColumn<String>("cPostID");
            AddColumn<Int32>("kKundenGruppe");
            AddColumn<Byte>("nDrittland");
            AddColumn<Int32>("nZahlungsziel");
            AddColumn<Int32>("kSprache");
            AddColumn<String>("cISO"); // Char(3)
            AddColumn<String>("cBundesland", NullHandling.Ignore);
            AddColumn<String>("cHerkunft", NullHandling.Ignore);
            AddColumn<String>("cKassenKunde", NullHandling.Ignore);
            AddColumn<String>("cStatus", NullHandling.Ignore);
            AddColumn<String>("cHRNr", NullHandling.Ignore);
            AddColumn<Int32>("kZahlungsart", NullHandling.Ignore);
            AddColumn<Int32>("nDebitorennr", NullHandling.Ignore);
            AddColumn<String>("cSteuerNr", NullHandling.Ignore);
            AddColumn<Int32>("nLimit", NullHandling.Ignore); // Kreditlimit bezeichner = nLimit
        }
    }

    /// <summary>
    /// Kundengruppen
    /// </summary>
    public sealed class TKundenGruppe : WawiTable, Common.Exchange.ITransformable<Interface.Kundengruppe>
    {
        // table name
        public override string TableName => "tkundengruppe";
        #region Columns
        public string Name // cName
        {
            get => Get<string>();

            set => Set(value);
        }
        /// <summary>
        /// GetStandard finds the default group by selecting rows whose bStandard is '1'.
        /// </summary>
        public byte Standard // bStandard
        {
            get => Get<byte>();
            set => Set(value);
        }
        public byte ShopLogin // nShopLogin
        {
            get => Get<byte>();
            set => Set(value);
        }
        public byte NettoPreise // nNettoPreise
        {
            get => Get<byte>();
            set => Set(value);
        }
        /// <summary>
        /// Stored as Single, like the customer discount, but Convert below does not pass it on to
        /// Interface.Kundengruppe.
        /// </summary>
        public float Rabatt // fRabatt
        {
            get => Get<float>();
            set => Set(value);
        }
        #endregion
        /// <summary>
        /// Same order as in TKunde: base columns first, then the five group columns.
        /// </summary>
        protected override void RegisterColumns()
        {
            base.RegisterColumns();

            AddColumn<String>("cName");
            AddColumn<Byte>("bStandard"); // Default-Wert
            AddColumn<Byte>("nShopLogin");
            AddColumn<Byte>("nNettoPreise");
            AddColumn<Single>("fRabatt");
        }

        /// <summary>
        /// Gives the article every customer group it does not have yet (tartikelkundengruppe).
        /// </summary>
        public static void AddKundenGruppen(DatabaseConnector wawi, Interface.Artikel artikel)
        {
            // The NOT IN subquery limits the insert to groups the article has no row for yet, so
            // calling this again adds nothing new. Example: groups 1, 2 and 3 exist and the
            // article already has group 2; only rows (article, 1) and (article, 3) are inserted.
            // The single parameter @artikel, bound from the dictionary key "artikel", is used in
            // both the SELECT list and the subquery.
            wawi.Execute("INSERT INTO tartikelkundengruppe (kArtikel, kKundengruppe) SELECT @artikel, kKundengruppe FROM tkundengruppe " +
                         "WHERE kKundengruppe NOT IN (SELECT kKundengruppe FROM tartikelkundengruppe WHERE kArtikel = @artikel)",
                new System.Collections.Generic.Dictionary<string, object> { { "artikel", artikel.Id } });
        }
        /// <summary>
        /// Holt die Kundengruppe, raus, die vom Kunden genutzt wird, der über das übergebene
        /// Kundengruppenmapping an den Shop übergeben wird.
        /// </summary>
        /// <param name="wawi"></param>
        /// <param name="unicorn"></param>
        /// <param name="shop"></param>
        /// <param name="artikel"></param>
        /// <returns></returns>
        public static TKundenGruppe Get(DatabaseConnector wawi, DatabaseConnector unicorn, Common.Database.Unicorn.UShop shop, Interface.Artikel artikel)
        {
            // The shop's group mapping supplies the values list, the include/exclude switch and
            // the sort order for the query below.
            var mapping = shop.GroupMapping;
            string query;
            // When Exclude equals FromBool(false) the groups in mapping.ValuesSql are kept (IN);
            // any other Exclude value turns the list into an exclusion (NOT IN). Example:
            // ValuesSql "2,5" with Exclude false gives kKundengruppe IN (2,5). ValuesSql is placed
            // inside parentheses, so it must be a comma separated SQL list. The second condition
            // keeps only groups assigned to the article in tartikelkundengruppe, and
            // mapping.OrderBy decides which matching group comes first.
            query = "SELECT tkundengruppe.* FROM tkundengruppe " +
                    $"WHERE ( kKundengruppe {(mapping.Exclude == TriboolConverter.FromBool(false) ? "IN" : "NOT IN") } ({ mapping.ValuesSql }) )" +
                    $"AND tkundengruppe.kKundengruppe IN (SELECT DISTINCT kKundengruppe FROM tartikelkundengruppe WHERE kArtikel = '{artikel.Id}')" +
                    $"ORDER BY {mapping.OrderBy}";
            // Only the first row of the ordered result is used; with no rows the lambda yields
            // null and the ?? falls back to GetStandard, which may itself return null if no
            // default group exists.
            return wawi.Query(query, records => records.Count > 0 ? records.Read(() => Utils.Convert.GetRecord<TKundenGruppe>(records)).First() : null) ?? GetStandard(wawi, unicorn);
        }
        /// <summary>
        /// Holt die Standard Kundegruppe raus
        /// </summary>
        /// <param name="wawi"></param>
        /// <param name="unicorn"></param>
        /// <returns></returns>
        public static TKundenGruppe GetStandard(DatabaseConnector wawi, DatabaseConnector unicorn)
        {
            string query;
            // LIMIT 1 caps the result at one row, so the Count == 1 test below means "a default
            // group exists"; zero rows give null.
            query = "SELECT tkundengruppe.* FROM tkundengruppe " +
                    "WHERE bStandard = '1' " +
                    "LIMIT 1;";
            return wawi.Query(query, records => records.Count == 1 ? records.Read(() => Utils.Convert.GetRecord<TKundenGruppe>(records)).FirstOrDefault() : null);
        }

        /// <summary>
        /// Each byte flag becomes true only when it is exactly 1; 0 or any other value such as 2
        /// converts to false.
        /// </summary>
        public Interface.Kundengruppe Convert()
        {
            return new Interface.Kundengruppe
            {
                Id = ID,
                Standard = TriboolConverter.FromBool(Standard == 1),
                Shoplogin = TriboolConverter.FromBool(ShopLogin == 1),
                Netto = TriboolConverter.FromBool(NettoPreise == 1),
                Name = Name
            };
        }
    }
    /// <summary>
    /// Lieferadresse
    /// </summary>
    public sealed class TLieferadresse : WawiTable, Common.Exchange.ITransformable<Interface.Anschrift>
    {
        // table name
        public override string TableName => "tLieferadresse";
        #region Columns
        /// <summary>
        /// Held as long over an Int64 column, the same width as TKunde's InetKunde.
        /// </summary>
        public long Kunde // kKunde
        {
            get => Get<Int64>();
            set => Set(value);
        }

        public string Firma // cFirma
        {
            get => Get<String>();

            set => Set(value);
        }
        public string Anrede // cAnrede
        {
            get => Get<String>();

            set => Set(value);
        }
        public string Titel // cTitel
        {
            get => Get<String>();

            set => Set(value);
        }
        public string Vorname // cVorName
        {
            get => Get<String>();

            set => Set(value);
        }
        public string Name // cName
        {
            get => Get<String>();

            set => Set(value);
        }
        public string Strasse // cStrasse
        {
            get => Get<String>();

            set => Set(value);
        }
        public string PLZ // cPLZ
        {
            get => Get<String>();

            set => Set(value);
        }
        public string Ort // cOrt
        {
            get => Get<String>();

            set => Set(value);
        }
        public string Land // cLand
        {
            get => Get<String>();

            set => Set(value);
        }
        public string Tel // cTel
        {
            get => Get<String>();

            set => Set(value);
        }
        public string Zusatz // cZusatz
        {
            get => Get<String>();

            set => Set(value);
        }
        public string AdressZusatz // cAdressZusatz
        {
            get => Get<String>();

            set => Set(value);
        }
        public string PostID // cPostID
        {
            get => Get<String>();

            set => Set(value);
        }
        public string Mobil // cMobil
        {
            get => Get<String>();

            set => Set(value);
        }
        public string Mail // cMail
        {
            get => Get<String>();

            set => Set(value);
        }
        public string Fax // cFax
        {
            get => Get<String>();

            set => Set(value);
        }
        public string Bundesland // cBundesland
        {
            get => Get<String>();

            set => Set(value);
        }
        public string ISO // cISO Char(3)
        {
            get => Get<String>();

            set => Set(value);
        }
        #endregion
        /// <summary>
        /// Base columns first, then the nineteen address columns.
        /// </summary>
        protected override void RegisterColumns()
        {
            base.RegisterColumns();

            AddColumn<Int64>("kkunde");
            AddColumn<String>("cFirma");
            AddColumn<String>("cAnrede");
            AddColumn<String>("cTitel");
            AddColumn<String>("cVorname");
            AddColumn<String>("cName");
            AddColumn<String>("cStrasse");
            AddColumn<String>("cPLZ");
            AddColumn<String>("cOrt");
            AddColumn<String>("cLand");
            AddColumn<String>("cTel");
            AddColumn<String>("cZusatz");
            AddColumn<String>("cAdressZusatz");
            AddColumn<String>("cPostID");
            AddColumn<String>("cMobil");
            AddColumn<String>("cMail");
            AddColumn<String>("cFax");
            AddColumn<String>("cBundesland");
            AddColumn<String>("cISO"); // Char(3)
        }


        /// <summary>
        /// Looks up a delivery address for an order's customer: first by the order's Kundennr used
        /// directly as kKunde, then by the KundenNr of a TKunde built from that same number. The
        /// first matching row wins; the queries have no ORDER BY, so with several addresses the
        /// database's row order decides.
        /// </summary>
        public static Interface.Anschrift GetAnschrift(DatabaseConnector wawi, Interface.Bestellung bestellung)
        {
            // A null order yields an empty Anschrift rather than an exception or a null.
            if (bestellung == null)
                return new Interface.Anschrift();
            var query = "SELECT tlieferadresse.* FROM tlieferadresse " +
                        $"WHERE kKunde = '{bestellung.Kundennr}';";
            // The lambda returns null when no row matches, which is what triggers the second
            // lookup below.
            var result =  wawi.Query(query, records => records.Count > 0 ? records.Read(() => Utils.Convert.GetRecord<TLieferadresse>(records)).Select(x => x.Convert()).First() : null);
            if (result == null)
            {
                // The second key comes from a TKunde whose Load is set to bestellung.Kundennr, and
                // its KundenNr is then placed in the kKunde comparison.
                query = "SELECT tlieferadresse.* FROM tlieferadresse " +
                        $"WHERE kKunde = '{new TKunde{ Load = bestellung.Kundennr }.KundenNr}';";
                // Unlike the first lookup, this lambda yields a new empty Anschrift instead of
                // null when nothing matches.
                result = wawi.Query(query, records => records.Count > 0 ? records.Read(() => Utils.Convert.GetRecord<TLieferadresse>(records)).Select(x => x.Convert()).First() : new Interface.Anschrift());
            }
            return result;
        }

        /// <summary>
        /// Ansprechpartner is filled from the same Name column as Name, so the contact person is
        /// the surname stored on the address.
        /// </summary>
        public Interface.Anschrift Convert()
        {
            return new Interface.Anschrift
            {
                Firma = Firma,
                Vorname = Vorname,
                Name = Name,
                PLZ = PLZ,
                Ort = Ort,
                Strasse = Strasse,
                Land = Land,
                Mail = Mail,
                Tel = Tel,
                Ansprechpartner = Name
            };
        }
    }
    /// <summary>
    /// Lieferschein Pos
    /// </summary>
    public sealed class TLieferscheinPos : WawiTable
    {
        // table name
        public override string TableName => "tLieferscheinPos";
        #region Columns
        /// <summary>
        /// Both keys are Int32, matching the kLieferschein and kBestellPos registrations.
        /// </summary>
        public int Lieferschein // kLieferschein
        {
            get => Get<int>();
            set => Set(value);
        }
        public int BestellPos // kBestellPos
        {
            get => Get<int>();
            set => Set(value);
        }
        // Echte Anzahl des Teils
        public decimal Anzahl // fAnzahl
        {
            get => Get<decimal>();
            set => Set(value);
        }
        #endregion
        /// <summary>
        /// fAnzahl is registered as Decimal to match the decimal Anzahl property, so quantities
        /// keep their fractional part exactly.
        /// </summary>
        protected override void RegisterColumns()
        {
            base.RegisterColumns();

            AddColumn<Int32>("kLieferschein");
            AddColumn<Int32>("kBestellPos");
            AddColumn<Decimal>("fAnzahl");
        }
    }
}
