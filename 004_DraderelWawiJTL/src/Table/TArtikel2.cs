using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Draderel.Common.Database;
using Draderel.Interface;
using Draderel.Linkspeed;
using Draderel.Hermes;
using Draderel.eBay;
using Draderel.Shopware;
using Draderel.Common.Settings;
using Draderel.Extensions;
using Draderel.Common.Database.Unicorn;
using Draderel.Common.Exchange;
using Draderel.Wawi.JTL.Columns;
using Draderel.Common.Exception;
using Draderel.Utils;

namespace Draderel.Wawi.JTL.Table {
    /// <summary>
    /// Row object for the article table. Each property holds one product field, and RegisterColumns
    /// declares the columns the base table class works with.
    /// </summary>
    public class TArtikel2 : WawiTable {
        #region table
        /// <summary>
        /// Every query built from this mapping targets this table name, so changing it moves all
        /// reads and writes to another table.
        /// </summary>
        public override string TableName {
            get { return "tArtikel"; }
        }
        #endregion

        #region columns

        public string ArtNr {
            get;
            set;
        }
        public string Name {
            get;
            set;
        }
        public string Beschreibung {
            get;
            set;
        }
        public double VKBrutto {
            get;
            set;
        }
        public double VKNetto {
            get;
            set;
        }
        /// <summary>
        /// UVP, EbayPreis and AmazonVK are decimal, while the other prices are double or float.
        /// Mixing these types in arithmetic needs explicit conversion.
        /// </summary>
        public decimal UVP {
            get;
            set;
        }
        public string Anmerkung {
            get;
            set;
        }
        public string Preisliste {
            get;
            set;
        }
        public bool Aktiv {
            get;
            set;
        }
        public float Lagerbestand {
            get;
            set;
        }
        public float MwSt {
            get;
            set;
        }
        public string Einheit {
            get;
            set;
        }
        public double Mindestbestellmaenge {
            get;
            set;
        }
        public string Barcode {
            get;
            set;
        }
        public string Erloeskonto {
            get;
            set;
        }
        public float VKHaendlerBrutto {
            get;
            set;
        }
        public float VKHaendlerNetto {
            get;
            set;
        }
        public bool TopArtikel {
            get;
            set;
        }
        public string Inet {
            get;
            set;
        }
        public string DelInet {
            get;
            set;
        }
        public float Gewicht {
            get;
            set;
        }
        public string Neu {
            get;
            set;
        }
        public string KurzBeschreibung {
            get;
            set;
        }
        public string LagerArtikel {
            get;
            set;
        }
        public string Teilbar {
            get;
            set;
        }
        public bool LagerAktiv {
            get;
            set;
        }
        public bool LagerKleinerNull {
            get;
            set;
        }
        public double Midestbestand {
            get;
            set;
        }
        public float EKNetto {
            get;
            set;
        }
        public string Hersteller {
            get;
            set;
        }
        public decimal EbayPreis {
            get;
            set;
        }
        public bool LagerVariation {
            get;
            set;
        }
        /// <summary>
        /// Stored as a byte, not a bool, so callers compare it against numeric values.
        /// </summary>
        public byte Delete {
            get;
            set;
        }
        /// <summary>
        /// Nullable so that a missing modification timestamp reads as null instead of
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? Mod {
            get;
            set;
        }
        public float Packeinheit {
            get;
            set;
        }
        public bool VPE {
            get;
            set;
        }
        public float VPEWert {
            get;
            set;
        }
        public string VPEEinheit {
            get;
            set;
        }
        public string Lieferstatus {
            get;
            set;
        }
        public string Suchbegriffe {
            get;
            set;
        }
        public string Taric {
            get;
            set;
        }
        public string Herkunftsland {
            get;
            set;
        }
        public int Steuerklasse {
            get;
            set;
        }
        /// <summary>
        /// Nullable, like Mod, so an unset creation date stays distinguishable from a real date.
        /// </summary>
        public DateTime? Erstelldatum {
            get;
            set;
        }
        public string Seo {
            get;
            set;
        }
        /// <summary>
        /// Nullable, so an article with no release date keeps null instead of a default date.
        /// </summary>
        public DateTime? Erscheinungsdatum {
            get;
            set;
        }
        public int Sort {
            get;
            set;
        }
        public int Versandklasse {
            get;
            set;
        }
        public float ArtGewicht {
            get;
            set;
        }
        public string HAN {
            get;
            set;
        }
        public string Serie {
            get;
            set;
        }
        public string ISBN {
            get;
            set;
        }
        public string UNNummer {
            get;
            set;
        }
        public string Gefahrnr {
            get;
            set;
        }
        public string ASIN {
            get;
            set;
        }
        public int EigenschaftKombi {
            get;
            set;
        }
        /// <summary>
        /// Holds the key of the parent article, so it is a long like the other keys.
        /// </summary>
        public long VaterArtikel {
            get;
            set;
        }
        /// <summary>
        /// A byte flag, unlike the bool flags above. Callers must compare it numerically.
        /// </summary>
        public byte IstVater {
            get;
            set;
        }
        public byte IstMindestbestand {
            get;
            set;
        }
        public double Abnahmeintervall {
            get;
            set;
        }
        public int Stueckliste {
            get;
            set;
        }
        public string UPC {
            get;
            set;
        }
        public int Warengruppe {
            get;
            set;
        }
        public string EPID {
            get;
            set;
        }
        public byte MHD {
            get;
            set;
        }
        public byte Charge {
            get;
            set;
        }
        public byte NichtBestellbar {
            get;
            set;
        }
        public decimal AmazonVK {
            get;
            set;
        }
        public byte PufferTyp {
            get;
            set;
        }
        public int Puffer {
            get;
            set;
        }
        public byte ProzentualePreisStaffelAktiv {
            get;
            set;
        }
        public byte SeriennummernVerfolgung {
            get;
            set;
        }
        /// <summary>
        /// Columns are added to mColumns in the order listed here. Any code that relies on column
        /// position expects key columns first, then data columns.
        /// </summary>
        protected override void RegisterColumns() {
            mColumns.Add(TArtikelColumns.KArtikel);
            mColumns.Add(TArtikelColumns.KStueckliste);
            mColumns.Add(TArtikelColumns.KVaterArtikel);
            mColumns.Add(TArtikelColumns.KInetSprache);
            mColumns.Add(TArtikelColumns.KInetVaterArtikel);
            mColumns.Add(TArtikelColumns.KWarengruppe);
            mColumns.Add(TArtikelColumns.KArtikelEigenschaftKombi);
            mColumns.Add(TArtikelColumns.KEtikettDruckerQuery);
            mColumns.Add(TArtikelColumns.KEtikettDrucker);
            mColumns.Add(TArtikelColumns.KLetzterEtikettenDrucker);
            mColumns.Add(TArtikelColumns.KEtikett);
            mColumns.Add(TArtikelColumns.KEtikettText);
            mColumns.Add(TArtikelColumns.KEtikettSOPText);
            mColumns.Add(TArtikelColumns.KEtikettExportString);
            mColumns.Add(TArtikelColumns.KLetzterEtikettDrucker);
            mColumns.Add(TArtikelColumns.KVersandklassenQuery);
            mColumns.Add(TArtikelColumns.KVersandklasse);
            mColumns.Add(TArtikelColumns.KVersandklasseWeltweit);
            mColumns.Add(TArtikelColumns.KHersteller);

            // Data columns begin here. Their names carry type prefixes, but the casing is not
            // uniform, so refer to the TArtikelColumns members exactly as they are written.
            mColumns.Add(TArtikelColumns.CArtNr);
            mColumns.Add(TArtikelColumns.CName);
            mColumns.Add(TArtikelColumns.CName2);
            mColumns.Add(TArtikelColumns.CName3);
            mColumns.Add(TArtikelColumns.CBeschreibung);
            mColumns.Add(TArtikelColumns.FVKBrutto);
            mColumns.Add(TArtikelColumns.FVKNetto);
            mColumns.Add(TArtikelColumns.CAnmerkung);
            mColumns.Add(TArtikelColumns.CPreisliste);
            mColumns.Add(TArtikelColumns.CAktiv);
            mColumns.Add(TArtikelColumns.FLagerbestand);
            mColumns.Add(TArtikelColumns.FMwSt);
            mColumns.Add(TArtikelColumns.CEinheit);
            mColumns.Add(TArtikelColumns.FMindestbestellmaenge);
            mColumns.Add(TArtikelColumns.CBarCode);
            mColumns.Add(TArtikelColumns.CErloeskonto);
            mColumns.Add(TArtikelColumns.FVKHaendlerBrutto);
            mColumns.Add(TArtikelColumns.FVKHaendlerNetto);
            mColumns.Add(TArtikelColumns.CTopArtikel);
            mColumns.Add(TArtikelColumns.CInet);
            mColumns.Add(TArtikelColumns.CDelInet);
            mColumns.Add(TArtikelColumns.FGewicht);
            mColumns.Add(TArtikelColumns.CNeu);
            mColumns.Add(TArtikelColumns.CKurzBeschreibung);
            mColumns.Add(TArtikelColumns.CLagerArtikel);
            mColumns.Add(TArtikelColumns.CTeilbar);
            mColumns.Add(TArtikelColumns.CLagerAktiv);
            mColumns.Add(TArtikelColumns.CLagerKleinerNull);
            // This column feeds the Midestbestand property, although the names differ.
            mColumns.Add(TArtikelColumns.FMindestbestand);
            mColumns.Add(TArtikelColumns.FEKNetto);
            mColumns.Add(TArtikelColumns.CHersteller);
            mColumns.Add(TArtikelColumns.FEbayPreis);
            mColumns.Add(TArtikelColumns.CLagerVariation);
            mColumns.Add(TArtikelColumns.nDelete);
            mColumns.Add(TArtikelColumns.DMod);
            mColumns.Add(TArtikelColumns.FPackeinheit);
            mColumns.Add(TArtikelColumns.CVPE);
            mColumns.Add(TArtikelColumns.FVPEWert);
            mColumns.Add(TArtikelColumns.CVPEEinheit);
            mColumns.Add(TArtikelColumns.CLieferstatus);
            mColumns.Add(TArtikelColumns.CSuchbegriffe);
            mColumns.Add(TArtikelColumns.CTaric);
            // This column feeds the Herkunftsland property, although the names differ.
            mColumns.Add(TArtikelColumns.CUrsprungsland);
            mColumns.Add(TArtikelColumns.NSteuerklasse);
            mColumns.Add(TArtikelColumns.DErstelldatum);
            mColumns.Add(TArtikelColumns.CSeo);
            mColumns.Add(TArtikelColumns.DErscheinungsdatum);
            mColumns.Add(TArtikelColumns.NSort);
            mColumns.Add(TArtikelColumns.NVersandklasse);
            mColumns.Add(TArtikelColumns.FArtGewicht);
            mColumns.Add(TArtikelColumns.CHAN);
            mColumns.Add(TArtikelColumns.CSerie);
            mColumns.Add(TArtikelColumns.CISBN);
            mColumns.Add(TArtikelColumns.CUNNummer);
            mColumns.Add(TArtikelColumns.CGefahrnr);
            mColumns.Add(TArtikelColumns.CASIN);
            mColumns.Add(TArtikelColumns.cUPC);
            mColumns.Add(TArtikelColumns.cEpid);
            mColumns.Add(TArtikelColumns.bHAN);
            mColumns.Add(TArtikelColumns.bISBN);
            mColumns.Add(TArtikelColumns.bUPC);
            mColumns.Add(TArtikelColumns.bASIN);
            mColumns.Add(TArtikelColumns.bSerie);
            mColumns.Add(TArtikelColumns.bEAN);
            mColumns.Add(TArtikelColumns.bPackeinheit);
            mColumns.Add(TArtikelColumns.bEinheit);
            mColumns.Add(TArtikelColumns.bVPEEinheit);
            mColumns.Add(TArtikelColumns.bMwSt);
            mColumns.Add(TArtikelColumns.fAmazonVK);
            mColumns.Add(TArtikelColumns.cPufferTyp);
            mColumns.Add(TArtikelColumns.nPuffer);
            mColumns.Add(TArtikelColumns.nProzentualePreisStaffelAktiv);
            mColumns.Add(TArtikelColumns.cSeriennummernVerfolgung);
        }
        #endregion

        #region methods
        /// <summary>
        /// NoInlining keeps each method as its own frame in stack traces. It also stops the JIT
        /// from inlining these calls, which matters for any code that looks up the calling method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Update(DatabaseConnector wawi, UShop shop, Draderel.Interface.Artikel artikel) { }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Option<string> GetEan(DatabaseConnector wawi, Draderel.Interface.Artikel artikel, ShopSettings settings) { return null; }

        /// <summary>
        /// The static overload takes the table row as a parameter. The instance overload works on
        /// this row and has no maxPictures argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Interface.Artikel CreateChangeArtikel(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, TArtikel2 artikel, List<Sprache> supportedLanguages, List<Features> supportedFeatures, int maxPictures) { return null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Interface.Artikel CreateChangeArtikel(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, List<Sprache> supportedLanguages, List<Features> supportedFeatures) { return null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Draderel.Interface.Artikel CreateMinimumArtikel(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, TArtikel2 artikel, List<Sprache> supportedLanguages, List<Features> supportedFeatures, int maxPictures) { return null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Draderel.Interface.Artikel CreateMinimumArtikel(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, List<Sprache> supportedLanguages, List<Features> supportedFeatures, int maxPictures) { return null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool HasVakos(DatabaseConnector wawi) {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InheritCategories(Draderel.Interface.Artikel artikel) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Draderel.Interface.Artikel CreateArtikel(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, TArtikel2 artikel, List<Sprache> supportedLanguages, List<Features> supportedFeatures) { return null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Draderel.Interface.Artikel CreateArtikel(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, List<Sprache> supportedLanguages, List<Features> supportedFeatures) { return null; }

        /// <summary>
        /// knownArtikel maps article keys to shop articles already built, so the same key can be
        /// reused instead of building the article again during this pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Draderel.Interface.Artikel CreateArtikel(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, List<Sprache> supportedLanguages, Dictionary<long, Draderel.Interface.Artikel> knownArtikel, List<Features> supportedFeatures) { return null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateArtikel(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, List<Sprache> supportedLanguages, Draderel.Interface.Artikel artikel, List<Features> supportedFeatures) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateArtikel(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, List<Sprache> supportedLanguages, Dictionary<long, Draderel.Interface.Artikel> knownArtikel, Draderel.Interface.Artikel artikel, List<Features> supportedFeatures) { }

        /// <summary>
        /// onVako is invoked for each child article that is loaded. The caller decides what to do
        /// with each one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadVakos(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Draderel.Interface.Artikel artikel, Action<VakoArtikel> onVako, List<Features> supportedFeatures, ShopSettings shopSettings) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddBasicProperties(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Draderel.Interface.Artikel artikel, List<Sprache> supportedLanguages, List<Features> supportedFeatures, List<FilterArtikel> filterArtikelList) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddLinks(DatabaseConnector wawi, Draderel.Interface.Artikel artikel) { }

        /// <summary>
        /// The knownArtikel dictionary is passed on here as well, so cross-referenced articles can
        /// resolve to instances already created in the same pass.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddQuerverweise(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, List<Sprache> supportedLanguages, Draderel.Interface.Artikel artikel, Dictionary<long, Draderel.Interface.Artikel> knownArtikel) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateChild(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, List<Sprache> supportedLanguages, Dictionary<long, Draderel.Interface.Artikel> knownArtikel, Draderel.Interface.Artikel artikel, VakoArtikel vako, List<Features> supportedFeatures, ShopSettings shopSettings) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddVariationsEigenschaften(DatabaseConnector unicorn, DatabaseConnector wawi, Draderel.Interface.Artikel artikel, VakoArtikel vako) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddChildren(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, List<Sprache> supportedLanguages, Dictionary<long, Draderel.Interface.Artikel> knownArtikel, Draderel.Interface.Artikel artikel, List<Features> supportedFeatures, ShopSettings shopSettings) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddVariationsEigenschaften(DatabaseConnector unicorn, DatabaseConnector wawi, UShop shop, Draderel.Interface.Artikel artikel, List<Features> supportedFeatures) { }

        /// <summary>
        /// eigenschaftWerte holds one list of property values per variation. Each generated child
        /// article stands for one combination of those values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<VakoArtikel> GenerateVakosFromVariation(DatabaseConnector unicorn, DatabaseConnector wawi, UShop shop, Draderel.Interface.Artikel artikel, List<List<Eigenschaftswert>> eigenschaftWerte, List<Features> supportedFeatures) { return null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddVakos(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, List<Sprache> supportedLanguages, Dictionary<long, Draderel.Interface.Artikel> knownArtikel, Draderel.Interface.Artikel artikel, List<Features> supportedFeatures, ShopSettings shopSettings) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void UpdateVako(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, List<Sprache> supportedLanguages, Dictionary<long, Draderel.Interface.Artikel> knownArtikel, Draderel.Interface.Artikel artikel, VakoArtikel vakoArtikel, TArtikel2 tArtikelKind, List<Features> supportedFeatures) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddKonfigartikel(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Draderel.Interface.Artikel artikel, List<Features> supportedFeatures, ShopSettings shopSettings) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Draderel.Interface.Steuer GetDefaultSteuer(DatabaseConnector wawi, Draderel.Interface.Artikel artikel) { return null; }

        /// <summary>
        /// Reduces the input to its digits so that barcode and ISBN checks see only numerals.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ExtractNumbers(string strValue) { return null; }

        /// <summary>
        /// Like ExtractNumbers, but also keeps X, which can appear as the check character of an
        /// ISBN-10.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ExtractNumbersAndX(string strValue) { return null; }

        /// <summary>
        /// EAN-8 check digit, computed from the leading digits with alternating weights 3 and 1,
        /// then taken modulo 10.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int BuildEan8Checksum(string ean) {
            return 0;
        }

        /// <summary>
        /// UPC-A check digit, computed over the first 11 digits with the same 3/1 weighting, then
        /// taken modulo 10.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int BuildUpc12Checksum(string upc) {
            return 0;
        }

        /// <summary>
        /// EAN-13 check digit. Example: for 400638133393, (10 - 89 mod 10) mod 10 gives 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int BuildEan13Checksum(string ean) {
            return 0;
        }

        /// <summary>
        /// EAN-14 check digit, computed over 13 digits with the 3/1 weighting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int BuildEan14Checksum(string ean) {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool CheckEan(string ean) {
            return true;
        }

        /// <summary>
        /// ISBN-13 uses the EAN-13 weighting, with the check character returned as a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string BuildIsbn13Checksum(string isbn) { return null; }

        /// <summary>
        /// ISBN-10 check character is computed modulo 11, and a result of 10 is written as X, so it
        /// returns a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string BuildIsbn10Checksum(string isbn) { return null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool CheckIsbn(string isbn) {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime? GetSonderpreisDatum(DatabaseConnector wawi, Draderel.Interface.Artikel artikel) { return null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal GetNettoSonderpreis(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Draderel.Interface.Artikel artikel) { return default(decimal); }

        /// <summary>
        /// Turns a net amount into a gross amount using the rate carried by steuer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static decimal CalcBrutto(decimal netto, Draderel.Interface.Steuer steuer) { return default(decimal); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadMapping(DatabaseConnector wawi, Draderel.Interface.Artikel artikel) { }

        /// <summary>
        /// The tax rate depends on the delivery country as well as on the article and shop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Draderel.Interface.Steuer GetSteuer(DatabaseConnector wawi, UShop shop, Land lieferland, Draderel.Interface.Artikel artikel) { return null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString() {
            return null;
        }

        #endregion
    }
}
