/*
 * Runs the table classes end to end against a live Wawi connection. Each test builds typed row
 * objects and writes them with Insert, then reads them back through the class's own static lookups
 * or GetById. It removes them again, so later runs start from the same data. A new
 * DatabaseConnector is opened before each test and disposed after it, and most tests end with
 * RoundTrip, the shared insert, read, update and delete cycle. Fixed foreign keys come from Key
 * and text values from Unique, both imported from TestDatabase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Draderel.Common.Database;
using Draderel.Interface;
using Draderel.Tools.Database;
using Draderel.Wawi.CYLATRO.Table;
using Draderel.Wawi.JTL.NewTable;
using NUnit.Framework;
using static Draderel.Tests.TestDatabase;

namespace Draderel.Tests
{
    /// <summary>
    /// The NewTable and CYLATRO table classes on the Wawi database (MariaDB): per registration and property style a
    /// real class reads, inserts, updates and deletes a row; then the rules of the base (names to columns, conditions,
    /// NULL, keys). Rows carry unique values, so the tests run in any order and again.
    /// </summary>
    public class NewTableTests
    {
        /// <summary>
        /// Connection of the current test only; Connect replaces it and Disconnect disposes it, so
        /// no connection object is shared between tests.
        /// </summary>
        private DatabaseConnector wawi;

        [SetUp]
        public void Connect() => wawi = new DatabaseConnector(new WawiLogin());

        [TearDown]
        public void Disconnect() => wawi.Dispose();

        /// <summary>Inserts the row, reads it back by its generated key, updates it and deletes it.</summary>
        private void RoundTrip<T>(T row, Func<T, object> value, Action<T> change) where T : TableObject, new()
        {
            // value must project the columns under test into one comparable object, and change
            // must alter at least one of them, or the "update changed the row" assertion fails.
            row.Insert(wawi);
            Assert.That(row.Id, Is.GreaterThan(0), "generated key");
            // The new T serves only as the entry point for GetById; read is a separate object, so
            // equal projections show the data came back from the database and not from row.
            var read = new T().GetById(wawi, row.Id);
            Assert.That(value(read), Is.EqualTo(value(row)), "read back");
            change(read);
            // Update and Delete take no connection, so they work on the object obtained through
            // GetById.
            read.Update();
            var updated = new T().GetById(wawi, row.Id);
            Assert.That(value(updated), Is.EqualTo(value(read)), "updated");
            Assert.That(value(updated), Is.Not.EqualTo(value(row)), "update changed the row");
            updated.Delete();
            // After Delete, a lookup of the same key is expected to return null rather than throw.
            Assert.That(new T().GetById(wawi, row.Id), Is.Null, "deleted");
        }

        [Test]
        public void R0_AutoProperties_MapEveryColumnOfTheTable()
        {
            var name = Unique("Bank");
            // The projection concatenates BankName, Kunde and IBAN, for example name + "7" +
            // "DE00", so setting Kunde to 8 changes the compared string.
            RoundTrip(new TKontodaten { Kunde = 7, BankName = name, IBAN = "DE00" }, k => k.BankName + k.Kunde + k.IBAN, k => k.Kunde = 8);
            // Load reads the whole table; once RoundTrip has deleted its row, no row with this
            // bank name may remain.
            Assert.That(TableObject.Load<TKontodaten>(wawi).Any(k => k.BankName == name), Is.False);
        }

        [Test]
        public void R1_AddColumnOfProperties_DeliveryAddressFoundForTheOrdersCustomer()
        {
            var kunde = Key(100000);
            var address = new TLieferadresse { Kunde = kunde, Name = "Muster", PLZ = "12345", Ort = "Ort" };
            address.Insert(wawi);
            // GetAnschrift receives only an order carrying the customer key, so the address must
            // be found through KundenId alone.
            var anschrift = TLieferadresse.GetAnschrift(wawi, new Bestellung { KundenId = kunde });
            Assert.That(new[] { anschrift.Name, anschrift.PLZ, anschrift.Ort }, Is.EqualTo(new[] { "Muster", "12345", "Ort" }));
            // The second address for the same customer goes through the full cycle while the first
            // one still exists.
            RoundTrip(new TLieferadresse { Kunde = kunde, Name = "Zwei" }, a => a.Name, a => a.Name = "Drei");
            // The first address did not go through RoundTrip, so it is removed here.
            address.Delete();
        }

        /// <summary>
        /// The projection joins Beschreibung with FeldTyp, so the update turns the trailing 3 into
        /// 4.
        /// </summary>
        [Test]
        public void R2_TableColumns_Attribut() =>
            RoundTrip(new TAttribut { Beschreibung = Unique("Farbe"), FeldTyp = 3, IstStandard = 1 }, a => a.Beschreibung + a.FeldTyp, a => a.FeldTyp = 4);

        [Test]
        public void R3_ColumnInfo_CustomerGroupsAreReadAll()
        {
            var name = Unique("Gruppe");
            var group = new TKundenGruppe { Name = name, Rabatt = 2.5m, NettoPreise = 1 };
            group.Insert(wawi);
            // GetAll returns every group; Single on the unique name fails if the insert was lost
            // or duplicated.
            var read = TKundenGruppe.GetAll(wawi).Single(g => g.Name == name);
            // Id must match the key that Insert assigned to group.
            Assert.That(new object[] { read.Id, read.Rabatt, read.NettoPreise }, Is.EqualTo(new object[] { group.Id, 2.5m, (byte)1 }));
            RoundTrip(new TKundenGruppe { Name = Unique("Gruppe") }, g => g.Name, g => g.Name = Unique("Neu"));
            group.Delete();
        }

        [Test]
        public void R4_DelegateColumns_CategoryMarkersOfAShopAreDeleted()
        {
            var shop = Key(100000);
            var marker = new TKategorieShop { Kategorie = 11, Shop = shop, Inet = "N" };
            marker.Insert(wawi);
            RoundTrip(new TKategorieShop { Kategorie = 12, Shop = shop, Inet = "N" }, k => k.Inet, k => k.Inet = "OK");
            // After RoundTrip deleted its own row, only the marker is left for the shop; GetAsList
            // takes a textual condition built here from the numeric key.
            Assert.That(TKategorieShop.GetAsList(wawi, "kShop = " + shop).Single().Kategorie, Is.EqualTo(11));
            // DeleteAllKategorie works from the shop's Id, so the TShop needs nothing else set.
            TKategorieShop.DeleteAllKategorie(wawi, new TShop { Id = shop });
            Assert.That(TKategorieShop.GetAsList(wawi, "kShop = " + shop), Is.Empty);
        }

        [Test]
        public void R5_TextSetters_ManufacturerFoundByName()
        {
            var name = Unique("Hersteller");
            var hersteller = new THersteller { Name = name, Homepage = "http://example.invalid", Sort = 3 };
            hersteller.Insert(wawi);
            // GetHersteller is called by name here and by key in the next line; both must reach
            // the same row.
            Assert.That(THersteller.GetHersteller(wawi, name).Homepage, Is.EqualTo("http://example.invalid"));
            Assert.That(THersteller.GetHersteller(wawi, hersteller.Id).Name, Is.EqualTo(name));
            // The projection joins Name and Sort, so changing Sort from 1 to 2 changes the last
            // character.
            RoundTrip(new THersteller { Name = Unique("H"), Sort = 1 }, h => h.Name + h.Sort, h => h.Sort = 2);
            hersteller.Delete();
        }

        [Test]
        public void R6_RegisterColumnByPropertyOrColumnName()
        {
            // Two classes whose columns are registered in different ways each go through a full
            // cycle.
            RoundTrip(new TAdresse { Kunde = 5, Name = Unique("Adresse"), Standard = 1 }, a => a.Name + a.Standard, a => a.Standard = 0);
            // Arrays are compared element by element, so the change of Steuersatz from 19 to 7 is
            // enough to differ.
            RoundTrip(new TSteuersatz { Steuerzone = 3, Steuerklasse = 1, Steuersatz = 19m }, s => new object[] { s.Steuersatz, s.Steuerzone }, s => s.Steuersatz = 7m);
        }

        [Test]
        public void R7_ColumnFields_OptionValueAndQueue()
        {
            var key = Unique("Option");
            // The option object is not kept, so its row is removed at the end by a direct DELETE
            // on cKey.
            new TOptions { Key = key, Value = "an" }.Insert(wawi);
            Assert.That(TOptions.GetValue(wawi, key), Is.EqualTo("an"));
            // The queue row reuses the option key as its Name; Action holds the int of the enum
            // value, and the update switches it to another member.
            RoundTrip(new TQueue { Shop = 1, Name = key, Action = (int)ActionValue.DeleteArticle, Wert = 42 }, q => q.Name + q.Action, q => q.Action = (int)ActionValue.UpdateArticle);
            wawi.Execute("DELETE FROM tOptions WHERE cKey = @key", new Dictionary<string, object> { { "key", key } });
        }

        [Test]
        public void R8_WawiColumns_LanguageFoundByIso()
        {
            // Only the first five characters of the unique text are used as the ISO2 value.
            var iso = Unique("x").Substring(0, 5);
            var language = new TSpracheUsed { ISO = "xxx", ISO2 = iso, NameDeu = "Testisch", Kultur = "de-DE" };
            language.Insert(wawi);
            // FindByIso searches by the Sprache's ISO, which carries the inserted ISO2 value; the
            // result exposes the row's ISO as ISO639 and NameDeu as Deutsch.
            var sprache = TSpracheUsed.FindByIso(wawi, new Sprache { ISO = iso });
            Assert.That(new[] { sprache.ISO639, sprache.Deutsch }, Is.EqualTo(new[] { "xxx", "Testisch" }));
            // Suffix + Code + VPE concatenates to a string ending in "1True", and switching VPE
            // turns it into "1False".
            RoundTrip(new TZustand { Suffix = Unique("Z"), Code = 1, VPE = true }, z => z.Suffix + z.Code + z.VPE, z => z.VPE = false);
            language.Delete();
        }

        [Test]
        public void R9_NewColumnWithPrimaryKey_PaymentMethodAndPayment()
        {
            var art = new TZahlungsart { Name = Unique("Vorkasse"), Prioritaet = 1 };
            art.Insert(wawi);
            Assert.That(TZahlungsart.GetZahlungsart(wawi, art.Id).Name, Is.EqualTo(art.Name));
            // The payment refers to the new payment method through art.Id; changing Betrag from
            // 9.95 to 10 changes the projected array.
            RoundTrip(new TZahlung { Name = Unique("Zahlung"), Betrag = 9.95m, Zahlungsart = art.Id, Datum = new DateTime(2024, 5, 6) },
                z => new object[] { z.Name, z.Betrag, z.Datum }, z => z.Betrag = 10m);
            art.Delete();
            // After the method is deleted, the key lookup is expected to return null.
            Assert.That(TZahlungsart.GetZahlungsart(wawi, art.Id), Is.Null);
        }

        /// <summary>
        /// The projection packs three keys into one number, 3*100 + 4*10 + 5 = 345, and 346 once
        /// Shop is 6; this works because each value stays below 10.
        /// </summary>
        [Test]
        public void R10_CylatroColumnsList_MapsColumnsToPropertiesInOrder() =>
            RoundTrip(new TArtikelSichtbarkeit { Artikel = 3, KundenGruppe = 4, Shop = 5 }, s => s.Artikel * 100 + s.KundenGruppe * 10 + s.Shop, s => s.Shop = 6);

        [Test]
        public void D_Indexer_ArticleNameIsTheNewestPlatformsOtherThanTheArticles()
        {
            var artikel = new Artikel { Id = Key(100000), Name = "Stammname" };
            // Two descriptions for the same article, shop 2 and language 1, that differ in
            // platform; only one of them has a name other than the article's own name.
            var rows = new[] { new TArtikelBeschreibung { Artikel = artikel.Id, Shop = 2, Sprache = 1, Plattform = 1, Name = "Shopname" },
                new TArtikelBeschreibung { Artikel = artikel.Id, Shop = 2, Sprache = 1, Plattform = 2, Name = "Stammname" } };
            foreach (var row in rows)
            {
                row.Insert(wawi);
            }
            // The expected result is the row named "Shopname", whose Name differs from the
            // article's Name.
            Assert.That(TArtikelBeschreibung.GetArtikelName(wawi, artikel, 2, new Sprache { ID = 1 }).Name, Is.EqualTo("Shopname"));
            // No description exists for language 9, so the lookup returns null.
            Assert.That(TArtikelBeschreibung.GetArtikelName(wawi, artikel, 2, new Sprache { ID = 9 }), Is.Null);
            RoundTrip(new TArtikelBeschreibung { Artikel = artikel.Id, Name = "Alt" }, b => b.Name, b => b.Name = "Neu");
            foreach (var row in rows)
            {
                row.Delete();
            }
        }

        [Test]
        public void E_TypedGetters_CurrencyRateByIso()
        {
            // The first three characters of the unique text serve as the currency code.
            var iso = Unique("").Substring(0, 3);
            var waehrung = new TWaehrung { Name = "Test", Faktor = 1.25m };
            // cISO is set through the indexer by column name rather than through a property.
            waehrung["cISO"] = iso;
            waehrung.Insert(wawi);
            // GetKurs returns a double; 1.25 is exact in binary, so the decimal factor compares
            // equal without tolerance.
            Assert.That(TWaehrung.GetKurs(wawi, new Waehrung { ISO = iso }), Is.EqualTo(1.25d));
            RoundTrip(new TWaehrung { Name = Unique("W"), Faktor = 2m }, w => new object[] { w.Name, w.Faktor }, w => w.Faktor = 3m);
            waehrung.Delete();
        }

        [Test]
        public void Conditions_NotEqualKeepsNullRows_NullValueComparesWithIsNull()
        {
            var artikel = Key(100000);
            var named = new TArtikelBeschreibung { Artikel = artikel, Name = "A" };
            var unnamed = new TArtikelBeschreibung { Artikel = artikel, Name = null };
            named.Insert(wawi);
            unnamed.Insert(wawi);
            // NotEqual on "A" is expected to return the row with a NULL name as well, which a
            // plain SQL <> comparison would drop.
            var notA = TableObject.Get<TArtikelBeschreibung>(wawi, new Condition { { "Artikel", artikel }, { "Name", "A", Comparison.NotEqual } }).ToList();
            // A null value in the condition must be compared with IS NULL, so only the unnamed row
            // matches.
            var noName = TableObject.Get<TArtikelBeschreibung>(wawi, new Condition { { "Artikel", artikel }, { "Name", null } }).ToList();
            // Sorting Name descending with 1 as the row count returns the named row, because
            // MariaDB orders NULL below "A" and so puts it last in descending order.
            var sorted = TableObject.Get<TArtikelBeschreibung>(wawi, new Condition { { "Artikel", artikel } }, new SortDefinition { { "Name", SortOrder.Descending } }, 1).ToList();
            Assert.That(notA.Select(b => b.Id), Is.EqualTo(new[] { unnamed.Id }));
            Assert.That(noName.Select(b => b.Id), Is.EqualTo(new[] { unnamed.Id }));
            Assert.That(sorted.Select(b => b.Id), Is.EqualTo(new[] { named.Id }));
            named.Delete();
            unnamed.Delete();
        }

        [Test]
        public void NullColumns_ReadAsTheDefaultOfTheirType()
        {
            // Name and Datum are written as NULL, while Betrag and Bestellung are never set.
            var zahlung = new TZahlung { Name = null, Datum = null };
            zahlung.Insert(wawi);
            var read = new TZahlung().GetById(wawi, zahlung.Id);
            // The NULL string and date come back as null, and the decimal and int columns as 0m
            // and 0.
            Assert.That(new object[] { read.Name, read.Datum, read.Betrag, read.Bestellung }, Is.EqualTo(new object[] { null, null, 0m, 0 }));
            read.Delete();
        }

        [Test]
        public void Keys_EachInsertGetsItsOwn_SaveInsertsNewAndUpdatesExistingRows()
        {
            // Create binds the object to the connection, so Save can later choose on its own
            // between inserting and updating.
            var first = TableObject.Create<TLogistik>(wawi);
            first.Name = Unique("Logistik");
            // First Save on an object without a key inserts it.
            first.Save();
            var second = new TLogistik { Name = first.Name };
            second.Insert(wawi);
            // Keys are generated in ascending order, so the later insert gets the larger Id.
            Assert.That(second.Id, Is.GreaterThan(first.Id));
            first.URL = "http://tracking.invalid";
            // The second Save on the same object must update its row, not insert another.
            first.Save();
            // Both rows share the name; only the first has the URL, and EquivalentTo ignores
            // order.
            Assert.That(TableObject.Load<TLogistik>(wawi).Where(l => l.Name == first.Name).Select(l => l.URL), Is.EquivalentTo(new[] { "http://tracking.invalid", null }));
            first.Delete();
            second.Delete();
        }

        [Test]
        public void TemplateQuery_ConditionsAndNextResult_ArticleCountOfAShop()
        {
            var shop = Key(100000);
            foreach (var artikel in new[] { 1, 2 })
            {
                // Two article rows for the same shop make the expected count 2.
                new TArtikelShop { Artikel = artikel, Shop = shop, Inet = "0" }.Insert(wawi);
            }
            Assert.That(TArtikelShop.GetArtikelCount(wawi, new WawiShop { WawiShopId = shop }), Is.EqualTo(2));
            // The inserted objects were not kept, so the rows are removed by direct SQL; the count
            // for the now empty shop must then be 0.
            wawi.Execute("DELETE FROM tArtikelShop WHERE Shop = @shop", new Dictionary<string, object> { { "shop", shop } });
            Assert.That(TArtikelShop.GetArtikelCount(wawi, new WawiShop { WawiShopId = shop }), Is.EqualTo(0));
        }
    }
}
