/*
 * Integration tests that write article rows and their related rows into the Wawi database, build
 * the shop's article from them through the TArtikel2 methods and check each derived value. Open
 * connects to both databases, takes a base key, derives a customer group from it and maps shop 7
 * to that group. Each test then builds its rows with Row, SpecialPrice and Variation, all on the
 * same wawi connection, so the shadowed group table stays in view. Close deletes the rows of keys
 * id to id + 9, dependent rows before the rows they join through, and disposes both connectors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;
using Draderel.Common.Settings;
using Draderel.Interface;
using NUnit.Framework;
using Table = Draderel.Wawi.JTL.Table;
using static Draderel.Tests.TestDatabase;

namespace Draderel.Tests
{
    /// <summary>
    /// The shop's view of a Wawi article (src/Table's TArtikel2) on the Wawi database (MariaDB): the article with its
    /// prices, tax, code, stock, children, cross-selling and configuration, its codes' check digits, its tax by delivery
    /// country and its special prices. Each test works on article keys of its own; the customer groups and tax zones
    /// are shadowed by empty temporary tables of the same name for the test's connection.
    /// </summary>
    [SetCulture("en-US")]
    public class WawiArticleTests
    {
        /// <summary>
        /// Tables whose rows are keyed directly by kArtikel; Close empties each of them for the ten
        /// test keys, but only after the special price, variation and combination rows that join
        /// through them are gone.
        /// </summary>
        private static readonly string[] ArticleTables =
        {
            "tArtikel", "tPreise", "tartikelkundengruppe", "tArtikelSonderpreis", "tXSell", "tMedienDatei", "tartikelkonfiggruppe",
            "tKonfigItem", "dWarenlagerInfoWETT", "tArtikelBild", "tattribut"
        };

        /// <summary>
        /// All fixture writes and reads go through this connection, because the shadowing of
        /// tkundengruppe only holds for it.
        /// </summary>
        private DatabaseConnector wawi;
        /// <summary>
        /// Passed through to the CreateArtikel family and GetNettoSonderpreis; the tests here write
        /// nothing to it.
        /// </summary>
        private DatabaseConnector unicorn;
        /// <summary>
        /// Base article key: the tests use id to id + 9, and Close deletes exactly that range.
        /// </summary>
        private int id;
        /// <summary>
        /// Derived from id as the last five digits plus 1000, so it lies in 1000 to 100999; for
        /// example, id 123456789 gives 56789 + 1000 = 57789.
        /// </summary>
        private int gruppe;
        /// <summary>
        /// The shop's Id 7 is the kShop that price and special price rows are written with below.
        /// </summary>
        private UShop shop;
        /// <summary>
        /// The only language, with ID 1; DescribeHtml is asked for the description in it.
        /// </summary>
        private readonly List<Sprache> sprachen = new List<Sprache> { new Sprache("ger", "Deutsch") { ID = 1 } };

        [SetUp]
        public void Open()
        {
            wawi = new DatabaseConnector(new WawiLogin());
            unicorn = new DatabaseConnector(new UnicornLogin());
            // The upper bound stays ten below int.MaxValue, so that id + 9 in the tests and in
            // Close cannot overflow.
            id = Key(100000000, int.MaxValue - 10);
            gruppe = id % 100000 + 1000;
            // The table is shadowed before the insert, so the group row lands in the empty
            // temporary table for this connection.
            Shadow(wawi, "tkundengruppe");
            Sql("INSERT INTO tkundengruppe (kKundenGruppe, cName) VALUES (@p0, 'Endkunden')", gruppe);
            // The group mapping holds only the test's group, so the shop sees the article's prices
            // for that group.
            shop = new UShop { Id = 7, GroupMapping = new GroupMapping { Values = { gruppe } } };
        }

        [TearDown]
        public void Close()
        {
            // The keys id to id + 9 are boxed so they can go in as the params array; list becomes
            // "@p0, @p1, ..., @p9", the positional names that Sql binds them to.
            var ids = Enumerable.Range(id, 10).Cast<object>().ToArray();
            var list = string.Join(", ", ids.Select((v, i) => "@p" + i));
            // The special price rows are removed through their header's kArtikel, before the loop
            // below deletes those headers from tArtikelSonderpreis.
            Sql($"DELETE s FROM tSonderpreise s JOIN tArtikelSonderpreis a ON a.kArtikelSonderpreis = s.kArtikelSonderpreis WHERE a.kArtikel IN ({list})", ids);
            // kEigenschaftKombi is set to the child keys (id + 1, id + 2) in the tests, so the
            // same key list finds these rows.
            Sql($"DELETE FROM TEigenschaftKombiWert WHERE kEigenschaftKombi IN ({list})", ids);
            // Values go before their variations, since this join needs the TEigenschaft row to
            // find them.
            Sql($"DELETE w FROM teigenschaftwert w JOIN TEigenschaft e ON e.kEigenschaft = w.kEigenschaft WHERE e.kArtikel IN ({list})", ids);
            Sql($"DELETE FROM TEigenschaft WHERE kArtikel IN ({list})", ids);
            foreach (var table in ArticleTables)
            {
                Sql($"DELETE FROM {table} WHERE kArtikel IN ({list})", ids);
            }
            wawi.Dispose();
            unicorn.Dispose();
        }

        private void Sql(string sql, params object[] values) => wawi.Execute(sql, Parameters(values));

        /// <summary>An article row of the Wawi (net price 10, tax class 1 at 19%), sold to the shop's customer group unless told otherwise.</summary>
        private Table.TArtikel2 Row(int artikel, Action<Table.TArtikel2> change = null, bool inGroup = true)
        {
            var row = new Table.TArtikel2 { Id = artikel, ArtNr = "A" + artikel, Name = "Artikel " + artikel, VKNetto = 10, MwSt = 19, Steuerklasse = 1 };
            // change runs before the insert, so overrides such as VaterArtikel, Sort or VKNetto
            // reach the database row.
            change?.Invoke(row);
            wawi.Insert(row);
            if (inGroup)
            {
                // Left out when inGroup is false, as the first test does for its second child.
                Sql("INSERT INTO tartikelkundengruppe (kArtikel, kKundengruppe) VALUES (@p0, @p1)", artikel, gruppe);
            }
            return row;
        }

        /// <summary>
        /// Writes a special price header that started yesterday, so it is already running, plus one
        /// net price for the test's group in shop kShop, and returns the header key. The header is
        /// limited by date exactly when an end date is given.
        /// </summary>
        private int SpecialPrice(int artikel, decimal netto, int kShop, bool aktiv = true, DateTime? ende = null, bool istAnzahl = false, int anzahl = 0)
        {
            var sonderpreis = new Table.TArtikelSonderpreis { Artikel = artikel, Aktiv = aktiv, IstDatum = ende != null, Start = DateTime.Today.AddDays(-1), Ende = ende, IstAnzahl = istAnzahl, Anzahl = anzahl };
            wawi.Insert(sonderpreis);
            // This uses the key that Insert assigned to the header, so the insert must run first.
            Sql("INSERT INTO tSonderpreise (kArtikelSonderpreis, kKundengruppe, kShop, fNettoPreis) VALUES (@p0, @p1, @p2, @p3)", sonderpreis.Id, gruppe, kShop, netto);
            return sonderpreis.Id;
        }

        /// <summary>A variation of the article (in the given place) with its values (name, number, net surcharge), in their order; gives their keys.</summary>
        private List<int> Variation(int artikel, string name, int sort, params (string Name, string ArtNr, decimal Aufpreis)[] werte)
        {
            Sql("INSERT INTO TEigenschaft (kArtikel, cName, nSort) VALUES (@p0, @p1, @p2)", artikel, name, sort);
            // LAST_INSERT_ID is per connection and gives the key of the last insert, so it must
            // follow each insert directly on wawi.
            var eigenschaft = wawi.Scalar("SELECT LAST_INSERT_ID()");
            return werte.Select((wert, i) =>
            {
                // nSort i + 1 keeps the values in the order they were given.
                Sql("INSERT INTO teigenschaftwert (kEigenschaft, cName, cArtNr, fAufpreisNetto, nSort) VALUES (@p0, @p1, @p2, @p3, @p4)", eigenschaft, wert.Name, wert.ArtNr, wert.Aufpreis, i + 1);
                return Convert.ToInt32(wawi.Scalar("SELECT LAST_INSERT_ID()"));
            }).ToList();
        }

        [Test]
        public void CreateArtikel_GivesTheShopItsPricesTaxEanDescriptionStockChildrenAndCrossSelling()
        {
            // The end date is ten days ahead, so the special price is both running and limited by
            // date.
            var ende = DateTime.Today.AddDays(10);
            var parent = Row(id, r =>
            {
                r.Barcode = "4006381333931";
                r.Beschreibung = "<p>Beschreibung</p>";
            });
            // Tier prices of 10 from one piece and 9 from five pieces; only the tier above one
            // shows up in Staffelpreise.
            wawi.Insert(new Table.TPreise { Artikel = id, KundenGruppe = gruppe, Shop = 7, NettoPreis = 10m, Anzahl1 = 1, Preis1 = 10m, Anzahl2 = 5, Preis2 = 9m });
            // A special net price of 8 in shop 7 gives a gross of 8 × 1.19 = 9.52.
            SpecialPrice(id, 8m, 7, ende: ende);
            Sql("INSERT INTO dWarenlagerInfoWETT (kArtikel, kShop, pk_WarenLagerPlatz, fWarenlagerbestand, fVerfuegbar, fProductionLimit) VALUES (@p0, 0, 1, 10, 10, 0)", id);
            // A variation with two values, and a child for each (the second without a price row of the shop: its own
            // net price), and a cross-selling article that links back to the article.
            var werte = Variation(id, "Farbe", 1, ("rot", "R", 0m), ("blau", "B", 0m));
            // Each child's combination key equals its own article key, with one value: id + 1 is
            // rot, id + 2 is blau.
            Sql("INSERT INTO TEigenschaftKombiWert (kEigenschaftKombi, kEigenschaftWert) VALUES (@p0, @p1), (@p2, @p3)", id + 1, werte[0], id + 2, werte[1]);
            // The child's price comes from its price row in shop 7, a net of 11, giving a gross of
            // 11 × 1.19 = 13.09.
            Row(id + 1, r => { r.VaterArtikel = id; r.Sort = 1; r.Barcode = "96385074"; r.EigenschaftKombi = id + 1; });
            // With no price row, the child's own VKNetto of 12 is used, giving a gross of 12 ×
            // 1.19 = 14.28; it has no barcode, so its Ean is null.
            Row(id + 2, r => { r.VaterArtikel = id; r.Sort = 2; r.VKNetto = 12; r.EigenschaftKombi = id + 2; }, inGroup: false);
            wawi.Insert(new Table.TPreise { Artikel = id + 1, KundenGruppe = gruppe, Shop = 7, NettoPreis = 11m, Anzahl1 = 1, Preis1 = 11m });
            Row(id + 3);
            // The links run both ways, so building the cross-selling article leads back to the
            // article being built.
            wawi.Insert(new Table.TXSell { Artikel = id, XSellArtikel = id + 3, XSellGruppe = 1 });
            wawi.Insert(new Table.TXSell { Artikel = id + 3, XSellArtikel = id, XSellGruppe = 1 });

            var artikel = parent.CreateArtikel(wawi, unicorn, shop, sprachen, null);

            // Brutto is net times one plus the rate: 10 × 1.19 = 11.9.
            Assert.That(new { artikel.Id, artikel.Sku, artikel.Name, artikel.Ean, artikel.Preis, artikel.Brutto, artikel.Sonderpreis, artikel.SonderpreisBrutto, artikel.SonderpreisBis },
                Is.EqualTo(new { Id = id, Sku = "A" + id, Name = "Artikel " + id, Ean = "4006381333931", Preis = 10m, Brutto = 11.9m, Sonderpreis = (decimal?)8m, SonderpreisBrutto = (decimal?)9.52m, SonderpreisBis = (DateTime?)ende }));
            Assert.That(new { artikel.Steuer.Steuerklasse, artikel.Steuer.Satz }, Is.EqualTo(new { Steuerklasse = 1, Satz = 19m }));
            Assert.That(artikel.Staffelpreise, Is.EqualTo(new Dictionary<int, decimal> { { 5, 9m } }));
            Assert.That(artikel.DescribeHtml(sprachen[0]), Is.EqualTo("<p>Beschreibung</p>"));
            // The stock must match what the stock view's helper gives for the article, and the
            // stock row above makes it positive.
            Assert.That(artikel.Lagerbestand, Is.EqualTo(Table.VLagerbestandEx.GetLagerbestand(wawi, artikel)).And.GreaterThan(0m));

            // The values come in their nSort order.
            Assert.That(artikel.Eigenschaften.Select(e => e.Bezeichnung + ":" + string.Join(",", e.Values.Select(w => w.Attributes["CName"]))), Is.EqualTo(new[] { "Farbe:rot,blau" }));
            // Each child takes the parent's description, and its single value equals the matching
            // value of the parent's variation.
            Assert.That(artikel.Children.Select(c => new { c.Id, c.MasterArtikelId, c.Sku, c.Ean, c.Preis, c.Brutto, Text = c.DescribeHtml(sprachen[0]), Wert = c.Werte.Single() }), Is.EqualTo(new[]
            {
                new { Id = id + 1, MasterArtikelId = (long)id, Sku = "A" + (id + 1), Ean = "96385074", Preis = 11m, Brutto = 13.09m, Text = "<p>Beschreibung</p>", Wert = artikel.Eigenschaften[0].Values[0] },
                new { Id = id + 2, MasterArtikelId = (long)id, Sku = "A" + (id + 2), Ean = (string)null, Preis = 12m, Brutto = 14.28m, Text = "<p>Beschreibung</p>", Wert = artikel.Eigenschaften[0].Values[1] }
            }));
            // The cross-selling article's link back resolves to the article built in the same pass.
            Assert.That(artikel.Querverweise.Single().Id, Is.EqualTo(id + 3));
            Assert.That(artikel.Querverweise.Single().Querverweise.Single(), Is.SameAs(artikel));
            // ToString gives the article number, the name and the key.
            Assert.That(parent.ToString(), Is.EqualTo($"A{id} Artikel {id} (kArtikel {id})"));
        }

        [Test]
        public void CreateArtikel_StaticOverloadAndUpdateArtikel_FillTheGivenArticleAlike()
        {
            // VKNetto 20 with the default 19% gives a gross of 20 × 1.19 = 23.8.
            var row = Row(id, r => r.VKNetto = 20);
            var existing = new Artikel { Name = "alt" };

            // The existing name "alt" must be overwritten with the row's name.
            row.UpdateArtikel(wawi, unicorn, shop, sprachen, existing, null);
            var created = Table.TArtikel2.CreateArtikel(wawi, unicorn, shop, row, sprachen, null);

            Assert.That(new { existing.Id, existing.Name, existing.Preis, existing.Brutto }, Is.EqualTo(new { Id = id, Name = "Artikel " + id, Preis = 20m, Brutto = 23.8m }));
            // The static overload must fill a new article with the same values that UpdateArtikel
            // put into the given one.
            Assert.That(new { created.Id, created.Name, created.Preis, created.Brutto }, Is.EqualTo(new { existing.Id, existing.Name, existing.Preis, existing.Brutto }));
        }

        [Test]
        public void ChangeAndMinimumArticle_ChangeHasLinksAndChildrenButNoCrossSelling_MinimumOnlyItsOwnValues()
        {
            var row = Row(id);
            Row(id + 1, r => r.VaterArtikel = id);
            Row(id + 2);
            wawi.Insert(new Table.TXSell { Artikel = id, XSellArtikel = id + 2, XSellGruppe = 1 });
            // The url entry becomes VideoUrl, the pdf entry becomes the only MedienDateienList
            // item under its file name, and the picture entry becomes neither.
            wawi.Insert(new Table.TMedienDatei { Artikel = id, Typ = "url", URL = "https://video.example/a", Pfad = "https://video.example/a" });
            wawi.Insert(new Table.TMedienDatei { Artikel = id, Typ = "pdf", URL = "sonstige_dokumente/anleitung.pdf", Pfad = @"D:\wawi\images\sonstiges_dokument\anleitung.pdf", Sort = 1 });
            wawi.Insert(new Table.TMedienDatei { Artikel = id, Typ = "bild", URL = "Bilder/a.jpg", Sort = 2 });
            // Its pictures (the first two of three taken) and an attribute.
            Sql("INSERT INTO tArtikelBild (kArtikel, cPfad, nNr) VALUES (@p0, 'c.jpg', 3), (@p0, 'a.jpg', 1), (@p0, 'b.jpg', 2)", id);
            Sql("INSERT INTO tattribut (kArtikel, kInt, nPos) VALUES (@p0, @p1, 1)", id, id + 5);

            // Both kinds are built from the same row with the same arguments, so any difference
            // between them comes from the kind alone.
            var change = Table.TArtikel2.CreateChangeArtikel(wawi, unicorn, shop, row, sprachen, null, 2);
            var minimum = Table.TArtikel2.CreateMinimumArtikel(wawi, unicorn, shop, row, sprachen, null, 2);

            Assert.That(change.Children.Select(c => c.Id), Is.EqualTo(new[] { id + 1 }));
            Assert.That(change.VideoUrl, Is.EqualTo("https://video.example/a"));
            Assert.That(change.MedienDateienList.Select(m => m.Type + ":" + m.Name), Is.EqualTo(new[] { "pdf:anleitung.pdf" }));
            // The change article has no cross-selling, even though a tXSell row exists.
            Assert.That(change.Querverweise, Is.Empty);
            Assert.That(new[] { change.ImagesPfad, minimum.ImagesPfad }, Is.All.EqualTo(new[] { "a.jpg", "b.jpg" }));
            Assert.That(minimum.ArtikelAttribute.Select(a => (int)a.id), Is.EqualTo(new[] { id + 5 }));
            // The minimum article keeps its key and price but has no video and no children.
            Assert.That(new { minimum.Id, minimum.Preis, minimum.VideoUrl, Children = minimum.Children.Count }, Is.EqualTo(new { Id = id, Preis = 10m, VideoUrl = (string)null, Children = 0 }));
        }

        [Test]
        public void Update_WritesTheShopsArticleBackIntoItsWawiRow()
        {
            Row(id);
            var artikel = new Artikel { Id = id, Name = "Neu", Sku = "N-1", Ean = "4006381333931", Preis = 12.5m };

            // Update writes the name, SKU, EAN and net price into the row with the article's key;
            // the row's MwSt of 19 stays.
            Table.TArtikel2.Update(wawi, shop, artikel);
            // There is no row under id + 9: the update writes nothing and does not throw.
            Table.TArtikel2.Update(wawi, shop, new Artikel { Id = id + 9, Name = "keine Zeile" });

            var row = TableObject.ReadById<Table.TArtikel2>(wawi, id);
            // VKNetto and MwSt are compared as double and float, the types of those columns.
            Assert.That(new { row.Name, row.ArtNr, row.Barcode, row.VKNetto, row.MwSt }, Is.EqualTo(new { Name = "Neu", ArtNr = "N-1", Barcode = "4006381333931", VKNetto = 12.5, MwSt = 19f }));
            // The update also sets the row's modification time.
            Assert.That(row.Mod, Is.Not.Null);
            Assert.That(TableObject.ReadById<Table.TArtikel2>(wawi, id + 9), Is.Null);
        }

        [Test]
        public void Konfigartikel_TheArticlesOfItsConfigurationGroupsInTheirOrder()
        {
            var row = Row(id);
            Row(id + 1, r => r.VKNetto = 3);
            Row(id + 2, r => r.VKNetto = 4);
            // Derived like gruppe but offset by 5000, so it gives a separate key per test.
            var konfiggruppe = id % 100000 + 5000;
            wawi.Insert(new Table.TArtikelkonfiggruppe { Artikel = id, Konfiggruppe = konfiggruppe, Sort = 1 });
            // id + 2 has nSort 1 and id + 1 has nSort 2, so Konfigartikel must follow nSort and
            // not key order.
            Sql("INSERT INTO tKonfigItem (kKonfigGruppe, kArtikel, nSort) VALUES (@p0, @p1, 2), (@p0, @p2, 1)", konfiggruppe, id + 1, id + 2);

            var artikel = row.CreateArtikel(wawi, unicorn, shop, sprachen, null);

            Assert.That(artikel.Konfigartikel.Select(k => new { k.Id, k.Preis }), Is.EqualTo(new[] { new { Id = id + 2, Preis = 4m }, new { Id = id + 1, Preis = 3m } }));
        }

        [Test]
        public void LoadVakos_HandsEachChildOfTheArticleToTheCaller_InTheirOrder()
        {
            Row(id);
            // The Sort values are the reverse of key order, so the result lists id + 2 before id +
            // 1.
            Row(id + 1, r => { r.VaterArtikel = id; r.Sort = 2; });
            Row(id + 2, r => { r.VaterArtikel = id; r.Sort = 1; });
            var vakos = new List<VakoArtikel>();

            Table.TArtikel2.LoadVakos(wawi, unicorn, shop, new Artikel { Id = id }, vakos.Add, null, null);
            // id + 1 has no children, so this call adds nothing.
            Table.TArtikel2.LoadVakos(wawi, unicorn, shop, new Artikel { Id = id + 1 }, vakos.Add, null, null);

            Assert.That(vakos.Select(v => new { v.Id, v.MasterArtikelId, v.Sku }), Is.EqualTo(new[]
            {
                new { Id = id + 2, MasterArtikelId = (long)id, Sku = "A" + (id + 2) }, new { Id = id + 1, MasterArtikelId = (long)id, Sku = "A" + (id + 1) }
            }));
        }

        [Test]
        public void CreateArtikel_VariationsWithoutChildrenInTheWawi_OneChildPerCombinationWithItsValuesAndSurcharges()
        {
            var row = Row(id, r => r.Name = "Shirt");
            // blau has an empty ArtNr, so its part of the SKU is the value name; the surcharges
            // add to the net price.
            Variation(id, "Farbe", 1, ("rot", "R", 0m), ("blau", "", 1.5m));
            Variation(id, "Größe", 2, ("S", "S", 0m), ("M", "M", 2m));

            var vakos = row.CreateArtikel(wawi, unicorn, shop, sprachen, null).Children;

            // For blau M the net is 10 + 1.5 + 2 = 13.5 and the gross is 13.5 × 1.19 = 16.065,
            // shown as 16.07; the children come in the order of the combinations.
            Assert.That(vakos.Select(v => $"{v.Sku}|{v.Name}|{v.Preis:0.##}|{v.Brutto:0.00}|{v.MasterArtikelId}|{string.Join(",", v.Werte.Select(w => w.Attributes["CName"]))}"), Is.EqualTo(new[]
            {
                $"A{id}-R-S|Shirt rot S|10|11.90|{id}|rot,S", $"A{id}-R-M|Shirt rot M|12|14.28|{id}|rot,M", $"A{id}-blau-S|Shirt blau S|11.5|13.69|{id}|blau,S",
                $"A{id}-blau-M|Shirt blau M|13.5|16.07|{id}|blau,M"
            }));
        }

        [Test]
        public void InheritCategories_ChildrenWithoutCategoriesGetTheArticles()
        {
            var kategorie = new Node<Kategorie>(new Kategorie(3));
            var eigene = new Node<Kategorie>(new Kategorie(4));
            // The first child has no categories and the second has its own.
            var artikel = new Artikel { Categories = { kategorie }, Children = { new VakoArtikel(), new VakoArtikel { Categories = { eigene } } } };

            Table.TArtikel2.InheritCategories(artikel);

            // Only the empty child takes the article's category; the other keeps its own.
            Assert.That(artikel.Children.Select(c => c.Categories.Single()), Is.EqualTo(new[] { kategorie, eigene }));
        }

        [Test]
        public void GetEan_TakesOnlyCodesWhoseCheckDigitHolds_IsbnAsEan13()
        {
            Row(id);
            var artikel = new Artikel { Id = id };
            // Writes the three code columns of the row and reads the EAN that GetEan derives from
            // them.
            string Ean(string barcode, string upc = null, string isbn = null)
            {
                Sql("UPDATE tArtikel SET cBarCode = @p1, cUPC = @p2, cISBN = @p3 WHERE kArtikel = @p0", id, barcode, upc, isbn);
                return Table.TArtikel2.GetEan(wawi, artikel, new ShopSettings()).Value;
            }

            // EAN-13 (the comment's example), EAN-8, UPC-12, EAN-14; spaces and dashes are left out.
            Assert.That(Ean("4006381333931"), Is.EqualTo("4006381333931"));
            Assert.That(Ean("4006-3813 33931"), Is.EqualTo("4006381333931"));
            Assert.That(Ean("96385074"), Is.EqualTo("96385074"));
            Assert.That(Ean("036000291452"), Is.EqualTo("036000291452"));
            // The 14-digit code is checked like the others.
            Assert.That(Ean("14006381333938"), Is.EqualTo("14006381333938"));
            // A wrong check digit or length is refused; then the UPC, then the ISBN counts.
            Assert.That(new[] { Ean("4006381333932"), Ean("96385075"), Ean("036000291453"), Ean("14006381333937"), Ean("400638133393"), Ean(null) }, Is.All.Null);
            // When the barcode fails, a valid UPC is taken.
            Assert.That(Ean("4006381333932", upc: "036000291452"), Is.EqualTo("036000291452"));
            // ISBN-13 as it is, ISBN-10 (also with X as check character) as its ISBN-13; wrong ones are refused.
            Assert.That(Ean("", isbn: "978-3-16-148410-0"), Is.EqualTo("9783161484100"));
            // The ISBN-10 becomes 978 plus its first nine digits with a new check digit:
            // 978030640615 has a weighted sum of 93, and 100 − 93 gives 7.
            Assert.That(Ean("", isbn: "0-306-40615-2"), Is.EqualTo("9780306406157"));
            Assert.That(Ean("", isbn: "0-8044-2957-x"), Is.EqualTo("9780804429573"));
            // An X anywhere but the last place of an ISBN-10, or an X in an ISBN-13, is refused.
            Assert.That(new[] { Ean("", isbn: "978-3-16-148410-1"), Ean("", isbn: "0-306-40615-3"), Ean("", isbn: "0-306-4061X-2"), Ean("", isbn: "97831614841X0") }, Is.All.Null);
            // An unknown article gives a null value, even with null settings.
            Assert.That(Table.TArtikel2.GetEan(wawi, new Artikel { Id = id + 9 }, null).Value, Is.Null);
        }

        [Test]
        public void Steuer_RateOfTheTaxClassInTheDeliveryCountrysZone_ElseTheArticlesOwn()
        {
            // The three tax tables start empty for this connection, so only the zones below exist.
            Shadow(wawi, "tsteuerzone", "tsteuerzoneland", "tsteuersatz");
            Row(id, r => { r.Steuerklasse = 2; r.MwSt = 7; });
            var artikel = new Artikel { Id = id };
            long Zone(string name, string iso)
            {
                Sql("INSERT INTO tsteuerzone (cName) VALUES (@p0)", name);
                // MAX works here because the shadowed table holds only the rows this test inserts.
                var zone = Convert.ToInt64(wawi.Scalar("SELECT MAX(kSteuerzone) FROM tsteuerzone"));
                Sql("INSERT INTO tsteuerzoneland (kSteuerzone, cISO) VALUES (@p0, @p1)", zone, iso);
                return zone;
            }
            var ch = Zone("Schweiz", "CH");
            Zone("Österreich", "AT");
            // The article has class 2, so in CH it gets 2.5; the class 1 rate of 8.1 must not be
            // taken.
            wawi.Insert(new Table.TSteuersatz { Steuerzone = (int)ch, Steuerklasse = 2, Steuersatz = 2.5f, Prio = 1 });
            wawi.Insert(new Table.TSteuersatz { Steuerzone = (int)ch, Steuerklasse = 1, Steuersatz = 8.1f, Prio = 1 });

            string Steuer(string iso)
            {
                var steuer = Table.TArtikel2.GetSteuer(wawi, shop, new Land { ISO = iso }, artikel);
                return $"{steuer.Steuerklasse}/{steuer.Steuerzone}/{steuer.Satz:0.##}";
            }

            // The result shows class, zone key and rate.
            Assert.That(Steuer("CH"), Is.EqualTo($"2/{ch}/2.5"));
            // A zone without a rate for the class, and a country without a zone: the article's own tax.
            Assert.That(new[] { Steuer("AT"), Steuer("US") }, Is.EqualTo(new[] { "2/0/7", "2/0/7" }));
            var standard = Table.TArtikel2.GetDefaultSteuer(wawi, artikel);
            Assert.That(new { standard.Steuerklasse, standard.Satz }, Is.EqualTo(new { Steuerklasse = 2, Satz = 7m }));
            // An unknown article has no default tax.
            Assert.That(Table.TArtikel2.GetDefaultSteuer(wawi, new Artikel { Id = id + 9 }), Is.Null);
        }

        [Test]
        public void Sonderpreis_ActiveOnesOnly_TheShopsOwnBeforeTheMainShops_EndDateIfLimitedByDate()
        {
            Row(id);
            Row(id + 1);
            Row(id + 2);
            Row(id + 3);
            var ende = DateTime.Today.AddDays(2);
            // Header with main shop (kShop 0) price 9 and an end date; the next statement adds a
            // shop 7 price of 8 to the same header.
            SpecialPrice(id, 9m, 0, ende: ende);
            Sql("INSERT INTO tSonderpreise (kArtikelSonderpreis, kKundengruppe, kShop, fNettoPreis) SELECT kArtikelSonderpreis, @p1, 7, 8 FROM tArtikelSonderpreis WHERE kArtikel = @p0", id, gruppe);
            // Without an end date, the date part of the result stays empty.
            SpecialPrice(id + 1, 9m, 0);
            // This one ended yesterday, so it no longer counts.
            SpecialPrice(id + 2, 7m, 7, ende: DateTime.Today.AddDays(-1));
            // An inactive price and a quantity-limited price with 0 left; neither counts, so the
            // result is 0.
            SpecialPrice(id + 3, 7m, 7, aktiv: false);
            SpecialPrice(id + 3, 6m, 7, istAnzahl: true, anzahl: 0);

            // Gives the net special price and its end date as "price/date", for example "9/" when
            // there is no end date.
            string Sonderpreis(int artikel) =>
                $"{Table.TArtikel2.GetNettoSonderpreis(wawi, unicorn, shop, new Artikel { Id = artikel }):0.##}/{Table.TArtikel2.GetSonderpreisDatum(wawi, new Artikel { Id = artikel }):d}";

            Assert.That(new[] { Sonderpreis(id), Sonderpreis(id + 1), Sonderpreis(id + 2), Sonderpreis(id + 3) },
                Is.EqualTo(new[] { $"8/{ende:d}", "9/", "0/", "0/" }));
            // Another shop takes the main shop's price.
            shop.Id = 8;
            // The date comes with the main shop's price.
            Assert.That(Sonderpreis(id), Is.EqualTo($"9/{ende:d}"));
        }
    }
}
