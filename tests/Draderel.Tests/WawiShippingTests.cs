/*
 * Tests the shipping code of both Wawi table generations: untracked shipments listed by order,
 * saving shipments, tracking URLs, default shipping methods, shipping classes, delivery-note info
 * and export templates. Tests add rows through Insert, DeliveryNote, Shipment or directly, and
 * every row is recorded in created by table, key column and key. Close deletes each recorded row
 * and then disposes the connector, so a row a test adds without recording it stays in the
 * database. On sends a table name that starts with unicorn. to a Unicorn connection opened for
 * that call, and any other name to the Wawi connector opened in Open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;
using Draderel.Common.Settings;
using Draderel.Interface;
using Draderel.Wawi.JTL.Options;
using NUnit.Framework;
using N = Draderel.Wawi.JTL.NewTable;
using T = Draderel.Wawi.JTL.Table;
using static Draderel.Tests.TestDatabase;

namespace Draderel.Tests
{
    /// <summary>
    /// Shipping on the Wawi database through both generations of table classes: the shipments of orders without a
    /// tracking id, tracking URLs, shipping methods, and the export templates added to the Wawi. Rows carry unique
    /// keys and are removed again.
    /// </summary>
    [TestFixture]
    public class WawiShippingTests
    {
        /// <summary>
        /// Fixed creation time for the tracking-URL test; the expected URLs there are built from
        /// its day, month, year, hour and minute.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2024, 5, 17, 10, 30, 0);
        /// <summary>
        /// One entry per added row: table name, key column and key. Tables with the unicorn. prefix
        /// are cleaned on the Unicorn database.
        /// </summary>
        private readonly List<Tuple<string, string, long>> created = new List<Tuple<string, string, long>>();
        private DatabaseConnector wawi;

        [SetUp]
        public void Open() => wawi = new DatabaseConnector();

        [TearDown]
        public void Close()
        {
            foreach (var row in created)
            {
                // Each deletion goes through On, so unicorn. rows are removed on that database.
                // The table and key column are spliced into the text; only the key is a parameter.
                On(row.Item1, (connector, table) => connector.Execute($"DELETE FROM {table} WHERE {row.Item2} = @id", new Dictionary<string, object> { { "id", row.Item3 } }));
            }
            // NUnit reuses one fixture instance for all its tests, so without clearing, the next
            // test's Close would repeat deletions already done.
            created.Clear();
            wawi.Dispose();
        }

        /// <summary>Runs the action on the table's database: "unicorn.x" is table x of the Unicorn database, else a Wawi table.</summary>
        private TResult On<TResult>(string table, Func<DatabaseConnector, string, TResult> action)
        {
            // Plain names run on the test's own Wawi connector, which stays open.
            if (!table.StartsWith("unicorn."))
            {
                return action(wawi, table);
            }
            // The lambda stores its result in a local, which is returned once DoWith finishes; for
            // example, unicorn.pluginconfig runs on table pluginconfig.
            var result = default(TResult);
            DatabaseConnector.DoWith(unicorn => result = action(unicorn, table.Substring("unicorn.".Length)), new UnicornLogin());
            return result;
        }

        /// <summary>Inserts a row (the object's properties as columns) and notes it for removal; gives its key (given or generated).</summary>
        private int Insert(string table, string key, object values)
        {
            // TestDatabase.Insert is named in full because this class's own Insert hides the
            // statically imported method.
            var id = On(table, (connector, name) => TestDatabase.Insert(connector, name, values, key));
            // The key is widened to long to fit the cleanup tuple.
            created.Add(Tuple.Create(table, key, (long)id));
            return id;
        }

        private T.TLieferschein DeliveryNote(int bestellung, DateTime? mailVersand = null)
        {
            // The delivery-note number comes from Unique with the prefix LS; MailVersand stays
            // null unless a time is passed.
            var note = new T.TLieferschein { Bestellung = bestellung, LieferscheinNr = Unique("LS"), Hinweis = "Hinweis", MailVersand = mailVersand, Erstellt = DateTime.Now };
            wawi.Insert(note);
            // wawi.Insert fills note.Id, which is recorded under the old generation's table and
            // key column.
            created.Add(Tuple.Create("tLieferschein", "kLieferschein", (long)note.Id));
            return note;
        }

        /// <summary>
        /// An identCode of null or empty makes the shipment untracked for the listing tests; the
        /// carrier and the method default to 0.
        /// </summary>
        private int Shipment(int lieferschein, string identCode, int logistik = 0, int versandart = 0) =>
            Insert("tVersand", "kVersand", new { kLieferschein = lieferschein, cIdentCode = identCode, kLogistik = logistik, kVersandart = versandart, cHinweis = "Paket" });

        private int Carrier(string name) => Insert("tLogistik", "kLogistik", new { cName = name });

        [Test]
        public void ShippingInfo_UntrackedShipmentIsListedWithItsOrderAndDeliveryNote()
        {
            var kunde = new T.TKunde { KundenNr = Unique("K") };
            wawi.Insert(kunde);
            // The key column is read from the customer object instead of being spelled out.
            created.Add(Tuple.Create("tKunde", kunde.KeyColumn.Name, (long)kunde.Id));
            var bestellNr = Unique("B");
            var bestellung = Insert("tBestellung", "kBestellung", new { tKunde_kKunde = kunde.Id, cInetBestellNr = bestellNr });
            var note = DeliveryNote(bestellung);
            var carrier = Unique("DHL");
            // One untracked shipment with a named carrier and one tracked shipment on the same
            // note. The note must be listed once, with that carrier's name and a null ident code.
            Shipment(note.Id, null, Carrier(carrier));
            Shipment(note.Id, "TRACKED");

            // Other orders may be listed too; Single picks this test's order and fails if it
            // appears twice.
            var info = T.TVersand.GetNonTrackingIdBestellVersandInfos(wawi, null, null).Single(b => b.Id == bestellung);

            var lieferschein = info.Lieferscheine.Single();
            Assert.That(new object[] { lieferschein.Id, lieferschein.KundeNr, lieferschein.BestellNr, lieferschein.VersandInfo.CarrierCode, lieferschein.VersandInfo.IdentCode },
                Is.EqualTo(new object[] { note.Id, kunde.KundenNr, bestellNr, carrier, null }));
        }

        [Test]
        public void ShippingInfo_ShipmentsSavedAndListedOnlyWithTheirDeliveryNote()
        {
            var note = DeliveryNote(Key(100000000));
            var ident = Unique("ID");
            T.TVersand.Save(wawi, new VersandInfo { DocId = note.Id, IdentCode = ident, Logistics = 4 });
            // The second save names a delivery-note key with no note, so only one row with this
            // ident is expected.
            T.TVersand.Save(wawi, new VersandInfo { DocId = Key(100000000), IdentCode = ident, Logistics = 4 });
            var saved = wawi.Read<T.TVersand>(new WhereCondition(Jtl.Wawi.Table.Enum.TVersandColumn.IdentCode, ComparisonOperator.Equals, ident));
            // The saved rows are recorded before the assertion, so Close removes them even when
            // the assertion fails.
            created.AddRange(saved.Select(v => Tuple.Create("tVersand", "kVersand", (long)v.Id)));
            Assert.That(saved.Select(v => new { v.Lieferschein, v.Logistik, v.Erstellt.HasValue }), Is.EqualTo(new[] { new { Lieferschein = note.Id, Logistik = 4, HasValue = true } }));

            // an untracked shipment whose delivery note (or the note's order) is missing is left out
            var missing = Key(100000000);
            // The key missing has no delivery note, so this untracked shipment must not be listed.
            Shipment(missing, "");
            // note itself belongs to an order key with no tBestellung row, so its untracked
            // shipment is left out as well.
            Shipment(note.Id, null);
            Assert.That(T.TVersand.GetNonTrackingIdBestellVersandInfos(wawi, null, null).SelectMany(b => b.Lieferscheine).Select(l => l.Id),
                Has.None.EqualTo(missing).And.None.EqualTo(note.Id));
        }

        [Test]
        public void NewTable_ShippingInfo_UntrackedShipmentsOfTheLastDaysDeliveryNotesByOrder()
        {
            var bestellung = Insert("tBestellung", "kBestellung", new { cInetBestellNr = Unique("B") });
            // One note is two hours old and the other three days old; only the recent one is
            // expected in the listing.
            var today = new N.TLieferschein { Bestellung = bestellung, LieferscheinNr = Unique("LS"), Erstellt = DateTime.Now.AddHours(-2), Hinweis = "heute" };
            var older = new N.TLieferschein { Bestellung = bestellung, LieferscheinNr = Unique("LS"), Erstellt = DateTime.Now.AddDays(-3) };
            foreach (var note in new[] { today, older })
            {
                note.Insert(wawi);
                // Recorded under the lower-case table name the new generation uses.
                created.Add(Tuple.Create("tlieferschein", "kLieferschein", (long)note.Id));
            }
            Shipment(today.Id, null);
            // Two untracked shipments on one note, one with a null and one with an empty ident,
            // still yield the note only once, as the Single below requires.
            Shipment(today.Id, "");
            Shipment(today.Id, "TRACKED");
            Shipment(older.Id, null);
            // This note's order key has no tBestellung row, so it must not appear anywhere in the
            // listing.
            var orphan = new N.TLieferschein { Bestellung = Key(100000000), Erstellt = DateTime.Now };
            orphan.Insert(wawi);
            created.Add(Tuple.Create("tlieferschein", "kLieferschein", (long)orphan.Id));
            Shipment(orphan.Id, null);

            var infos = N.TVersand.GetNonTrackingIdBestellVersandInfos(wawi, null, null);

            var lieferschein = infos.Single(b => b.Id == bestellung).Lieferscheine.Single();
            // VersandInfo.Info carries the shipment's cHinweis, Paket, while the note's own Info
            // carries its Hinweis, heute; BestellungId is compared as a long.
            Assert.That(new object[] { lieferschein.Id, lieferschein.LieferscheinNr, lieferschein.Info, lieferschein.VersandInfo.BestellungId, lieferschein.VersandInfo.Info },
                Is.EqualTo(new object[] { today.Id, today.LieferscheinNr, "heute", (long)bestellung, "Paket" }));
            Assert.That(infos.SelectMany(b => b.Lieferscheine).Select(l => l.Id), Has.None.EqualTo(orphan.Id));
        }

        [Test]
        public void NewTable_ShipmentSavedForAnExistingDeliveryNote()
        {
            var note = new N.TLieferschein { Bestellung = Key(100000000), Erstellt = DateTime.Now };
            note.Insert(wawi);
            created.Add(Tuple.Create("tlieferschein", "kLieferschein", (long)note.Id));
            var ident = Unique("ID");
            N.TVersand.Save(wawi, new VersandInfo { DocId = note.Id, TrackingID = ident, Info = "Info", Logistics = 3 });
            // A save for a key with no delivery note writes nothing, leaving one row with Hinweis
            // from Info and Logistik from Logistics.
            N.TVersand.Save(wawi, new VersandInfo { DocId = Key(100000000), TrackingID = ident });
            // ExecuteList takes a WHERE clause followed by one parameter name and its value.
            var saved = wawi.ExecuteList(new N.TVersand(), "WHERE cIdentCode = @ident", "@ident", ident);
            created.AddRange(saved.Select(v => Tuple.Create("tVersand", "kVersand", (long)v.Id)));
            Assert.That(saved.Select(v => new { v.Lieferschein, v.Hinweis, v.Logistik }), Is.EqualTo(new[] { new { Lieferschein = note.Id, Hinweis = "Info", Logistik = 3 } }));
        }

        [Test]
        public void TrackingUrl_FromTheShopsCarrierConfig_WithAndWithoutPostcode()
        {
            var carrier = Unique("DPD");
            var shop = Key(100000000);
            // Plugin config on the Unicorn database for this shop: JSON that maps the carrier's
            // name to one template with a postcode and one without, using placeholders for the
            // ident code, the postcode and parts of the creation time.
            Insert("unicorn.pluginconfig", "ShopId", new
            {
                ShopId = shop,
                Name = "VersandDienstleister",
                Value = "{\"" + carrier + "\": {\"Tracking_Target\": \"https://track.invalid/?n=%%SENDUNGSNUMMER%%&plz=%%PLZ%%&d=%%DD.MM.YYYY%%\"," +
                        " \"Tracking_Target_ohne_PLZ\": \"https://track.invalid/?n=%%SENDUNGSNUMMER%%&t=%%YYYYMMDD%%%%HH%%%%MI%%\"}}"
            });
            // The carrier is reached through Logistik, whose tLogistik name is the JSON key above.
            var versand = new T.TVersand { Logistik = Carrier(carrier), IdentCode = "00340434", Erstellt = Day };

            // The postcode 12345 fills the PLZ placeholder. Day fills the date as DD.MM.YYYY in
            // the first template and as year, month, day, hour and minute run together in the
            // second.
            var info = versand.ToVersandInfo(wawi, "12345", 7, new UShop { Id = shop });

            Assert.That(new[] { info.CarrierCode, info.IdentCode, info.TrackingURLWithPlz, info.TrackingURLWithoutPlz }, Is.EqualTo(new[]
            {
                carrier, "00340434", "https://track.invalid/?n=00340434&plz=12345&d=17.05.2024", "https://track.invalid/?n=00340434&t=202405171030"
            }));
            // without creation date and postcode their placeholders are emptied
            versand.Erstellt = null;
            Assert.That(versand.ToVersandInfo(wawi, null, 7, new UShop { Id = shop }).TrackingURLWithPlz, Is.EqualTo("https://track.invalid/?n=00340434&plz=&d="));
            // a carrier the shop has not configured
            versand.Logistik = Carrier(Unique("GLS"));
            // A carrier missing from the shop's JSON throws KeyNotFoundException instead of giving
            // an empty URL.
            Assert.That(() => versand.ToVersandInfo(wawi, "12345", 7, new UShop { Id = shop }), Throws.TypeOf<KeyNotFoundException>());
        }

        [Test]
        public void NewTable_TrackingUrl_FromTheShipmentsMethodElseTheDeliveryNotesMethod()
        {
            // The method's template has {IDENTCODE} and {PLZ} placeholders.
            var method = Insert("tversandart", "kVersandart", new { cName = Unique("Paket"), cTrackingURL = "https://track.invalid/?id={IDENTCODE}&plz={PLZ}" });
            var note = new N.TLieferschein { Bestellung = Key(100000000) };
            note.Insert(wawi);
            created.Add(Tuple.Create("tlieferschein", "kLieferschein", (long)note.Id));
            var own = new N.TVersand { VersandArt = method, Lieferschein = note.Id, IdentCode = " ABC1 ", Hinweis = "h" };

            // The ident code and the postcode are trimmed only inside the URL; TrackingID and
            // Tracking keep the padding, and 9 becomes BestellungId as a long.
            var info = own.ToVersandInfo(wawi, " 12345 ", 9, null);

            Assert.That(new object[] { info.Url, info.TrackingID, info.Tracking, info.BestellungId, info.Info },
                Is.EqualTo(new object[] { "https://track.invalid/?id=ABC1&plz=12345", " ABC1 ", " ABC1 ", 9L, "h" }));
            // no method of its own: the delivery note's; without a note's method no URL
            var fromNote = new N.TVersand { Lieferschein = note.Id, IdentCode = "XYZ" };
            // Neither the shipment nor its note has a method, so Url is null.
            Assert.That(fromNote.ToVersandInfo(wawi, null, 9, null).Url, Is.Null);
            wawi.Execute("UPDATE tlieferschein SET kVersandart = @method WHERE kLieferschein = @id", new Dictionary<string, object> { { "method", method }, { "id", note.Id } });
            // With the note's method set, the URL is built from it; without a postcode, {PLZ}
            // stays in the text as it is.
            Assert.That(fromNote.ToVersandInfo(wawi, null, 9, null).Url, Is.EqualTo("https://track.invalid/?id=XYZ&plz={PLZ}"));
        }

        [Test]
        public void ShippingMethods_ShopsDefaultOrTheCustomersMethod_Converted()
        {
            int main = Key(100000000), customer = Key(100000000), basis = Key(100000000);
            // Basis points at main through BasisID and has price 4.9 and nPriorit 1.
            Insert("tVersandart", "kVersandArt", new { ID = basis, BasisID = main, cName = "Basis", fWertEW = 4.9m, nPriorit = 1 });
            Insert("tVersandart", "kVersandArt", new { ID = customer, cName = "Kunde", fWertEW = 6.5m, nPriorit = 0 });
            Insert("tVersandart", "kVersandArt", new { ID = main, cName = "Haupt", fWertEW = 3m, nPriorit = 0 });
            // Per-customer methods are stored under the prefix followed by the customer number;
            // customer 13 maps to 0.
            var settings = new ShopSettings { [Setting.MainShippingId] = main.ToString(), [Setting.CustomerShippingPrefix + 12] = customer.ToString(), [Setting.CustomerShippingPrefix + 13] = "0" };

            // An order without a customer starts from the main id, yet the result is Basis, the
            // row whose BasisID is main, which converts to price 4.9 and Express true.
            var versandart = T.TVersandart.GetDefaultShipping(wawi, new Bestellung(), settings).Convert();

            Assert.That(new object[] { versandart.Name, versandart.Price, versandart.Express }, Is.EqualTo(new object[] { "Basis", 4.9m, true }));
            Assert.That(T.TVersandart.GetDefaultShipping(wawi, new Bestellung { VersandCustomerId = 12 }, settings).Name, Is.EqualTo("Kunde"));
            // Because customer 13 maps to 0, the main method's own row, Haupt, is returned here.
            Assert.That(T.TVersandart.GetDefaultShipping(wawi, new Bestellung { VersandCustomerId = 13 }, settings).Name, Is.EqualTo("Haupt"));
            settings[Setting.MainShippingId] = Key(100000000).ToString();
            // With the main id pointing at no row, nothing is found and the result is null.
            Assert.That(T.TVersandart.GetDefaultShipping(wawi, new Bestellung(), settings), Is.Null);
        }

        [Test]
        public void NewTable_ShippingMethods_DefaultConvertedWithItsCarrier()
        {
            var carrier = Unique("UPS");
            var logistik = Carrier(carrier);
            var name = Unique("Haupt");
            // The main method has an express flag of 1, the tracking regex ^1Z and the carrier as
            // its service provider.
            var main = Insert("tversandart", "kVersandart", new { cName = name, nName = 2, fPreis = 4.5m, cExpress = 1, cTrackingIdentCodeRegEx = "^1Z", kVersanddienstleister = logistik });
            var customer = Insert("tversandart", "kVersandart", new { cName = Unique("Kunde"), fPreis = 2m });
            var settings = new ShopSettings { [Setting.MainShippingId] = main.ToString(), [Setting.CustomerShippingPrefix + 5] = customer.ToString() };

            var tVersandart = N.TVersandart.GetDefaultShipping(wawi, new Bestellung(), settings, null, null);
            var versandart = tVersandart.Convert();

            // The regex matches 1z999, so it is built to ignore case; GetLogistiker gives a
            // TLogistik carrying the carrier's name.
            Assert.That(new object[] { tVersandart.Name, versandart.Preis, versandart.Express, versandart.TrackingRegex.IsMatch("1z999"), ((N.TLogistik)tVersandart.GetLogistiker(null)).Name },
                Is.EqualTo(new object[] { name, 4.5m, true, true, carrier }));
            var forCustomer = N.TVersandart.GetDefaultShipping(wawi, new Bestellung { VersandCustomerId = 5 }, settings, null, null);
            // The customer method has no regex and no carrier, so both come out null.
            Assert.That(new object[] { forCustomer.Price, forCustomer.Convert().TrackingRegex, forCustomer.GetLogistiker(null) }, Is.EqualTo(new object[] { 2m, null, null }));
            // Customer 6 has no setting, and the result is null rather than the main method.
            Assert.That(N.TVersandart.GetDefaultShipping(wawi, new Bestellung { VersandCustomerId = 6 }, settings, null, null), Is.Null);
        }

        [Test]
        public void ShippingClassAndDeliveryNoteInfo_Converted()
        {
            var klasse = Insert("tVersandklasse", "kVersandklasse", new { cName = "Sperrgut" });
            var converted = TableObject.ReadById<T.TVersandklasse>(wawi, klasse).Convert();
            // The converted class has Id 0, the key as ExternalId, and the name as both Name and
            // Description.
            Assert.That(new object[] { converted.Id, converted.ExternalId, converted.Name, converted.Description }, Is.EqualTo(new object[] { 0, klasse.ToString(), "Sperrgut", "Sperrgut" }));

            // With a mail time, the info carries the order, the user and that time; a note without
            // one gives null.
            var mailed = new T.TLieferschein { Bestellung = 8, Benutzer = 2, MailVersand = Day }.ToLieferscheinVersandInfo();
            Assert.That(new object[] { mailed.BestellungId, mailed.BenutzerId, mailed.Date }, Is.EqualTo(new object[] { 8, 2, Day }));
            Assert.That(new T.TLieferschein { Bestellung = 8 }.ToLieferscheinVersandInfo(), Is.Null, "no mail time");

            // A new-generation note without dates still converts: Info is empty, InfoVersand is a
            // dash and Date lies within the last minute.
            var noDate = new N.TLieferschein { LieferscheinNr = "LS1" }.ToLieferscheinVersandInfo();
            Assert.That(new object[] { noDate.LieferscheinNr, noDate.Info, noDate.InfoVersand, noDate.Date > DateTime.Now.AddMinutes(-1) }, Is.EqualTo(new object[] { "LS1", "", "-", true }));
        }

        /// <summary>Removes the template, then adds it: needed before, found after; gives its key.</summary>
        private long AddedOnce(string remove, object value, Func<DatabaseConnector, bool> isNeeded, Func<DatabaseConnector, long> add, string table, string key)
        {
            // value binds to @value in the removal statement, so the template is absent before
            // isNeeded is first asked.
            wawi.Execute(remove, new Dictionary<string, object> { { "value", value } });
            Assert.That(isNeeded(wawi), Is.True, table);
            var id = add(wawi);
            // Recorded before the second check, so the row is deleted even if that assertion
            // fails.
            created.Add(Tuple.Create(table, key, id));
            Assert.That(isNeeded(wawi), Is.False, table);
            return id;
        }

        [Test]
        public void ExportTemplates_AddedOnceAndFoundTheSecondTime()
        {
            // The template of type 3 is removed first. The key it gets on being added must also be
            // stored as the XmlId entry, and its name must equal Globals.WMSBestellimport.
            var wms = AddedOnce("DELETE FROM texportvorlage WHERE Type = @value", 3, T.TExportVorlage.IsVorlageNeedToAdd, T.TExportVorlage.AddVorlage, "texportvorlage", "kexportvorlage");
            Assert.That(EntryHandling.GetEntry<EntryData.OExportVorlage_XmlId>().Value, Is.EqualTo(wms));
            Assert.That(wawi.Scalar("SELECT Name FROM texportvorlage WHERE kexportvorlage = @id", new Dictionary<string, object> { { "id", wms } }), Is.EqualTo(T.Globals.WMSBestellimport));

            // another template of the Wawi has no path
            Insert("tAddressExportTemplate", "kAddressExportTemplate", new { cName = Unique("ohne Pfad") });
            // Removal matches a path containing Unicorn-Adressen. The pathless row inserted just
            // before must not count as the template, or IsVorlageNeedToAdd would not start out
            // true.
            var addresses = AddedOnce("DELETE FROM tAddressExportTemplate WHERE cPfad LIKE @value", "%Unicorn-Adressen%", T.TAdressExportVorlage.IsVorlageNeedToAdd,
                T.TAdressExportVorlage.AddVorlage, "tAddressExportTemplate", "kAddressExportTemplate");
            // The template's field rows refer to it through AdressExportVorlage and are recorded
            // under that column, so Close removes them as well.
            created.Add(Tuple.Create("texportadressfelder", "AdressExportVorlage", addresses));
            // A second AddVorlage returns 0, since the template now exists.
            Assert.That(T.TAdressExportVorlage.AddVorlage(wawi), Is.EqualTo(0));
            var fields = TableObject.ReadRows<T.TAdressExportFelder>(wawi, "AdressExportVorlage = @id", new Dictionary<string, object> { { "id", addresses } });
            // In FeldNr order, the first four field values are Firma, Anrede, Vorname and Name.
            Assert.That(fields.OrderBy(f => f.FeldNr).Select(f => f.Wert).Take(4), Is.EqualTo(new[] { "Firma", "Anrede", "Vorname", "Name" }));

            // the shipping template's values come from the template data shipped with the program
            var data = Common.GlobalVariablen.JsonData.ExportVorlage;
            // The row is removed by the name from the program's template data, and the added row
            // must match that data field by field, with address template 1 and expert mode off.
            var shipping = AddedOnce("DELETE FROM tVersandExportVorlage WHERE cName = @value", data["cName"], N.TVersandExportVorlage.IsVorlageNeedToAdd,
                N.TVersandExportVorlage.AddVorlage, "tVersandExportVorlage", "kVersandExportVorlage");
            var row = wawi.ExecuteList(new N.TVersandExportVorlage(), "WHERE kVersandExportVorlage = @id", "@id", shipping).Single();
            Assert.That(new object[] { row.Name, row.PathTemplate, row.FilenameTemplate, row.ContentXml, row.AdressExportVorlage, row.Expertenmodus },
                Is.EqualTo(new[] { data["cName"], data["cPfadVorlage"], data["cDateinameVorlage"], data["cInhaltXML"], 1, false }));
        }
    }
}
