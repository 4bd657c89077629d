/*
 * Integration tests that write orders, customers, addresses, customer groups, pick list positions,
 * running numbers and payments into the Wawi database and read them back through both the W and N
 * class families, checking that the two agree. Put inserts each row in the way its family needs
 * and records it, and Close deletes every recorded row and disposes the connection. Rows written
 * with plain SQL, such as the article's customer group links, are removed by the test itself in
 * finally blocks. PutOrder builds the full order graph that most tests start from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;
using Draderel.Interface;
using NUnit.Framework;
using N = Draderel.Wawi.JTL.NewTable;
using W = Draderel.Wawi.JTL.Table;
using static Draderel.Tests.TestDatabase;

namespace Draderel.Tests
{
    /// <summary>
    /// Orders, customers, addresses, running numbers and payment in the Wawi database: an order with two positions,
    /// a customer in a customer group, a delivery and an invoice address and a payment method is put in through the
    /// src/Table classes and comes back through both generations' methods. Every row is the test's own and is removed.
    /// </summary>
    [TestFixture]
    public class WawiOrderTests
    {
        /// <summary>
        /// Every row inserted through Put (plus the attribute keys found by query); Close deletes
        /// them in the order they were added.
        /// </summary>
        private readonly List<TableObject> rows = new List<TableObject>();
        private DatabaseConnector wawi;

        [SetUp]
        public void Open() => wawi = new DatabaseConnector();

        [TearDown]
        public void Close()
        {
            // Clearing the list after deleting stops rows from one test from being deleted again
            // by a later one.
            rows.ForEach(row => row.DeleteRow(wawi));
            rows.Clear();
            wawi.Dispose();
        }

        private T Put<T>(T row) where T : TableObject
        {
            // NewTable rows insert themselves; Table rows go through the connector's Insert.
            if (row is N.WawiTable)
            {
                row.Insert(wawi);
            }
            else
            {
                wawi.Insert(row);
            }
            rows.Add(row);
            return row;
        }

        private Dictionary<string, object> Values(object value) => new Dictionary<string, object> { { "v", value } };

        /// <summary>The order of a customer in a new group, with its addresses, payment method and two positions.</summary>
        private W.TBestellung PutOrder(int shop, out W.TKunde kunde)
        {
            // NettoPreise 1 is what makes the converted group report Netto as True later on.
            var group = Put(new W.TKundenGruppe { Name = Unique("", 12), NettoPreise = 1 });
            // InetKunde is a separate key from kKunde; the N family finds the customer by it.
            kunde = Put(new W.TKunde { KundenNr = Unique("", 12), InetKunde = Key(1000000), Name = "Muster", KundenGruppe = group.Id });
            var lieferadresse = Put(new W.TLieferadresse { Kunde = kunde.Id, Name = "Liefer", Strasse = "Weg 1", PLZ = "01234", Ort = "Dorf" });
            var rechnungsadresse = Put(new W.TRechnungsadresse { Kunde = kunde.Id, KundenNr = kunde.KundenNr, Vorname = "Eva", Name = "Muster", PLZ = "04321", Ort = "Stadt" });
            var zahlungsart = Put(new W.TZahlungsart { Name = Unique("", 12), PaymentOption = "Others" });
            var order = Put(new W.TBestellung
            {
                Kunde_kKunde = kunde.Id, InetBestellNr = Unique("", 12), Shop = shop, Erstellt = DateTime.Today,
                LieferAdresse = lieferadresse.Id, RechnungsAdresse = rechnungsadresse.Id, ZahlungsArt = zahlungsart.Id
            });
            foreach (var artNr in new[] { "A-1", "A-2" })
            {
                // Two positions of two pieces each, with the same prices.
                Put(new W.TBestellpos { Bestellung_kBestellung = order.Id, ArtNr = artNr, Anzahl = 2, VKNetto = 9.5f, VKPreis = 11.5f });
            }
            return order;
        }

        [Test]
        public void Orders_ComeBackAsOrders_AndStayOnTheNonSentListUntilSent()
        {
            var shop = Key(1000000);
            var order = PutOrder(shop, out var kunde);
            var bestellung = W.TBestellung.GetBestellung(wawi, order.Id);
            Assert.That(new object[] { bestellung.OrderId, bestellung.ExternalOrderId, bestellung.Kundennr, bestellung.VersandCustomerId },
                Is.EqualTo(new object[] { (long)order.Id, order.InetBestellNr, (long)kunde.Id, (long)kunde.Id }));
            var newBestellung = N.TBestellung.GetBestellung(wawi, order.Id);
            Assert.That(new object[] { newBestellung.Id, newBestellung.ExternalOrderId, newBestellung.KundenId, newBestellung.VersandCustomerId },
                Is.EqualTo(new object[] { (long)order.Id, order.InetBestellNr, kunde.Id, (long)kunde.Id }));
            var positions = TableObject.ReadRows<W.TBestellpos>(wawi, "kBestellung = @v", Values(order.Id));
            // The positions come back in insertion order.
            Assert.That(positions.Select(p => $"{p.ArtNr} {p.Anzahl:0.##} {p.VKNetto} {p.VKPreis}"), Is.EqualTo(new[] { "A-1 2 9.5 11.5", "A-2 2 9.5 11.5" }));
            var stueckliste = Put(new W.TBestellStueckliste { BestellPos = positions[0].Id, Stueckliste = 3, Artikel = 4, Anzahl = 1.5f });
            Assert.That(TableObject.ReadRow<W.TBestellStueckliste>(wawi, "kBestellPos = @v", Values(positions[0].Id)).Anzahl, Is.EqualTo(stueckliste.Anzahl));

            Assert.That(W.TBestellung.GetByShopId(wawi, null, new UShop { Id = shop }, bestellung).Id, Is.EqualTo(order.Id));
            Assert.That(N.TBestellung.GetByShopId(wawi, null, new UShop { Id = shop }, bestellung).Id, Is.EqualTo(order.Id));
            Assert.That(W.TBestellung.GetNonSent(wawi).Select(b => b.Id), Does.Contain(order.Id));
            Assert.That(N.TBestellung.GetNonSent(wawi).Select(b => b.Id), Does.Contain(order.Id));
            // Marking the order as sent through the N row removes it from both families' non-sent
            // lists.
            var sent = new N.TBestellung().GetById(wawi, order.Id);
            sent.Versandt = DateTime.Now;
            sent.Update();
            Assert.That(W.TBestellung.GetNonSent(wawi).Select(b => b.Id), Does.Not.Contain(order.Id));
            Assert.That(N.TBestellung.GetNonSent(wawi).Select(b => b.Id), Does.Not.Contain(order.Id));
        }

        [Test]
        public void Orders_UnknownOrOtherShopFindNothing_WithoutDeliveryAddressNoShippingCustomer()
        {
            var shop = Key(1000000);
            // Customer 5 has no address rows, and the order has no delivery address.
            var order = Put(new W.TBestellung { Kunde_kKunde = 5, InetBestellNr = Unique("", 12), Shop = shop });
            // An unknown order key gives null in both families.
            Assert.That(new object[] { W.TBestellung.GetBestellung(wawi, int.MaxValue), N.TBestellung.GetBestellung(wawi, int.MaxValue) }, Is.EqualTo(new object[] { null, null }));
            var bestellung = order.ToBestellung(wawi);
            // The customer number stays 5, but with no delivery address both families report a
            // shipping customer of 0.
            Assert.That(new[] { bestellung.Kundennr, bestellung.VersandCustomerId, N.TBestellung.GetBestellung(wawi, order.Id).VersandCustomerId }, Is.EqualTo(new[] { 5L, 0L, 0L }));
            var otherShop = new UShop { Id = shop + 1 };
            // An order is only found through the shop it was placed in.
            Assert.That(new object[] { W.TBestellung.GetByShopId(wawi, null, otherShop, bestellung), N.TBestellung.GetByShopId(wawi, null, otherShop, bestellung) },
                Is.EqualTo(new object[] { null, null }));
        }

        [Test]
        public void Orders_AttributeKeyIsCreatedOnce_AttributesHangOnTheOrder()
        {
            var name = Unique("", 12);
            W.TBestellungAttributeKey.CreateBestellattributKey(wawi, name);
            // The second call finds the existing key and adds none, which the count below checks.
            W.TBestellungAttributeKey.CreateBestellattributKey(wawi, name);
            var keys = TableObject.ReadRows<W.TBestellungAttributeKey>(wawi, "Name = @v", Values(name));
            // The keys were not created through Put, so they are added here for Close to delete.
            rows.AddRange(keys);
            Assert.That(keys.Count, Is.EqualTo(1));
            var order = Put(new W.TBestellung { InetBestellNr = Unique("", 12) });
            Put(new W.TBestellungAttribute { Bestellung = order.Id, Name = name, Value = "Geschenk" });
            Assert.That(TableObject.ReadRow<W.TBestellungAttribute>(wawi, "Bestellung = @v", Values(order.Id)).Value, Is.EqualTo("Geschenk"));
        }

        [Test]
        public void Picklist_OrderIsOnItWhileAPositionInARealWarehouseIsOpen()
        {
            var bestellung = new Bestellung { Id = Key(1000000) };
            Assert.That(N.TPicklistePos.BestellungAufPickliste(wawi, bestellung), Is.False, "no positions");
            // WarenLager −1 is not a real warehouse, so this open position does not count.
            Put(new N.TPicklistePos { Bestellung = (int)bestellung.Id, WarenLager = -1 });
            var finished = Put(new N.TPicklistePos { Bestellung = (int)bestellung.Id, WarenLager = 1, Status = N.TPickliste.PICKLIST_FINISHED });
            Put(new N.TPicklistePos { Bestellung = (int)bestellung.Id, WarenLager = 1, Status = N.TPickliste.PICKLIST_STORNO });
            // The two positions in warehouse 1 are finished or cancelled, so neither keeps the
            // order on the list.
            Assert.That(N.TPicklistePos.BestellungAufPickliste(wawi, bestellung), Is.False, "open only outside a warehouse");
            // Setting the status back to 0 reopens the position, which puts the order on the list.
            finished.Status = 0;
            finished.Update();
            Assert.That(N.TPicklistePos.BestellungAufPickliste(wawi, bestellung), Is.True);
        }

        [Test]
        public void Customers_OneRowForBothGenerations_InTheirGroupAsTheShopMapsIt()
        {
            PutOrder(Key(1000000), out var kunde);
            // src/Table keys the customer by kKunde, NewTable by the shop's key kInetKunde: the same row.
            var newKunde = new N.TKunde().GetById(wawi, (int)kunde.InetKunde);
            Assert.That(new object[] { newKunde.KundenNr, newKunde.KundenGruppe }, Is.EqualTo(new object[] { kunde.KundenNr, kunde.KundenGruppe }));
            // A change written through the N row must be read back by the W family.
            newKunde.Firma = "Firma";
            newKunde.Update();
            Assert.That(TableObject.ReadById<W.TKunde>(wawi, kunde.Id).Firma, Is.EqualTo("Firma"));
            // A customer inserted through the N family must be found by W through kInetKunde.
            var inet = Put(new N.TKunde { InetKunde = Key(1000000), KundenNr = Unique("", 12) });
            Assert.That(TableObject.ReadRow<W.TKunde>(wawi, "kInetKunde = @v", Values(inet.InetKunde)).KundenNr, Is.EqualTo(inet.KundenNr));
            Put(new W.TKundenAttribut { Kunde = kunde.Id, Name = "Treue", Value = "Gold" });
            Put(new W.TKontodaten { Kunde = kunde.Id, IBAN = "DE02", BankName = "Bank" });
            Assert.That(TableObject.ReadRow<W.TKundenAttribut>(wawi, "kKunde = @v", Values(kunde.Id)).Value + TableObject.ReadRow<W.TKontodaten>(wawi, "kKunde = @v", Values(kunde.Id)).IBAN,
                Is.EqualTo("GoldDE02"));

            var artikel = new Artikel { Id = Key(1000000) };
            W.TKundenGruppe.AddKundenGruppen(wawi, artikel);
            // The second call must not disturb the group lookup below.
            W.TKundenGruppe.AddKundenGruppen(wawi, artikel);
            try
            {
                // The mapping takes exactly the customer's group.
                var shop = new UShop { GroupMapping = { Values = { kunde.KundenGruppe } } };
                var gruppe = W.TKundenGruppe.Get(wawi, null, shop, artikel).Convert();
                var newGruppe = N.TKundenGruppe.Get(wawi, null, shop, artikel).Convert();
                foreach (var g in new[] { gruppe, newGruppe })
                {
                    // Netto is True from the group's NettoPreise of 1; the group is not the
                    // standard one.
                    Assert.That(new object[] { g.Id, g.Netto, g.Standard }, Is.EqualTo(new object[] { kunde.KundenGruppe, global::Utils.Tribool.True, global::Utils.Tribool.False }));
                }
            }
            finally
            {
                wawi.Execute("DELETE FROM tartikelkundengruppe WHERE kArtikel = @v", Values(artikel.Id));
            }
        }

        [Test]
        public void CustomerGroups_WhenTheMappingTakesNoneOfTheArticlesGroups_TheStandardGroup()
        {
            var group = Put(new W.TKundenGruppe { Name = Unique("", 12) });
            // A standard group is put in so the fallback has one to return.
            var standard = Put(new N.TKundenGruppe { Name = Unique("", 12), Standard = 1 });
            var artikel = new Artikel { Id = Key(1000000) };
            // The article is linked only to the first group.
            wawi.Execute("INSERT INTO tartikelkundengruppe (kArtikel, kKundengruppe) VALUES (@v, @g)", new Dictionary<string, object> { { "v", artikel.Id }, { "g", group.Id } });
            try
            {
                // Excluding the only linked group leaves none, so both families fall back to the
                // standard group.
                var shop = new UShop { GroupMapping = { Exclude = global::Utils.Tribool.True, Values = { group.Id } } };
                Assert.That(W.TKundenGruppe.Get(wawi, null, shop, artikel).Convert().Standard, Is.EqualTo(global::Utils.Tribool.True));
                Assert.That(N.TKundenGruppe.Get(wawi, null, shop, artikel).Convert().Standard, Is.EqualTo(global::Utils.Tribool.True));
                // Both GetStandard calls must return a row with Standard 1; the group's name
                // serves as the failure message.
                Assert.That(W.TKundenGruppe.GetStandard(wawi, null).Standard + N.TKundenGruppe.GetStandard(wawi, null).Standard, Is.EqualTo(2), standard.Name);
                // A mapping without values takes no group, or (excluding) leaves none out.
                Assert.That(W.TKundenGruppe.Get(wawi, null, new UShop(), artikel).Convert().Standard, Is.EqualTo(global::Utils.Tribool.True));
                // Excluding with no values leaves the article's own group in place.
                Assert.That(W.TKundenGruppe.Get(wawi, null, new UShop { GroupMapping = { Exclude = global::Utils.Tribool.True } }, artikel).Id, Is.EqualTo(group.Id));
                Assert.That(N.TKundenGruppe.Get(wawi, null, new UShop(), artikel).Convert().Standard, Is.EqualTo(global::Utils.Tribool.True));
                Assert.That(N.TKundenGruppe.Get(wawi, null, new UShop { GroupMapping = { Exclude = global::Utils.Tribool.True } }, artikel).Id, Is.EqualTo(group.Id));
            }
            finally
            {
                wawi.Execute("DELETE FROM tartikelkundengruppe WHERE kArtikel = @v", Values(artikel.Id));
            }
        }

        [Test]
        public void Addresses_DeliveryAddressAndInvoiceCustomerOfTheOrder()
        {
            var order = PutOrder(Key(1000000), out var kunde);
            var bestellung = W.TBestellung.GetBestellung(wawi, order.Id);
            foreach (var anschrift in new[] { W.TLieferadresse.GetAnschrift(wawi, bestellung), N.TLieferadresse.GetAnschrift(wawi, bestellung) })
            {
                // Both families give the same delivery address.
                Assert.That(new[] { anschrift.Name, anschrift.Strasse, anschrift.PLZ, anschrift.Ort }, Is.EqualTo(new[] { "Liefer", "Weg 1", "01234", "Dorf" }));
            }
            var rechnung = W.TRechnungsadresse.GetKunde(wawi, bestellung);
            // ExternalId carries the customer number, and CustomerId carries the customer key.
            Assert.That(new object[] { rechnung.ExternalId, rechnung.CustomerId, rechnung.Kundenkonto.Nachname }, Is.EqualTo(new object[] { kunde.KundenNr, (long)kunde.Id, "Muster" }));
            // (the last name: src/Table's cNachname, NewTable's cName)
            foreach (var customer in new[] { rechnung, N.TRechnungsadresse.GetKunde(wawi, bestellung) })
            {
                var konto = customer.Kundenkonto;
                Assert.That(new[] { customer.KundenNr, konto.Vorname, konto.PLZ, konto.Ort }, Is.EqualTo(new[] { kunde.KundenNr, "Eva", "04321", "Stadt" }));
            }
            // No delivery address under the order's customer key: the second lookup takes the customer's number as the key.
            var numbered = Put(new W.TKunde { KundenNr = kunde.Id.ToString() });
            Assert.That(W.TLieferadresse.GetAnschrift(wawi, new Bestellung { Kundennr = numbered.Id }).Strasse, Is.EqualTo("Weg 1"));
            var stranger = new Bestellung { Kundennr = int.MaxValue, KundenId = int.MaxValue };
            // A customer that is unknown under both keys gives null in both families.
            Assert.That(new object[] { W.TRechnungsadresse.GetKunde(wawi, stranger), N.TRechnungsadresse.GetKunde(wawi, stranger) }, Is.EqualTo(new object[] { null, null }));
        }

        [Test]
        public void RunningNumbers_PlaceholdersGetTheNextNumbers_WhichAdvance()
        {
            // Reads the stored running customer number for Mandant 0.
            const string running = "SELECT nNummer FROM tLaufendeNummern WHERE cTabelle = 'tkunde' AND cSpalte = 'cKundenNr' AND nMandant = @PARAMETER_NAME";
            var before = Convert.ToInt32(wawi.Scalar(running, new Dictionary<string, object> { { "PARAMETER_NAME", 0 } }));
            // The SQL between the two # signs is run and replaced by its result, which here is the
            // current number, used unchanged.
            Assert.That(W.TLaufendeNummern.FillVariables("K-#" + running + "#"), Is.EqualTo("K-" + before));
            const string insert = "INSERT INTO tkunde (cKundenNr) VALUES ('<KundenNummer>')";
            // Each fill of the <KundenNummer> placeholder uses up a number: the first gives before
            // + 2, the next before + 3.
            Assert.That(N.TLaufendeNummern.FillVariables(insert), Is.EqualTo(insert.Replace("<KundenNummer>", (before + 2).ToString())));
            Assert.That(N.TLaufendeNummern.FillVariables(insert), Is.EqualTo(insert.Replace("<KundenNummer>", (before + 3).ToString())));
            // After those two fills, the stored number reads before + 2.
            Assert.That(W.TLaufendeNummern.FillVariables("K-#" + running + "#"), Is.EqualTo("K-" + (before + 2)));
        }

        [Test]
        public void RunningNumbers_TextWithoutPlaceholdersStays_AFragmentWithoutRowGivesNothing()
        {
            // "##" with nothing between the signs leaves the text as it is.
            Assert.That(W.TLaufendeNummern.FillVariables("SELECT 1 ## AS x"), Is.EqualTo("SELECT 1 ## AS x"));
            // A fragment that finds no row is replaced by nothing.
            Assert.That(W.TLaufendeNummern.FillVariables("K-#SELECT nNummer FROM tLaufendeNummern WHERE 1 = 0#"), Is.EqualTo("K-"));
            const string numbers = "SELECT GROUP_CONCAT(nNummer ORDER BY cTabelle) FROM tLaufendeNummern WHERE nMandant = 0";
            var before = wawi.Scalar(numbers);
            Assert.That(N.TLaufendeNummern.FillVariables("SELECT '<Sonstige>'"), Is.EqualTo("SELECT '<Sonstige>'"));
            Assert.That(wawi.Scalar(numbers), Is.EqualTo(before)); // no number placeholder: no running number used up
        }

        [Test]
        public void Payment_MethodAndPaymentsOfTheOrder()
        {
            var order = PutOrder(Key(1000000), out _);
            var zahlungsart = W.TZahlungsart.GetZahlungsart(wawi, order.ZahlungsArt);
            var newZahlungsart = N.TZahlungsart.GetZahlungsart(wawi, order.ZahlungsArt);
            // The PaymentOption "Others" maps to WawiPayment.Others, and both families agree on
            // the method's key and name.
            Assert.That(new object[] { zahlungsart.Payment, newZahlungsart.Id, newZahlungsart.Name }, Is.EqualTo(new object[] { WawiPayment.Others, order.ZahlungsArt, zahlungsart.Name }));
            Put(new W.TZahlung { Bestellung = order.Id, Zahlungsart = order.ZahlungsArt, Betrag = 19m, Datum = DateTime.Today });
            Put(new W.TInetzahlungsinfo { Bestellung = order.Id, InetBestellung = 77, KartenTyp = "VISA" });
            Assert.That(TableObject.ReadRows<W.TZahlung>(wawi, "kBestellung = @v", Values(order.Id)).Sum(z => z.Betrag), Is.EqualTo(19m));
            Assert.That(TableObject.ReadRow<W.TInetzahlungsinfo>(wawi, "kBestellung = @v", Values(order.Id)).KartenTyp, Is.EqualTo("VISA"));
            // An unknown payment method key throws instead of giving null.
            Assert.Throws<ArgumentOutOfRangeException>(() => W.TZahlungsart.GetZahlungsart(wawi, int.MaxValue));
        }
    }
}
