/*
 * Reads rows of the Wawi's tArtikel table into typed properties and turns a row into the
 * interface's article model for a shop. Related tables are read through the wawi connector, while
 * shop settings come from the unicorn connector. The full article is built in a fixed order:
 * AddBasicProperties first, then links, cross-selling, children and configuration articles. A
 * dictionary of articles already built is passed down, so any kArtikel met again in the same build
 * yields the same instance. CreateChangeArtikel and CreateMinimumArtikel build reduced forms and
 * cap the picture count, and static helpers validate EAN, UPC and ISBN codes by their check digits
 * and derive gross prices and tax.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Linq;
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
    /// Row of tArtikel as ReadById and ReadRows return it; Update and the static helpers reread the
    /// row by the interface article's Id instead of taking an instance.
    /// </summary>
    public class TArtikel2 : WawiTable {
        #region table
        /// <summary>
        /// The SQL strings in this class also name tArtikel directly, so a change here has to be
        /// made there as well.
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
        public byte Delete {
            get;
            set;
        }
        /// <summary>
        /// Set to the local DateTime.Now by Update before the row is written back.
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
        /// <summary>
        /// Paired with MwSt by GetDefaultSteuer, and used by GetSteuer to pick the zone's rate for
        /// this tax class.
        /// </summary>
        public int Steuerklasse {
            get;
            set;
        }
        public DateTime? Erstelldatum {
            get;
            set;
        }
        public string Seo {
            get;
            set;
        }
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
        /// <summary>
        /// Compared as a string with TEigenschaftKombiWert rows to find which variation values a
        /// child article stands for.
        /// </summary>
        public int EigenschaftKombi {
            get;
            set;
        }
        /// <summary>
        /// Copied into MasterArtikelId by AddBasicProperties; for children, UpdateChild overwrites
        /// that with the parent's Id.
        /// </summary>
        public long VaterArtikel {
            get;
            set;
        }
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
        /// Fills mColumns with tArtikel's column definitions, keys first and then values. The list
        /// names more columns than the class has properties, for example CName2, CName3, the
        /// b-prefixed flags and the label and shipping-class keys.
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
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Update(DatabaseConnector wawi, UShop shop, Draderel.Interface.Artikel artikel) {
            // Writes the values the shop's article carries back into its Wawi row (kArtikel = artikel.Id), and marks
            // the row as modified; an article without a row in the Wawi is left alone.
            var row = ReadById<TArtikel2>(wawi, artikel.Id);
            if (row == null)
                return;
            // A null from the shop keeps the row's current value, so only the values the shop
            // actually sends overwrite the Wawi's.
            row.Name = artikel.Name ?? row.Name;
            row.ArtNr = artikel.Sku ?? row.ArtNr;
            row.Barcode = artikel.Ean ?? row.Barcode;
            // A price of 0 or below leaves VKNetto unchanged; for example, a shop price of 0 keeps
            // a stored 12.5.
            if (artikel.Preis > 0)
                row.VKNetto = (double)artikel.Preis;
            // Stamped on every write, even when none of the values above changed.
            row.Mod = DateTime.Now;
            row.UpdateRow(wawi);
        }


        /// <summary>
        /// The article's EAN: its barcode, else its UPC, if the check digit holds (as digits); else its ISBN as an
        /// EAN-13 (an ISBN-10 turned into its ISBN-13) if the ISBN holds; else none.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Option<string> GetEan(DatabaseConnector wawi, Draderel.Interface.Artikel artikel, ShopSettings settings) {
            var row = ReadById<TArtikel2>(wawi, artikel.Id);
            if (row == null)
                return Option<string>.None;
            // The barcode is tried before the UPC and the first valid one wins, returned as digits
            // only. For example, an invalid barcode "123" and a UPC "036000291452" give
            // "036000291452", whose check digit 2 holds.
            foreach (var code in new[] { row.Barcode, row.UPC }) {
                if (CheckEan(code))
                    return new Option<string>(ExtractNumbers(code));
            }
            // Null or empty ISBNs fail here as well, since they reduce to an empty code of length
            // 0.
            if (!CheckIsbn(row.ISBN))
                return Option<string>.None;
            var isbn = ExtractNumbersAndX(row.ISBN);
            // An ISBN-10 becomes an EAN-13. For example, "0-306-40615-2" is reduced to
            // "0306406152", prefixed to "978030640615" and gets check digit 7, giving
            // "9780306406157". A valid ISBN-13 contains no X and is returned as its 13 digits.
            if (isbn.Length == 10) {
                isbn = "978" + isbn.Substring(0, 9);
                // The 12 characters built above are all digits, since the ISBN-10 check character,
                // the only place an X may stand, is dropped.
                isbn += BuildIsbn13Checksum(isbn);
            }
            return new Option<string>(isbn);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Interface.Artikel CreateChangeArtikel(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, TArtikel2 artikel, List<Sprache> supportedLanguages, List<Features> supportedFeatures, int maxPictures) {
            // The picture cap is applied afterwards to this article's own pictures only; children
            // keep all of theirs.
            var change = artikel.CreateChangeArtikel(wawi, unicorn, shop, supportedLanguages, supportedFeatures);
            LimitPictures(change, maxPictures);
            return change;
        }

        /// <summary>
        /// The article as a change for the shop: its own values, media links and children, without cross-selling and
        /// configuration articles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Interface.Artikel CreateChangeArtikel(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, List<Sprache> supportedLanguages, List<Features> supportedFeatures) {
            var artikel = new Draderel.Interface.Artikel();
            AddBasicProperties(wawi, unicorn, shop, artikel, supportedLanguages, supportedFeatures, null);
            AddLinks(wawi, artikel);
            // Seeded with this article alone, so a child whose cross-selling points back to this
            // article gets this instance instead of a rebuilt one.
            var knownArtikel = new Dictionary<long, Draderel.Interface.Artikel> { { Id, artikel } };
            // The children are filled by the full UpdateArtikel, so unlike this article they do
            // get their own cross-selling and configuration articles.
            AddChildren(wawi, unicorn, shop, supportedLanguages, knownArtikel, artikel, supportedFeatures, unicorn.ShopSettingsController.GetSettingsFor(shop));
            return artikel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Draderel.Interface.Artikel CreateMinimumArtikel(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, TArtikel2 artikel, List<Sprache> supportedLanguages, List<Features> supportedFeatures, int maxPictures) {
            // Static entry point; all the work is done by the instance overload.
            return artikel.CreateMinimumArtikel(wawi, unicorn, shop, supportedLanguages, supportedFeatures, maxPictures);
        }

        /// <summary>
        /// The article with its own values only (no links, children, cross-selling or configuration), with at most
        /// maxPictures pictures.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Draderel.Interface.Artikel CreateMinimumArtikel(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, List<Sprache> supportedLanguages, List<Features> supportedFeatures, int maxPictures) {
            var artikel = new Draderel.Interface.Artikel();
            AddBasicProperties(wawi, unicorn, shop, artikel, supportedLanguages, supportedFeatures, null);
            // Only this article's own pictures are capped, after AddBasicProperties has loaded
            // them from the Wawi.
            LimitPictures(artikel, maxPictures);
            return artikel;
        }

        /// <summary>Whether the article has child articles in the Wawi (tArtikel rows whose kVaterArtikel is this article).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool HasVakos(DatabaseConnector wawi) {
            // Convert.ToInt64 accepts the count whether the provider returns it as an int or a
            // long.
            return System.Convert.ToInt64(wawi.Scalar("SELECT COUNT(*) FROM tArtikel WHERE kVaterArtikel = @id", new Dictionary<string, object> { { "id", Id } })) > 0;
        }

        /// <summary>Children without categories of their own get the article's categories.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InheritCategories(Draderel.Interface.Artikel artikel) {
            // Each child gets a new list with the article's entries; the Node objects themselves
            // are shared, but adding to one list does not change the other.
            foreach (var kind in artikel.Children.Where(kind => kind.Categories.Count == 0))
                kind.Categories = new List<Node<Kategorie>>(artikel.Categories);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Draderel.Interface.Artikel CreateArtikel(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, TArtikel2 artikel, List<Sprache> supportedLanguages, List<Features> supportedFeatures) {
            // Static entry point; each call builds a new object graph.
            return artikel.CreateArtikel(wawi, unicorn, shop, supportedLanguages, supportedFeatures);
        }

        /// <summary>The whole article as the shop sees it: its own values, media links, cross-selling, children and configuration.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Draderel.Interface.Artikel CreateArtikel(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, List<Sprache> supportedLanguages, List<Features> supportedFeatures) {
            // A fresh dictionary per call, so nothing is reused between separate top-level builds.
            return CreateArtikel(wawi, unicorn, shop, supportedLanguages, new Dictionary<long, Draderel.Interface.Artikel>(), supportedFeatures);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Draderel.Interface.Artikel CreateArtikel(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, List<Sprache> supportedLanguages, Dictionary<long, Draderel.Interface.Artikel> knownArtikel, List<Features> supportedFeatures) {
            // This returns the article already built, or still being built, in this call tree. For
            // example, if A cross-sells B and B cross-sells A, B's Querverweise holds A's own
            // instance, which is still being filled. This is how the recursion through
            // AddQuerverweise ends.
            if (knownArtikel.TryGetValue(Id, out var artikel))
                return artikel;
            artikel = new Draderel.Interface.Artikel();
            UpdateArtikel(wawi, unicorn, shop, supportedLanguages, knownArtikel, artikel, supportedFeatures);
            return artikel;
        }

        /// <summary>Fills the given article with this row's article, as CreateArtikel builds it.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateArtikel(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, List<Sprache> supportedLanguages, Draderel.Interface.Artikel artikel, List<Features> supportedFeatures) {
            // Uses a fresh dictionary, so relations of the given article are built anew.
            UpdateArtikel(wawi, unicorn, shop, supportedLanguages, new Dictionary<long, Draderel.Interface.Artikel>(), artikel, supportedFeatures);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateArtikel(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, List<Sprache> supportedLanguages, Dictionary<long, Draderel.Interface.Artikel> knownArtikel, Draderel.Interface.Artikel artikel, List<Features> supportedFeatures) {
            // Known before its relations are built, so a cross-selling link back to it finds this article.
            knownArtikel[Id] = artikel;
            // Fetched once and handed to AddChildren and AddKonfigartikel.
            var shopSettings = unicorn.ShopSettingsController.GetSettingsFor(shop);
            // Must run first: AddChildren reads the Preis, Sku, Name, Steuer, Lagerbestand,
            // descriptions and categories it sets, to generate children, copy descriptions into
            // them and let them inherit categories.
            AddBasicProperties(wawi, unicorn, shop, artikel, supportedLanguages, supportedFeatures, null);
            AddLinks(wawi, artikel);
            AddQuerverweise(wawi, unicorn, shop, supportedLanguages, artikel, knownArtikel);
            AddChildren(wawi, unicorn, shop, supportedLanguages, knownArtikel, artikel, supportedFeatures, shopSettings);
            AddKonfigartikel(wawi, unicorn, shop, artikel, supportedFeatures, shopSettings);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadVakos(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Draderel.Interface.Artikel artikel, Action<VakoArtikel> onVako, List<Features> supportedFeatures, ShopSettings shopSettings) {
            // Children are ordered by nSort, then kArtikel, so equal sort numbers still give a
            // stable order.
            var kinder = ReadRows<TArtikel2>(wawi, "kVaterArtikel = @id", new Dictionary<string, object> { { "id", artikel.Id } }, "ORDER BY nSort, kArtikel");
            foreach (var kind in kinder)
                onVako(new VakoArtikel { Id = kind.Id, WawiId = kind.Id, MasterArtikelId = artikel.Id, Sku = kind.ArtNr, Name = kind.Name });
        }

        /// <summary>
        /// The article's own values: keys and mapping, number, name, descriptions (tArtikel's, in each supported
        /// language), EAN, the shop's price and scale prices, tax and gross price, special price, stock, categories,
        /// attributes, features and pictures.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddBasicProperties(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Draderel.Interface.Artikel artikel, List<Sprache> supportedLanguages, List<Features> supportedFeatures, List<FilterArtikel> filterArtikelList) {
            // With no languages given, no descriptions are set and the attributes get an empty
            // language list.
            var sprachen = supportedLanguages ?? new List<Sprache>();
            // Set before any lookup, since GetEan, GetDefaultSteuer, LoadMapping and the price
            // helpers find the row by artikel.Id.
            artikel.Id = Id;
            artikel.WawiId = Id;
            artikel.MasterArtikelId = VaterArtikel;
            artikel.Sku = ArtNr;
            artikel.Name = Name;
            // The same tArtikel text is stored under each language's ISO code; languages without
            // an ISO code all share the key "".
            foreach (var sprache in sprachen) {
                if (Beschreibung != null)
                    artikel.Beschreibungen[sprache.ISO ?? ""] = Beschreibung;
                if (KurzBeschreibung != null)
                    artikel.KurzBeschreibungen[sprache.ISO ?? ""] = KurzBeschreibung;
            }
            // Kept ahead of TPreise.Get and TPreise.GetStaffelpreise.
            LoadMapping(wawi, artikel);
            artikel.Ean = GetEan(wawi, artikel, unicorn.ShopSettingsController.GetSettingsFor(shop)).Value;

            // The shop's price (tPreise of its customer group), else the article's net price.
            TPreise preis = TPreise.Get(wawi, unicorn, shop, artikel);
            // Without a tPreise row, the double VKNetto is converted to decimal.
            artikel.Preis = preis == null ? (decimal)VKNetto : preis.NettoPreis;
            artikel.Staffelpreise = TPreise.GetStaffelpreise(wawi, unicorn, shop, artikel);
            artikel.Steuer = GetDefaultSteuer(wawi, artikel);
            // For example, a net price of 10.00 and a rate of 19 give 11.90; without a tax, the
            // gross price equals the net price.
            artikel.Brutto = CalcBrutto(artikel.Preis, artikel.Steuer);
            var sonderpreis = GetNettoSonderpreis(wawi, unicorn, shop, artikel);
            // A special price of 0 or below counts as none, so Sonderpreis, SonderpreisBrutto and
            // SonderpreisBis are null together.
            artikel.Sonderpreis = sonderpreis > 0 ? sonderpreis : (decimal?)null;
            artikel.SonderpreisBrutto = sonderpreis > 0 ? CalcBrutto(sonderpreis, artikel.Steuer) : (decimal?)null;
            // GetSonderpreisDatum looks up the active special price again with its own
            // DateTime.Now.
            artikel.SonderpreisBis = sonderpreis > 0 ? GetSonderpreisDatum(wawi, artikel) : null;
            artikel.Lagerbestand = VLagerbestandEx.GetLagerbestand(wawi, artikel);

            TKategorieArtikel.AddCategories(wawi, unicorn, artikel);
            TAttribut.AddAttribute(wawi, unicorn, artikel, sprachen);
            TArtikelMerkmal.AddMerkmale(wawi, unicorn, shop, artikel);
            TArtikelBild.AddImages(unicorn, wawi, artikel);
            // AddImages writes the pictures the article brings into the Wawi; the article's pictures are the Wawi's, in their order.
            artikel.ImagesPfad = ReadRows<TArtikelBild>(wawi, "kArtikel = @id", new Dictionary<string, object> { { "id", Id } }, "ORDER BY nNr").Select(bild => bild.Path).ToList();
        }

        /// <summary>
        /// The article's media links (tMedienDatei, as TMedienDatei.AddMedienDateien writes them): its video link and
        /// its documents; its pictures come with its images.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddLinks(DatabaseConnector wawi, Draderel.Interface.Artikel artikel) {
            // Rows of type "bild" are left out, as the pictures are loaded with the images.
            var medien = ReadRows<TMedienDatei>(wawi, "kArtikel = @id", new Dictionary<string, object> { { "id", artikel.Id } }, "ORDER BY nSort, kMedienDatei")
                .Where(datei => datei.Typ != "bild").ToList();
            // The first "url" row, in nSort and kMedienDatei order, becomes the video link;
            // without one it is null.
            artikel.VideoUrl = medien.FirstOrDefault(datei => datei.Typ == "url")?.URL;
            // Every other row becomes a document named by the last segment of its URL, else its
            // Pfad, split at "/" and "\". For example, "docs/manual.pdf" gives "manual.pdf", and a
            // row with neither gives "".
            artikel.MedienDateienList = medien.Where(datei => datei.Typ != "url")
                .Select(datei => new MedienDatei { Type = datei.Typ, Name = (datei.URL ?? datei.Pfad ?? "").Split('/', '\\').Last() }).ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddQuerverweise(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, List<Sprache> supportedLanguages, Draderel.Interface.Artikel artikel, Dictionary<long, Draderel.Interface.Artikel> knownArtikel) {
            // Cross-selling (tXSell), group by group.
            artikel.Querverweise = new List<Draderel.Interface.Artikel>();
            // Groups are kept together in kXSellGruppe order, then kXSell order within a group.
            foreach (var xsell in ReadRows<TXSell>(wawi, "kArtikel = @id", new Dictionary<string, object> { { "id", Id } }, "ORDER BY kXSellGruppe, kXSell")) {
                // Related articles are built through the private CreateArtikel with the shared
                // dictionary and no features. A cross-selling row whose article no longer exists
                // is skipped.
                var querverweis = ReadById<TArtikel2>(wawi, xsell.XSellArtikel)?.CreateArtikel(wawi, unicorn, shop, supportedLanguages, knownArtikel, null);
                if (querverweis != null)
                    artikel.Querverweise.Add(querverweis);
            }
        }

        /// <summary>Fills the child (this row) for the shop as an article of its own, below the article, with the variation values it stands for.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateChild(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, List<Sprache> supportedLanguages, Dictionary<long, Draderel.Interface.Artikel> knownArtikel, Draderel.Interface.Artikel artikel, VakoArtikel vako, List<Features> supportedFeatures, ShopSettings shopSettings) {
            // The child is registered in knownArtikel under its own kArtikel and filled
            // completely, including its own cross-selling and configuration.
            UpdateArtikel(wawi, unicorn, shop, supportedLanguages, knownArtikel, vako, supportedFeatures);
            // Must follow UpdateArtikel, which sets MasterArtikelId to the child's own
            // VaterArtikel, so the parent passed in always wins.
            vako.MasterArtikelId = artikel.Id;
            // Relies on the parent's Eigenschaften already being loaded; AddChildren loads them
            // before calling AddVakos.
            AddVariationsEigenschaften(unicorn, wawi, artikel, vako);
            // Descriptions the child has none of are the article's.
            foreach (var text in artikel.Beschreibungen.Where(text => !vako.Beschreibungen.ContainsKey(text.Key)))
                vako.Beschreibungen[text.Key] = text.Value;
            // Same rule as for the long descriptions: the child's own short descriptions stay.
            foreach (var text in artikel.KurzBeschreibungen.Where(text => !vako.KurzBeschreibungen.ContainsKey(text.Key)))
                vako.KurzBeschreibungen[text.Key] = text.Value;
        }

        /// <summary>The child's (this row's) combination (TEigenschaftKombiWert of its kArtikelEigenschaftKombi) as values of the article's variations.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddVariationsEigenschaften(DatabaseConnector unicorn, DatabaseConnector wawi, Draderel.Interface.Artikel artikel, VakoArtikel vako) {
            // All values of all of the parent's variations, so a combination can match values of
            // any variation.
            var werte = artikel.Eigenschaften.SelectMany(eigenschaft => eigenschaft.Values).ToList();
            var kombi = EigenschaftKombi.ToString();
            // For each row of the child's combination, this picks the parent's values whose
            // KEigenschaftWert equals the row's value key. A value without that attribute reads as
            // 0, and a row matching no value adds nothing.
            vako.Werte = wawi.Query<TEigenschaftKombiWert>(q => q[nameof(TEigenschaftKombiWert.EigenschaftKombi)] == kombi)
                .SelectMany(kombiWert => werte.Where(wert => Wert<int>(wert, "KEigenschaftWert") == kombiWert.EigenschaftWert)).ToList();
        }

        /// <summary>
        /// The article's variations and children: its child articles in the Wawi, else, for variations without child
        /// articles, one generated child per combination of their values. Children without categories get the article's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddChildren(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, List<Sprache> supportedLanguages, Dictionary<long, Draderel.Interface.Artikel> knownArtikel, Draderel.Interface.Artikel artikel, List<Features> supportedFeatures, ShopSettings shopSettings) {
            // Loaded first, because both branches below use the variations.
            AddVariationsEigenschaften(unicorn, wawi, shop, artikel, supportedFeatures);
            artikel.Children = new List<VakoArtikel>();
            // If the Wawi has child rows, only those are used; children are generated from
            // variations only when there are none.
            if (HasVakos(wawi))
                AddVakos(wawi, unicorn, shop, supportedLanguages, knownArtikel, artikel, supportedFeatures, shopSettings);
            else
                artikel.Children.AddRange(GenerateVakosFromVariation(unicorn, wawi, shop, artikel, artikel.Eigenschaften.Select(eigenschaft => eigenschaft.Values).ToList(), supportedFeatures));
            InheritCategories(artikel);
        }

        /// <summary>The article's variations (TEigenschaft), in their order, each with its values (TEigenschaftwert).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddVariationsEigenschaften(DatabaseConnector unicorn, DatabaseConnector wawi, UShop shop, Draderel.Interface.Artikel artikel, List<Features> supportedFeatures) {
            // Replaces any earlier list, so repeated builds do not add duplicates.
            artikel.Eigenschaften = new List<EigenschaftBase>();
            // Sorting happens in memory after the query, for the variations here and for their
            // values below.
            foreach (var eigenschaft in wawi.Query<TEigenschaft>(q => q[nameof(TEigenschaft.Artikel)] == Id).OrderBy(eigenschaft => eigenschaft.Sort)) {
                var eigenschaftBase = eigenschaft.Convert();
                foreach (var wert in wawi.Query<TEigenschaftwert>(q => q[nameof(TEigenschaftwert.Eigenschaft)] == eigenschaft.Id).OrderBy(wert => wert.Sort))
                    eigenschaftBase.Values.Add(wert.ConvertWithImage(unicorn, wawi, eigenschaftBase));
                artikel.Eigenschaften.Add(eigenschaftBase);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<VakoArtikel> GenerateVakosFromVariation(DatabaseConnector unicorn, DatabaseConnector wawi, UShop shop, Draderel.Interface.Artikel artikel, List<List<Eigenschaftswert>> eigenschaftWerte, List<Features> supportedFeatures) {
            // This builds the Cartesian product from a single empty combination, and variations
            // without values are skipped so they do not empty the product. For example, colours
            // {red, blue} times sizes {S, M, L} give 6 combinations.
            var kombinationen = new List<List<Eigenschaftswert>> { new List<Eigenschaftswert>() };
            foreach (var werte in eigenschaftWerte.Where(werte => werte.Count > 0))
                kombinationen = kombinationen.SelectMany(kombination => werte.Select(wert => new List<Eigenschaftswert>(kombination) { wert })).ToList();
            // A child's number and name carry its values (a value's own number, else its name), its price their net surcharges.
            return kombinationen.Where(kombination => kombination.Count > 0).Select(kombination => {
                // The price is the parent's net price plus each value's net surcharge. For
                // example, 20 + 2.50 + 0 = 22.50, which at a rate of 19 gives a gross price of
                // 26.78, as 26.775 is rounded away from zero.
                var preis = artikel.Preis + kombination.Sum(wert => Wert<decimal>(wert, "FAufpreisNetto"));
                // Number example: "TS100" with a value numbered "R" and a value with no number
                // named "L" gives "TS100-R-L". The Name is "TS100's name" followed by the values'
                // names, and the parent's Steuer instance and stock are reused.
                return new VakoArtikel {
                    MasterArtikelId = artikel.Id,
                    Sku = artikel.Sku + string.Concat(kombination.Select(wert => "-" + (string.IsNullOrEmpty(Wert<string>(wert, "CArtNr")) ? Wert<string>(wert, "CName") : Wert<string>(wert, "CArtNr")))),
                    Name = artikel.Name + " " + string.Join(" ", kombination.Select(wert => Wert<string>(wert, "CName"))),
                    Preis = preis,
                    Steuer = artikel.Steuer,
                    Brutto = CalcBrutto(preis, artikel.Steuer),
                    Lagerbestand = artikel.Lagerbestand,
                    Werte = kombination
                };
            }).ToList();
        }

        /// <summary>The article's child articles in the Wawi, each filled as an article of its own, as its children.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddVakos(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, List<Sprache> supportedLanguages, Dictionary<long, Draderel.Interface.Artikel> knownArtikel, Draderel.Interface.Artikel artikel, List<Features> supportedFeatures, ShopSettings shopSettings) {
            LoadVakos(wawi, unicorn, shop, artikel, vako => {
                // Each child's row is read again by Id; if it is missing, the child is still added
                // with only the values LoadVakos gave it.
                UpdateVako(wawi, unicorn, shop, supportedLanguages, knownArtikel, artikel, vako, ReadById<TArtikel2>(wawi, vako.Id), supportedFeatures);
                // Added after it is filled, so Children keeps LoadVakos's order.
                artikel.Children.Add(vako);
            }, supportedFeatures, shopSettings);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void UpdateVako(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, List<Sprache> supportedLanguages, Dictionary<long, Draderel.Interface.Artikel> knownArtikel, Draderel.Interface.Artikel artikel, VakoArtikel vakoArtikel, TArtikel2 tArtikelKind, List<Features> supportedFeatures) {
            // No shop settings are passed on to the child.
            tArtikelKind?.UpdateChild(wawi, unicorn, shop, supportedLanguages, knownArtikel, artikel, vakoArtikel, supportedFeatures, null);
        }

        /// <summary>The articles of the article's configuration groups (tartikelkonfiggruppe, their tKonfigItem), group by group, each with one picture.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddKonfigartikel(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Draderel.Interface.Artikel artikel, List<Features> supportedFeatures, ShopSettings shopSettings) {
            artikel.Konfigartikel = new List<Draderel.Interface.Artikel>();
            // Groups are read in nSort order and their items in nSort order, so Konfigartikel
            // lists the articles group by group.
            foreach (var gruppe in ReadRows<TArtikelkonfiggruppe>(wawi, "kArtikel = @id", new Dictionary<string, object> { { "id", Id } }, "ORDER BY nSort")) {
                foreach (var item in ReadRows<TKonfigitem>(wawi, "kKonfigGruppe = @gruppe", new Dictionary<string, object> { { "gruppe", gruppe.Konfiggruppe } }, "ORDER BY nSort")) {
                    // Each is built without languages (so without descriptions) and with at most 1
                    // picture, outside knownArtikel, so an article appearing in two items is built
                    // twice. Items whose article row is missing are skipped.
                    var konfigartikel = ReadById<TArtikel2>(wawi, item.Artikel)?.CreateMinimumArtikel(wawi, unicorn, shop, null, supportedFeatures, 1);
                    if (konfigartikel != null)
                        artikel.Konfigartikel.Add(konfigartikel);
                }
            }
        }

        /// <summary>The article's own tax in the Wawi: its tax class with the rate tArtikel keeps for it (fMwSt); null without a row.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Draderel.Interface.Steuer GetDefaultSteuer(DatabaseConnector wawi, Draderel.Interface.Artikel artikel) {
            var row = ReadById<TArtikel2>(wawi, artikel.Id);
            // The float MwSt becomes the decimal Satz; for example, 19 becomes 19. The result
            // carries no tax zone.
            return row == null ? null : new Draderel.Interface.Steuer { Steuerklasse = row.Steuerklasse, Satz = (decimal)row.MwSt };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ExtractNumbers(string strValue) {
            // Null gives ""; only ASCII digits are kept. For example, "400-638 133" gives
            // "400638133".
            return new string((strValue ?? "").Where(c => c >= '0' && c <= '9').ToArray());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ExtractNumbersAndX(string strValue) {
            // Upper-cased first, so a lower-case "x" counts. For example, "3-86680-192-x" gives
            // "386680192X".
            return new string((strValue ?? "").ToUpperInvariant().Where(c => c >= '0' && c <= '9' || c == 'X').ToArray());
        }

        /// <summary>
        /// The wrappers below pass the code length minus the check digit: 7, 11, 12 and 13.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int BuildEan8Checksum(string ean) {
            return BuildGtinChecksum(ean, 7);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int BuildUpc12Checksum(string upc) {
            return BuildGtinChecksum(upc, 11);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int BuildEan13Checksum(string ean) {
            return BuildGtinChecksum(ean, 12);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int BuildEan14Checksum(string ean) {
            return BuildGtinChecksum(ean, 13);
        }

        /// <summary>
        /// The check digit of the first count digits: the last of them weighs 3, the one before 1, and so on
        /// alternately; the digit is (10 - sum mod 10) mod 10.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int BuildGtinChecksum(string code, int count) {
            // The code must hold at least count digit characters. For example, the EAN-8
            // "96385074": 3·(9+3+5+7) + (6+8+0) = 86, and (10 − 6) mod 10 = 4, which matches its
            // last digit.
            var sum = 0;
            for (var i = 0; i < count; i++)
                sum += (code[i] - '0') * ((count - 1 - i) % 2 == 0 ? 3 : 1);
            // The outer mod 10 turns a result of 10 into 0 when the sum is a multiple of 10.
            return (10 - sum % 10) % 10;
        }

        /// <summary>Whether the code's digits are an EAN-8, UPC-12, EAN-13 or EAN-14 whose last digit is its check digit.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool CheckEan(string ean) {
            // Separators and other non-digits are dropped first; null gives an empty code, which
            // fails.
            var code = ExtractNumbers(ean);
            switch (code.Length) {
                case 8:
                    return code[7] - '0' == BuildEan8Checksum(code);
                case 12:
                    return code[11] - '0' == BuildUpc12Checksum(code);
                case 13:
                    return code[12] - '0' == BuildEan13Checksum(code);
                case 14:
                    return code[13] - '0' == BuildEan14Checksum(code);
                // Any other length, including 0, is not accepted.
                default:
                    return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string BuildIsbn13Checksum(string isbn) {
            // Only the first 12 digits count, so both a 12-digit prefix and a full ISBN-13 can be
            // passed.
            return BuildEan13Checksum(ExtractNumbers(isbn)).ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string BuildIsbn10Checksum(string isbn) {
            var code = ExtractNumbersAndX(isbn);
            var sum = 0;
            // The weights run from 10 down to 2 over the first nine characters, so a check X does
            // not enter the sum. For "0306406152" the sum is 130; 130 mod 11 = 9, and (11 − 9) mod
            // 11 = 2.
            for (var i = 0; i < 9; i++)
                sum += (code[i] - '0') * (10 - i);
            var check = (11 - sum % 11) % 11;
            // A result of 10 is written as "X"; 11 cannot occur because of the outer mod 11.
            return check == 10 ? "X" : check.ToString();
        }

        /// <summary>Whether the code is an ISBN-10 (X only as its check character) or an ISBN-13 whose check character holds.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool CheckIsbn(string isbn) {
            var code = ExtractNumbersAndX(isbn);
            // Position of the first X, or −1 without one; an ISBN-13 may have none, and an ISBN-10
            // may have one only as its tenth character.
            var x = code.IndexOf('X');
            if (code.Length == 10 && (x < 0 || x == 9))
                return code.Substring(9) == BuildIsbn10Checksum(code);
            return code.Length == 13 && x < 0 && code.Substring(12) == BuildIsbn13Checksum(code);
        }

        /// <summary>The last day of the article's active special price, if it is limited by date; else null.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime? GetSonderpreisDatum(DatabaseConnector wawi, Draderel.Interface.Artikel artikel) {
            var sonderpreis = GetAktivenSonderpreis(wawi, artikel);
            // A date-limited special price without an end date gives null as well.
            return sonderpreis != null && sonderpreis.IstDatum ? sonderpreis.Ende : null;
        }

        /// <summary>
        /// The net special price of the article's active special price for the shop's customer group: the shop's own,
        /// else the main shop's (kShop 0); 0 without one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static decimal GetNettoSonderpreis(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Draderel.Interface.Artikel artikel) {
            var sonderpreis = GetAktivenSonderpreis(wawi, artikel);
            if (sonderpreis == null)
                return 0;
            // The customer group is null when TKundenGruppe.Get finds none.
            var werte = new Dictionary<string, object> { { "id", sonderpreis.Id }, { "gruppe", TKundenGruppe.Get(wawi, unicorn, shop, artikel)?.ID }, { "shop", shop.Id } };
            // Ordered by kShop descending, so for a shop id above 0 the shop's own row comes
            // before the main shop's row with kShop 0.
            var preis = ReadRows<TSonderpreise>(wawi, "kArtikelSonderpreis = @id AND kKundengruppe = @gruppe AND kShop IN (@shop, 0)", werte, "ORDER BY kShop DESC LIMIT 1").FirstOrDefault();
            // No matching row gives 0, which AddBasicProperties treats as no special price.
            return preis?.NettoPreis ?? 0;
        }

        /// <summary>
        /// The article's special price (tArtikelSonderpreis) that is active now: switched on, within its days if it
        /// is limited by date, with some quantity left if it is limited by quantity.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TArtikelSonderpreis GetAktivenSonderpreis(DatabaseConnector wawi, Draderel.Interface.Artikel artikel) {
            // Read once, so every row is checked against the same moment.
            var jetzt = DateTime.Now;
            // Rows come in database order and the first active one wins.
            return ReadRows<TArtikelSonderpreis>(wawi, "kArtikel = @id", new Dictionary<string, object> { { "id", artikel.Id } })
                .FirstOrDefault(sonderpreis => sonderpreis.Aktiv
                                               && (!sonderpreis.IstDatum || (sonderpreis.Start == null || sonderpreis.Start <= jetzt) && (sonderpreis.Ende == null || sonderpreis.Ende.Value.Date >= jetzt.Date))
                                               && (!sonderpreis.IstAnzahl || sonderpreis.Anzahl > 0));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static decimal CalcBrutto(decimal netto, Draderel.Interface.Steuer steuer) {
            // Rounded to 2 places away from zero, so 26.775 becomes 26.78; without a tax the net
            // price is returned as it is.
            return steuer == null ? netto : Math.Round(netto * (100 + steuer.Satz) / 100, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>The article's mapping in the Wawi (tArtikel.kArtikelURL), by which TPreise's statements find it.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadMapping(DatabaseConnector wawi, Draderel.Interface.Artikel artikel) {
            // Stores the object Scalar returns, unconverted, in the article's Fields.
            artikel.Fields["kArtikelURL"] = wawi.Scalar("SELECT kArtikelURL FROM tArtikel WHERE kArtikel = @id", new Dictionary<string, object> { { "id", artikel.Id } });
        }

        /// <summary>
        /// The tax rate depends on the delivery country as well as on the article and shop.
        /// It is the rate of the article's tax class in the country's tax zone (TSteuerzoneLand: else the "Non USt"
        /// zone); without a zone or a rate there, the article's default tax.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Draderel.Interface.Steuer GetSteuer(DatabaseConnector wawi, UShop shop, Land lieferland, Draderel.Interface.Artikel artikel) {
            // Also the fallback, so the result is null when the article has no row and no zone
            // rate is found.
            var standard = GetDefaultSteuer(wawi, artikel);
            var zone = NewTable.TSteuerzoneLand.GetSteuerzone(wawi, shop, lieferland);
            // The tax class is null when the article has no row.
            var werte = new Dictionary<string, object> { { "zone", zone }, { "klasse", standard?.Steuerklasse } };
            // Zone 0 means no zone and skips the query; otherwise the rate with the lowest nPrio
            // is taken.
            var satz = zone == 0 ? null : ReadRows<TSteuersatz>(wawi, "kSteuerzone = @zone AND kSteuerklasse = @klasse", werte, "ORDER BY nPrio LIMIT 1").FirstOrDefault();
            // A zone rate replaces the default and also records the zone. For example, a default
            // of 19 and a zone rate of 20 give Satz 20 with that Steuerzone.
            return satz == null ? standard : new Draderel.Interface.Steuer { Steuerklasse = satz.Steuerklasse, Steuerzone = zone, Satz = (decimal)satz.Steuersatz };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString() {
            // For example, "A-100 Shirt (kArtikel 42)".
            return $"{ArtNr} {Name} (kArtikel {Id})";
        }

        /// <summary>Keeps the first maxPictures of the article's pictures.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LimitPictures(Draderel.Interface.Artikel artikel, int maxPictures) {
            // Keeps the paths in their order; a maxPictures of 0 or below leaves no pictures.
            artikel.ImagesPfad = artikel.ImagesPfad.Take(maxPictures).ToList();
            // Images are sorted by key before cutting. For example, keys 3, 1, 2 with a maximum of
            // 2 keep 1 and 2.
            artikel.Images = artikel.Images.OrderBy(bild => bild.Key).Take(maxPictures).ToDictionary(bild => bild.Key, bild => bild.Value);
        }

        /// <summary>A value's column as TEigenschaftwert.Convert gives it (an attribute named like the column).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static T Wert<T>(Eigenschaftswert wert, string spalte) {
            // A missing attribute gives T's default, null or 0; otherwise the value is passed
            // through ChangeType to T and cast.
            return wert.Attributes.TryGetValue(spalte, out var value) ? (T)ChangeType(value, typeof(T)) : default(T);
        }

        #endregion
    }
}
