/*
 * Tests the price, stock, reservation, currency and tax-zone helpers of the two Wawi table
 * generations, Table and NewTable. Open gives each test a fresh Wawi connector, a Unicorn
 * connector that the price helpers take as an argument, and an article key id. A test may also use
 * id + 1 as a second article. Close deletes the rows of both articles from every listed table and
 * then disposes both connectors. Sql and Insert bind their values in order to @p0, @p1 and so on.
 * ShopOfGroup both writes the article-to-group row and returns a shop selling to that group, so
 * each price test pairs its shop with an assignment row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;
using Draderel.Interface;
using Draderel.Tools.Database;
using NUnit.Framework;
using NewTable = Draderel.Wawi.JTL.NewTable;
using Table = Draderel.Wawi.JTL.Table;
using static Draderel.Tests.TestDatabase;

namespace Draderel.Tests
{
    /// <summary>
    /// Prices, stock, reservations, currencies and tax zones of both Wawi generations on the Wawi database (MariaDB).
    /// Each test works on an article number of its own; tables whose every row counts (customer groups, currencies,
    /// tax zones) are shadowed by empty temporary tables of the same name for the test's connection.
    /// </summary>
    public class WawiPriceTests
    {
        /// <summary>
        /// Every table a test may write article rows into. Close clears each one for id and id + 1,
        /// so a table that a new test writes to must be listed here, or its rows stay behind after
        /// the run.
        /// </summary>
        private static readonly string[] ArticleTables =
        {
            "tPreise", "tPreis", "tartikelkundengruppe", "tArtikel", "tartikelext", "dWarenlagerInfoWETT", "tArtikelLokaleVariAuspraegungWETT",
            "dKommissionierlagerTEILPIWk_WarenLagerPlatzh", "dWarenLagerPlatzWETT", "vLagerbestandEx", "dmhArticle", "tReserviert", "VArtikelNamen"
        };

        private DatabaseConnector wawi;
        private DatabaseConnector unicorn;
        private int id;

        [SetUp]
        public void Open()
        {
            wawi = new DatabaseConnector(new WawiLogin());
            unicorn = new DatabaseConnector(new UnicornLogin());
            id = Key(100000000);
        }

        [TearDown]
        public void Close()
        {
            // Price details carry no article column, so they are removed through a join on tPreis.
            // This must run before the loop deletes the tPreis rows, because afterwards the join
            // would find nothing.
            wawi.Execute("DELETE d FROM tPreisDetail d JOIN tPreis p ON p.kPreis = d.kPreis WHERE p.kArtikel IN (@p0, @p1)", Parameters(id, id + 1));
            foreach (var table in ArticleTables)
            {
                // The table names come from the fixed list above and are spliced into the text;
                // only the two article keys are parameters.
                wawi.Execute($"DELETE FROM {table} WHERE kArtikel IN (@p0, @p1)", Parameters(id, id + 1));
            }
            wawi.Dispose();
            unicorn.Dispose();
        }

        private void Sql(string sql, params object[] values) => wawi.Execute(sql, Parameters(values));

        /// <summary>
        /// Runs an insert and returns the auto-increment key read from the same command. It is used
        /// where later rows must point at the new row, as tPreisDetail points at tPreis.
        /// </summary>
        private long Insert(string sql, params object[] values)
        {
            using (var command = wawi.CreateCommand(sql, Parameters(values)))
            {
                command.ExecuteNonQuery();
                return command.LastInsertedId;
            }
        }

        /// <summary>
        /// The kArtikelURL field is url followed by the article key. Tests that also write a
        /// tArtikel row pass a GUID as url and store the same field there, so the object and the
        /// row agree.
        /// </summary>
        private Artikel Artikel(int artikel, string url = "url") =>
            new Artikel { Id = artikel, Fields = { { "kArtikelURL", url + artikel } } };

        /// <summary>A shop that sells to the customer group, which the article is assigned to.</summary>
        private UShop ShopOfGroup(int shopId, int gruppe, int artikel)
        {
            // This assignment row is what ties the article to the group; Close removes it together
            // with the other article rows.
            Sql("INSERT INTO tartikelkundengruppe (kArtikel, kKundengruppe) VALUES (@p0, @p1)", artikel, gruppe);
            // The mapping holds just this one group, and the assertions below show that the price
            // lookups pick their rows by it.
            return new UShop { Id = shopId, GroupMapping = new GroupMapping { Values = { gruppe } } };
        }

        /// <summary>
        /// The culture is fixed to de-DE, so the outcome does not depend on the culture of the
        /// machine running the test.
        /// </summary>
        [Test, SetCulture("de-DE")]
        public void Prices_TableGivesThePriceAndScalePricesOfTheShopsCustomerGroup()
        {
            // Shadowed, so that only the two groups inserted below exist for this connection.
            Shadow(wawi, "tkundengruppe");
            const int retail = 501, trade = 502;
            Sql("INSERT INTO tkundengruppe (kKundenGruppe, cName) VALUES (@p0, 'Endkunden'), (@p1, 'Händler')", retail, trade);
            // The retail row has net 10 with tier 1 at 10 and tier 5 at 9; the trade row below has
            // only its base tier, 1 at 8.
            wawi.Insert(new Table.TPreise { Artikel = id, KundenGruppe = retail, Shop = 3, NettoPreis = 10m, Anzahl1 = 1, Preis1 = 10m, Anzahl2 = 5, Preis2 = 9m });
            wawi.Insert(new Table.TPreise { Artikel = id, KundenGruppe = trade, Shop = 3, NettoPreis = 8m, Anzahl1 = 1, Preis1 = 8m });
            var retailShop = ShopOfGroup(3, retail, id);
            var tradeShop = ShopOfGroup(3, trade, id);

            Assert.That(Table.TPreise.Get(wawi, unicorn, retailShop, Artikel(id)).NettoPreis, Is.EqualTo(10m));
            Assert.That(Table.TPreise.Get(wawi, unicorn, tradeShop, Artikel(id)).NettoPreis, Is.EqualTo(8m));
            // The quantity-1 tier is left out of the scale prices, so retail gives only 5 → 9,
            // while trade, which has nothing but that tier, gives an empty map.
            Assert.That(Table.TPreise.GetStaffelpreise(wawi, unicorn, retailShop, Artikel(id)), Is.EqualTo(new Dictionary<int, decimal> { { 5, 9m } }));
            Assert.That(Table.TPreise.GetStaffelpreise(wawi, unicorn, tradeShop, Artikel(id)), Is.Empty);
            // Another shop has no price of its own.
            Assert.That(Table.TPreise.Get(wawi, unicorn, ShopOfGroup(4, retail, id + 1), Artikel(id)), Is.Null);
        }

        [Test]
        public void Prices_TableSetPreisBatch_WritesTheArticlesPriceForTheGroupAndRenewsItWhenThePriceChanges()
        {
            // tArtikel is shadowed as well, so the article rows inserted here are the only ones
            // this connection sees.
            Shadow(wawi, "tkundengruppe", "tArtikel");
            const int gruppe = 501;
            Sql("INSERT INTO tkundengruppe (kKundenGruppe, cName) VALUES (@p0, 'Endkunden')", gruppe);
            var shop = ShopOfGroup(0, gruppe, id);
            var artikel = Artikel(id, Guid.NewGuid().ToString("N"));
            // The row has the same kArtikelURL as the object, price 12.5 and no discount; the
            // price written by SetPreis is checked against these values.
            Sql("INSERT INTO tArtikel (kArtikel, kArtikelURL, fPreis, fRabatt) VALUES (@p0, @p1, 12.5, 0)", id, artikel.Fields["kArtikelURL"]);

            // The first call writes the group's row at 12.5.
            Table.TPreise.SetPreis(wawi, unicorn, shop, artikel);
            Assert.That(Table.TPreise.Get(wawi, unicorn, shop, artikel).NettoPreis, Is.EqualTo(12.5m));

            Sql("UPDATE tArtikel SET fPreis = 15 WHERE kArtikel = @p0", id);
            // After fPreis is raised to 15, the second call replaces the rows instead of adding to
            // them, which the exact set of two rows below checks.
            Table.TPreise.SetPreis(wawi, unicorn, shop, artikel);
            var rows = TableObject.ReadRows<Table.TPreise>(wawi, "kArtikel = @p0", Parameters(id));
            // The group's row is renewed, and the standard group 1 of the main shop is rebuilt from the article's price.
            Assert.That(rows.Select(r => new { r.KundenGruppe, r.Shop, r.NettoPreis }), Is.EquivalentTo(new[]
            {
                new { KundenGruppe = gruppe, Shop = 0, NettoPreis = 15m },
                new { KundenGruppe = 1, Shop = 0, NettoPreis = 15m }
            }));

            // The tiers of group 1 are the price less the article's discount (no package surcharge).
            Sql("UPDATE tArtikel SET fRabatt = 20 WHERE kArtikel = @p0", id);
            // This gives group 1 a VAT rate of 19, yet the rate does not enter the tiers: 15 less
            // the 20 percent discount is 12, the value asserted for every tier.
            Sql("INSERT INTO VArtikelNamen (kArtikel, VKKundengruppeId, fMwSt) VALUES (@p0, 1, 19)", id);
            Table.TPreise.SetPreis(wawi, unicorn, shop, artikel);
            // Single fails if SetPreis left more than one group-1 row for the article.
            var tiers = TableObject.ReadRows<Table.TPreise>(wawi, "kArtikel = @p0 AND kKundengruppe = 1", Parameters(id)).Single();
            Assert.That(new[] { tiers.Preis2, tiers.Preis3, tiers.Preis4, tiers.Preis5 }, Is.All.EqualTo(12m));
            // An article without a discount beside (and after) one with a discount gets its price by its own discount.
            var ohneRabatt = Artikel(id + 1, Guid.NewGuid().ToString("N"));
            // This second article has price 8 and no discount and is priced after the discounted
            // one, so any carried-over 20 percent would show up as 6.4 instead of 8.
            Sql("INSERT INTO tArtikel (kArtikel, kArtikelURL, fPreis, fRabatt) VALUES (@p0, @p1, 8, 0)", id + 1, ohneRabatt.Fields["kArtikelURL"]);
            var shopOhneRabatt = ShopOfGroup(0, gruppe, id + 1);
            Table.TPreise.SetPreis(wawi, unicorn, shopOhneRabatt, ohneRabatt);
            // The ?. makes a missing row a null, so the equality check fails instead of throwing.
            Assert.That(Table.TPreise.Get(wawi, unicorn, shopOhneRabatt, ohneRabatt)?.NettoPreis, Is.EqualTo(8m));
        }

        [Test]
        public void Prices_NewTableGivesTheTiersOfTheShopsCustomerGroup_SetPreisWritesTheArticlesPrice()
        {
            // The new generation spells the table name with different case; it is shadowed so that
            // only the two groups below exist.
            Shadow(wawi, "tKundenGruppe");
            // The standard group (its flag under both generations' names) is the one the shop sells to.
            const int retail = 501, trade = 502;
            Sql("INSERT INTO tKundenGruppe (kKundenGruppe, cName, bStandard, nStandard) VALUES (@p0, 'Endkunden', 1, 1), (@p1, 'Händler', 0, 0)", retail, trade);
            var shop = ShopOfGroup(7, retail, id);
            // Local helper that writes one tPreis head for shop 7, then one tPreisDetail row for
            // each quantity/net-price pair in tiers, taken two at a time.
            void Price(int gruppe, int kunde, params decimal[] tiers)
            {
                // Insert returns the generated kPreis, which each detail row then refers to.
                var preis = Insert("INSERT INTO tPreis (kArtikel, kKundenGruppe, kShop, kKunde) VALUES (@p0, @p1, 7, @p2)", id, gruppe, kunde);
                for (var i = 0; i < tiers.Length; i += 2)
                {
                    Sql("INSERT INTO tPreisDetail (kPreis, nAnzahlAb, fNettoPreis) VALUES (@p0, @p1, @p2)", preis, tiers[i], tiers[i + 1]);
                }
            }
            // The retail tiers are inserted as 5 at 9 before 1 at 10, yet GetStaffel is expected
            // to return 10 then 9, rising by quantity.
            Price(retail, 0, 5, 9m, 1, 10m);
            Price(trade, 0, 1, 8m);
            // A row for customer 99 of the retail group, at 5, must not show up in the group's
            // base price of 10.
            Price(retail, 99, 1, 5m);

            // Get yields the quantity-1 tier as the base price: retail group, article id, shop 7,
            // net 10.
            var basis = NewTable.TPreise.Get(wawi, unicorn, shop, Artikel(id), 7);
            Assert.That(new { basis.KundenGruppe, basis.Artikel, basis.Shop, basis.Anzahl, basis.NettoPreis },
                Is.EqualTo(new { KundenGruppe = retail, Artikel = id, Shop = 7, Anzahl = 1, NettoPreis = 10m }));
            Assert.That(NewTable.TPreise.GetStaffel(wawi, unicorn, shop, Artikel(id), 7).Select(p => p.NettoPreis), Is.EqualTo(new[] { 10m, 9m }));
            Assert.That(NewTable.TPreise.GetStaffelpreise(wawi, unicorn, shop, Artikel(id), 7), Is.EqualTo(new Dictionary<int, decimal> { { 5, 9m } }));
            // Shop 8 has no tPreis rows, so the result is null.
            Assert.That(NewTable.TPreise.Get(wawi, unicorn, shop, Artikel(id), 8), Is.Null);

            // SetPreis: a new price from the article's net price, then the base tier follows the article's price.
            var other = Artikel(id + 1);
            // fVKNetto 20 is the net price that the first SetPreis call starts from.
            Sql("INSERT INTO tArtikel (kArtikel, fVKNetto) VALUES (@p0, 20)", id + 1);
            ShopOfGroup(7, retail, id + 1);
            NewTable.TPreise.SetPreis(wawi, unicorn, shop, other, 7);
            Sql("UPDATE tArtikel SET fVKNetto = 21 WHERE kArtikel = @p0", id + 1);
            // Called again after fVKNetto becomes 21, SetPreis must update the base tier, leaving
            // a single tier 1 at 21 rather than two tiers.
            NewTable.TPreise.SetPreis(wawi, unicorn, shop, other, 7);
            Assert.That(NewTable.TPreise.GetStaffel(wawi, unicorn, shop, other, 7).Select(p => new { p.Anzahl, p.NettoPreis }),
                Is.EqualTo(new[] { new { Anzahl = 1, NettoPreis = 21m } }));
        }

        [Test]
        public void Stock_TableSumsTheWarehousesLessTransfersReservedShareAndLimit()
        {
            var artikel = Artikel(id);
            Sql("INSERT INTO tArtikel (kArtikel) VALUES (@p0)", id);
            // With no warehouse rows yet, the stock is 0.
            Assert.That(Table.VLagerbestandEx.GetLagerbestand(wawi, artikel), Is.EqualTo(0m));
            // Main-shop warehouse: 10 in stock, 8 available (2 reserved), production limit 1; a second warehouse: 5.
            Sql("INSERT INTO dWarenlagerInfoWETT (kArtikel, kShop, pk_WarenLagerPlatz, fWarenlagerbestand, fVerfuegbar, fProductionLimit) VALUES (@p0, 0, 1, 10, 8, 1), (@p0, 2, 2, 5, 5, 0)", id);
            // Marks the article as having a local variation. The last assertion shows that this is
            // what makes the reserved 2 come off.
            Sql("INSERT INTO tArtikelLokaleVariAuspraegungWETT (kArtikel) VALUES (@p0)", id);
            // No pending transfer takes nothing off.
            Assert.That(Table.VLagerbestandEx.GetLagerbestand(wawi, artikel), Is.EqualTo(10m - 2 - 1 + 5));
            // A transfer of 1 out of a storage place of the main warehouse.
            var platz = Insert("INSERT INTO dWarenLagerPlatzWETT (kArtikel, fMenge) VALUES (@p0, 1)", id);
            // The pending transfer points at the storage place just inserted, whose fMenge of 1 is
            // taken off.
            Sql("INSERT INTO dKommissionierlagerTEILPIWk_WarenLagerPlatzh (kArtikel, pk_WarenLagerPlatz_Von, nAnzahlTmp) VALUES (@p0, @p1, 0)", id, platz);

            // 10 in the main warehouse, less the transfer of 1, the reserved 2 and the production
            // limit 1, plus the 5 of the second warehouse, gives 11.
            Assert.That(Table.VLagerbestandEx.GetLagerbestand(wawi, artikel), Is.EqualTo(10m - 1 - 2 - 1 + 5));
            // Both count the main warehouse once.
            Assert.That(Table.VLagerbestandEx.GetLokalerBestand(wawi, artikel), Is.EqualTo(10m + 5));
            // Without a local variation, the reserved share stays in.
            Sql("DELETE FROM tArtikelLokaleVariAuspraegungWETT WHERE kArtikel = @p0", id);
            // Once the variation row is gone, the reserved 2 is no longer taken off: 10 − 1 − 1 +
            // 5 = 13.
            Assert.That(Table.VLagerbestandEx.GetLagerbestand(wawi, artikel), Is.EqualTo(10m - 1 - 1 + 5));
        }

        [Test]
        public void Stock_NewTableIsAvailableLessReserved_OneRowForBothGenerations()
        {
            // The available 15 less the reserved 3 gives 12, and the local stock comes straight
            // from `Eigener bestand`, 10. Article id + 1 has no row, so it gives 0.
            Sql("INSERT INTO vLagerbestandEx (kArtikel, Verfuegbar, Reserviert, `Eigener bestand`) VALUES (@p0, 15, 3, 10)", id);
            Assert.That(NewTable.VLagerbestandEx.GetLagerbestand(wawi, Artikel(id)), Is.EqualTo(12m));
            Assert.That(NewTable.VLagerbestandEx.GetLokalerBestand(wawi, Artikel(id)), Is.EqualTo(10m));
            Assert.That(NewTable.VLagerbestandEx.GetLagerbestand(wawi, Artikel(id + 1)), Is.EqualTo(0m));
            // The old generation's class reads the same vLagerbestandEx row by id, so one row
            // serves both generations.
            Assert.That(TableObject.ReadById<Table.VLagerbestandEx>(wawi, id).Id, Is.EqualTo(id));
        }

        [Test]
        public void Stock_UsedOnlyWhereTheWawiKeepsTheArticlesStock()
        {
            // useInventoryBackend is 1 for id and 0 for id + 1. Deleting the row for id then shows
            // that a missing row also counts as false.
            Sql("INSERT INTO dmhArticle (kArtikel, useInventoryBackend) VALUES (@p0, 1), (@p1, 0)", id, id + 1);
            Assert.That(NewTable.VStandardArtikel.UseLagerbestand(wawi, Artikel(id)), Is.True);
            Assert.That(NewTable.VStandardArtikel.UseLagerbestand(wawi, Artikel(id + 1)), Is.False);
            Sql("DELETE FROM dmhArticle WHERE kArtikel = @p0", id);
            Assert.That(NewTable.VStandardArtikel.UseLagerbestand(wawi, Artikel(id)), Is.False);
        }

        [Test]
        public void Reservation_BothGenerationsReserveAnOrderLineOnce()
        {
            // One order key is shared by both generations' positions.
            var order = Key(100000);
            // The quantity -2 is stored as 2, as the fAnzahl asserted below shows.
            var position = new Table.TBestellpos { Bestellung_kBestellung = order, Anzahl = -2m };
            Table.TReserviert.AddReserviert(wawi, Artikel(id), position);
            // The second call with the same position must not add a row; the same holds for the
            // new generation's pair of calls below.
            Table.TReserviert.AddReserviert(wawi, Artikel(id), position);
            var newPosition = new NewTable.TBestellpos { Bestellung_kBestellung = order, Anzahl = 3m };
            NewTable.TReserviert.AddReserviert(wawi, Artikel(id), newPosition);
            NewTable.TReserviert.AddReserviert(wawi, Artikel(id), newPosition);
            // Another article of the same order gets its own reservation.
            Table.TReserviert.AddReserviert(wawi, Artikel(id + 1), position);
            // Exactly one row for id + 1 shows that the duplicate check keys on the article as
            // well as on the order.
            Assert.That(Convert.ToInt32(wawi.Scalar("SELECT COUNT(*) FROM tReserviert WHERE kArtikel = @p0", Parameters(id + 1))), Is.EqualTo(1));

            var rows = wawi.Records("SELECT fAnzahl, kInetBestellung, kBestellung, kPlattform FROM tReserviert WHERE kArtikel = @p0 ORDER BY kReserviert", Parameters(id));
            // Each row is formatted as quantity/kInetBestellung/kBestellung/kPlattform, with null
            // columns printing as empty. The old generation fills kInetBestellung and the new one
            // kBestellung, and both set platform 2.
            Assert.That(rows.Select(r => $"{Convert.ToDecimal(r["fAnzahl"]):0}/{r["kInetBestellung"]}/{r["kBestellung"]}/{r["kPlattform"]}"),
                Is.EqualTo(new[] { $"2/{order}//2", $"3//{order}/2" }));
        }

        [Test]
        public void Currency_DefaultMustBeOne_RateByIso()
        {
            // With twaehrung shadowed empty, the new generation throws with a message containing
            // keine, while the old one returns null.
            Shadow(wawi, "twaehrung");
            var error = Assert.Throws<InvalidOperationException>(() => NewTable.TWaehrung.GetDefault(wawi));
            Assert.That(error.Message, Does.Contain("keine"));
            Assert.That(Table.TWaehrung.GetDefault(wawi), Is.Null);

            // Euro is flagged standard under both nStandard and cStandard; CHF has factor 0.95.
            Sql("INSERT INTO twaehrung (cName, cISO, fFaktor, nStandard, cStandard) VALUES ('Euro', 'EUR', 1, 1, 1), ('Franken', 'CHF', 0.95, 0, 0)");
            Assert.That(NewTable.TWaehrung.GetDefault(wawi).Name, Is.EqualTo("Euro"));
            Assert.That(Table.TWaehrung.GetDefault(wawi).Name, Is.EqualTo("Euro"));
            // The rate is found by ISO code regardless of case, since chf finds CHF, and an
            // unknown code such as USD gives 1.
            Assert.That(Table.TWaehrung.GetKurs(wawi, new Waehrung { Name = "chf" }), Is.EqualTo(0.95d));
            Assert.That(Table.TWaehrung.GetKurs(wawi, new Waehrung { Name = "USD" }), Is.EqualTo(1d));

            // Only cStandard of CHF changes, yet the new generation now sees two defaults and
            // throws with mehrere, so it counts defaults by cStandard.
            Sql("UPDATE twaehrung SET cStandard = 1 WHERE cISO = 'CHF'");
            error = Assert.Throws<InvalidOperationException>(() => NewTable.TWaehrung.GetDefault(wawi));
            Assert.That(error.Message, Does.Contain("mehrere"));
        }

        [Test]
        public void TaxZone_OfTheCountryElseNonUSt_AndItsRate()
        {
            // All four tax tables are shadowed, so the lookups see only the rows below and no Non
            // USt zone exists at the start.
            Shadow(wawi, "tsteuerzone", "tsteuerzoneland", "tsteuersatz", "tSteuerklasse");
            var shop = new UShop();
            // The generated zone key is the value that GetSteuerzone must return for DE.
            var inland = Insert("INSERT INTO tsteuerzone (cName) VALUES ('Inland')");
            Sql("INSERT INTO tsteuerzoneland (kSteuerzone, cISO) VALUES (@p0, 'DE')", inland);
            var klasse = new NewTable.TSteuerklasse { Name = "Normaler Steuersatz" };
            klasse.Insert(wawi);
            // The rate row links the zone and klasse.Id, which the preceding Insert filled, to 19.
            new NewTable.TSteuersatz { Steuerzone = (int)inland, Steuerklasse = klasse.Id, Steuersatz = 19m }.Insert(wawi);

            var zone = NewTable.TSteuerzoneLand.GetSteuerzone(wawi, shop, new Land { ISO = "DE" });
            Assert.That(zone, Is.EqualTo(inland));
            Assert.That(TableObject.Get<NewTable.TSteuersatz>(wawi, new Condition { { "kSteuerzone", zone }, { "kSteuerklasse", klasse.Id } }).Single().Steuersatz, Is.EqualTo(19m));

            // A country without a zone: none while there is no "Non USt" zone, else that one.
            Assert.That(NewTable.TSteuerzoneLand.GetSteuerzone(wawi, shop, new Land { ISO = "US" }), Is.EqualTo(0));
            // Once a zone named Non USt exists, a country without a zone maps to it instead of to
            // 0.
            var nonUst = Insert("INSERT INTO tsteuerzone (cName) VALUES ('Non USt')");
            Assert.That(NewTable.TSteuerzoneLand.GetSteuerzone(wawi, shop, new Land { ISO = "US" }), Is.EqualTo(nonUst));
        }
    }
}
