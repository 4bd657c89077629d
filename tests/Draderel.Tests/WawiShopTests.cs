/*
 * Tests the Wawi tables through two generations of table classes: `N` is the newer namespace and
 * `T` the older one, and both run against the same database. A new Wawi connection is opened
 * before each test and disposed after it. `Isolated` wraps a test in a transaction on that
 * connection. Its rollback covers only statements sent through `wawi`, so tests that touch the
 * Unicorn database open their own connector and restore it by hand in `WithOnlyTheseShops`. Some
 * tests empty shared tables or flip static flags such as `HttpServer.Running`, so the fixture must
 * not run alongside others.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;
using Draderel.Common.Firewall;
using Draderel.Common.Settings;
using Draderel.Core.Service;
using Draderel.Interface;
using Draderel.Utils;
using NUnit.Framework;
using N = Draderel.Wawi.JTL.NewTable;
using T = Draderel.Wawi.JTL.Table;
using static Draderel.Tests.TestDatabase;

namespace Draderel.Tests
{
    /// <summary>
    /// The Wawi's languages, settings, shops, users, version and log through both generations of table classes, and the
    /// service's per-shop run that keeps the Unicorn shops in step with their Wawi shops. Tests that need a table to
    /// themselves work in a transaction that is rolled back; the others use unique rows and remove them.
    /// </summary>
    [NonParallelizable]
    public class WawiShopTests
    {
        /// <summary>
        /// Replaced for every test, so a transaction or `User` value set by one test never reaches
        /// the next.
        /// </summary>
        private DatabaseConnector wawi;

        [SetUp]
        public void Connect() => wawi = new DatabaseConnector(new WawiLogin());

        [TearDown]
        public void Disconnect() => wawi.Dispose();

        /// <summary>Runs the work in a transaction of the test's connection, rolled back afterwards.</summary>
        private void Isolated(Action work)
        {
            // The transaction is started with plain SQL on this one connection. Only work done
            // through `wawi` is undone, and the Unicorn connector used elsewhere is not.
            wawi.Execute("START TRANSACTION");
            try
            {
                work();
            }
            finally
            {
                // The rollback sits in the finally block, so it also runs when an assertion fails.
                // Tables the work emptied, such as `tShop` or `tHintergrundDienst`, come back
                // whole.
                wawi.Execute("ROLLBACK");
            }
        }

        [Test]
        public void Languages_StandardAndIsoInBothGenerations() => Isolated(() =>
        {
            // Every existing language loses its standard flag first, so the German row inserted
            // next is the only standard and `GetStandard` cannot pick an older row.
            wawi.Execute("UPDATE tSpracheUsed SET nStandard = 0");
            var german = new N.TSpracheUsed { NameDeu = "Deutsch", NameEng = "German", ISO = "ger", ISO2 = "de", Kultur = "de-DE", Standard = true };
            german.Insert(wawi);
            new N.TSpracheUsed { NameDeu = "Englisch", NameEng = "English", ISO = "eng", ISO2 = "en", Kultur = "en-GB" }.Insert(wawi);

            var standard = T.TSpracheUsed.GetStandard(wawi);
            // The older generation reports the three-letter code in `ISO`. The newer one (checked
            // below) reports the two-letter code in `ISO` and moves the three-letter code to
            // `ISO639`, so the same row reads as "ger" here and as "de"/"ger" there.
            Assert.That(new object[] { (int)standard.ID, standard.ISO, standard.Deutsch }, Is.EqualTo(new object[] { german.Id, "ger", "Deutsch" }));
            Assert.That(T.TSpracheUsed.GetStandardId(wawi).Id, Is.EqualTo(german.Id));
            // Each generation looks a language up by its own kind of code: the older one by "eng",
            // the newer one by "en".
            Assert.That(T.TSpracheUsed.FindByIso(wawi, new Sprache { ISO = "eng" }).Eng, Is.EqualTo("English"));
            var newStandard = N.TSpracheUsed.GetStandard(wawi);
            Assert.That(new[] { newStandard.ISO, newStandard.ISO639, newStandard.Deutsch }, Is.EqualTo(new[] { "de", "ger", "Deutsch" }));
            Assert.That(N.TSpracheUsed.GetStandardId(wawi).Id, Is.EqualTo(german.Id));
            Assert.That(N.TSpracheUsed.FindByIso(wawi, new Sprache { ISO = "en" }).Eng, Is.EqualTo("English"));

            // Older-generation rows are written with `InsertRow` and read with the static
            // `TableObject.ReadById`. Newer-generation rows use `Insert` and the instance method
            // `GetById`.
            var french = new T.TSprachen { NameDeu = "Französisch", NameEng = "French", ISO = "fre" };
            french.InsertRow(wawi);
            var sprache = TableObject.ReadById<T.TSprachen>(wawi, french.Id).Convert();
            Assert.That(new object[] { (int)sprache.ID, sprache.ISO, sprache.Deutsch }, Is.EqualTo(new object[] { french.Id, "fre", "Französisch" }));
            var italian = new N.TSprachen { NameDeu = "Italienisch", ISO = "ita", ISO2 = "it", Kultur = "it-IT" };
            italian.Insert(wawi);
            var converted = italian.GetById(wawi, italian.Id).Convert();
            // `CultureInfo` is built from the row's `Kultur` value, so "it-IT" comes back as the
            // culture's name.
            Assert.That(new[] { converted.ISO, converted.ISO639, converted.CultureInfo.Name }, Is.EqualTo(new[] { "it", "ita", "it-IT" }));
        });

        [Test]
        public void Languages_WithoutStandardOrMatch() => Isolated(() =>
        {
            // With no standard language the two generations differ: the older one returns null
            // from both calls, while the newer one returns null from `GetStandard` but throws from
            // `GetStandardId`.
            wawi.Execute("UPDATE tSpracheUsed SET nStandard = 0");
            Assert.That(T.TSpracheUsed.GetStandard(wawi), Is.Null);
            Assert.That(T.TSpracheUsed.GetStandardId(wawi), Is.Null);
            Assert.That(N.TSpracheUsed.GetStandard(wawi), Is.Null);
            Assert.Throws<DatabaseException>(() => N.TSpracheUsed.GetStandardId(wawi));
            // No row has this ISO code, so `FindByIso` hands back the very object it was given,
            // left unfilled, which is why `Deutsch` stays null.
            var unknown = new Sprache { ISO = Unique("q") };
            Assert.That(T.TSpracheUsed.FindByIso(wawi, unknown), Is.SameAs(unknown));
            Assert.That(N.TSpracheUsed.FindByIso(wawi, unknown), Is.SameAs(unknown));
            Assert.That(unknown.Deutsch, Is.Null);
            // A row with no `Kultur` still converts, and its culture falls back to "de-DE".
            var kultur = new N.TSprachen { NameDeu = "Ohne" };
            Assert.That(kultur.Convert().CultureInfo.Name, Is.EqualTo("de-DE"));
        });

        [Test]
        public void Settings_OptionsAndCompanySettingsAreRead() => Isolated(() =>
        {
            var key = Unique("Option");
            new N.TOptions { Key = key, Value = "7" }.Insert(wawi);
            // A second option whose key only extends the first one, so `GetValue` has to pick the
            // row whose key matches exactly and return "7".
            new N.TOptions { Key = key + "x", Value = "8" }.Insert(wawi);
            Assert.That(N.TOptions.GetValue(wawi, key), Is.EqualTo("7"));
            // A key no row has gives null rather than an exception.
            Assert.That(N.TOptions.GetValue(wawi, Unique("none")), Is.Null);

            var einstellungen = new N.TEinstellungen { MwSt = 19m, Zahlungsziel = 14, Lagerbestand = true, AuftragÄndern = 2, LogPfad = "log" };
            einstellungen.Insert(wawi);
            var read = einstellungen.GetById(wawi, einstellungen.Id);
            Assert.That(new object[] { read.MwSt, read.Zahlungsziel, read.Lagerbestand, read.AuftragÄndern, read.LogPfad }, Is.EqualTo(new object[] { 19m, 14, true, 2, "log" }));
            var ustId = new N.TFirmaUstIdNr { Firma = 3, LandISO = "AT", UstId = "ATU12345678", LieferschwelleErreicht = 1 };
            ustId.Insert(wawi);
            var readUstId = ustId.GetById(wawi, ustId.Id);
            // `LieferschwelleErreicht` reads back as a byte, hence the `(byte)1` in the expected
            // values.
            Assert.That(new object[] { readUstId.Firma, readUstId.LandISO, readUstId.UstId, readUstId.LieferschwelleErreicht }, Is.EqualTo(new object[] { 3, "AT", "ATU12345678", (byte)1 }));
        });

        [Test]
        public void Settings_BackgroundServiceIsEnabledForAShopWithItsUnblockedWawiShop() => Isolated(() =>
        {
            // Starts from an empty `tHintergrundDienst`, so the first check sees no
            // background-service row at all.
            wawi.Execute("DELETE FROM tHintergrundDienst");
            var shop = new UShop { UnicornShopId = Key(1000000) };
            // The API key and the `BenutzerWeb` prefix plus the Unicorn shop id are what tie this
            // Wawi shop to the `UShop`. A `UShop` with another id therefore finds no Wawi shop
            // (the next-but-one check).
            var tShop = new N.TShop { APIKey = N.TShop.draderelShopApiKey, BenutzerWeb = N.TShop.draderelShopBenutzerWebPrefix + shop.UnicornShopId, Firma = wawi.GetCompanyId() };
            tShop.Insert(wawi);
            Assert.That(N.THintergrundDienst.IsEnabled(wawi, shop), Is.False, "no background service");
            // `IsEnabled` is true only when all three hold: a background-service row whose
            // `cDummy` is set, a Wawi shop for the `UShop`, and that shop not blocked. Each later
            // check breaks exactly one of them.
            wawi.Execute("INSERT INTO tHintergrundDienst (nSek, cDummy) VALUES (60, 1)");
            Assert.That(N.THintergrundDienst.IsEnabled(wawi, shop), Is.True);
            Assert.That(N.THintergrundDienst.IsEnabled(wawi, new UShop { UnicornShopId = shop.UnicornShopId + 1 }), Is.False, "no Wawi shop");
            tShop.Gesperrt = 1;
            tShop.Update();
            Assert.That(N.THintergrundDienst.IsEnabled(wawi, shop), Is.False, "blocked");
            // The block is lifted again before the last check, so only `cDummy = 0` can explain
            // the false result.
            tShop.Gesperrt = 0;
            tShop.Update();
            wawi.Execute("UPDATE tHintergrundDienst SET cDummy = 0");
            Assert.That(N.THintergrundDienst.IsEnabled(wawi, shop), Is.False, "background service off");
        });

        [Test]
        public void Shops_CreatedFoundAndDeletedForAUnicornShop()
        {
            // This test runs outside a transaction. The customer group is real and removed in the
            // finally block, while the shop is removed by `DeleteShop` inside the test.
            var group = new N.TKundenGruppe { Name = Unique("Gruppe") };
            group.Insert(wawi);
            var shop = new UShop { UnicornShopId = Key(1000000) };
            var settings = new ShopSettings();
            try
            {
                // `CreateShop` names the shop, sets `BenutzerWeb` to "unicorn." plus the Unicorn
                // shop id and uses the connection's company. It also writes the new shop's id into
                // `settings.shop.ID` and links the shop to the customer group made above.
                var wawiShop = N.TShop.CreateShop(wawi, "Unicorn-Test", settings, shop);
                var tShop = N.TShop.FindAllUnicornShops(wawi).Single(s => s.Shop == wawiShop.WawiShopId);
                Assert.That(new object[] { tShop.Name, tShop.BenutzerWeb, tShop.Firma, settings.shop.ID, wawiShop.Shop.Name },
                    Is.EqualTo(new object[] { "Unicorn-Test", "unicorn." + shop.UnicornShopId, wawi.GetCompanyId(), wawiShop.WawiShopId, "Unicorn-Test" }));
                // `Of` finds the Wawi shop from the Unicorn shop id alone.
                Assert.That(N.TShop.Of(wawi, shop).Shop, Is.EqualTo(wawiShop.WawiShopId));
                Assert.That(Links(wawiShop.WawiShopId, group.Id), Is.EqualTo(1));
                // `DeleteShop` removes the shop's customer-group links along with the shop, so the
                // link count drops from 1 to 0.
                tShop.DeleteShop(wawi);
                Assert.That(N.TShop.FindAllUnicornShops(wawi).Any(s => s.Shop == wawiShop.WawiShopId), Is.False);
                Assert.That(Links(wawiShop.WawiShopId, group.Id), Is.EqualTo(0));
            }
            finally
            {
                group.Delete();
            }
        }

        /// <summary>
        /// Counts the link rows for one shop and group pair, returned as a long whatever numeric
        /// type the scalar comes back as.
        /// </summary>
        private long Links(int shop, int group) => System.Convert.ToInt64(wawi.Scalar("SELECT COUNT(*) FROM tshopkundengruppe WHERE kShop = @shop AND kKundengruppe = @group",
            new Dictionary<string, object> { { "shop", shop }, { "group", group } }));

        [Test]
        public void Shops_StandardIsTheCompanysFirstShopNotCreatedForUnicorn() => Isolated(() =>
        {
            // Every shop is deleted inside the rolled-back transaction, so only the rows this test
            // inserts decide the standard shop. With none, both generations give 0.
            wawi.Execute("DELETE FROM tShop");
            var firma = wawi.GetCompanyId();
            Assert.That(new[] { T.TShop.GetStandard(wawi), N.TShop.GetStandard(wawi) }, Is.EqualTo(new[] { 0L, 0L }));
            // Neither of these counts: one carries the Draderel API key, and the other belongs to
            // another company. The standard stays 0 until a plain shop of the connection's company
            // exists.
            new N.TShop { APIKey = N.TShop.draderelShopApiKey, Name = "Unicorn 1", Firma = firma }.Insert(wawi);
            new T.TShop { APIKey = "key-0", Name = "Andere Firma", Firma = firma + 1 }.InsertRow(wawi);
            Assert.That(new[] { T.TShop.GetStandard(wawi), N.TShop.GetStandard(wawi) }, Is.EqualTo(new[] { 0L, 0L }));
            var standard = new T.TShop { APIKey = "key-1", Name = "Webshop", Firma = firma };
            standard.InsertRow(wawi);
            Assert.That(new[] { T.TShop.GetStandard(wawi), N.TShop.GetStandard(wawi) }, Is.EqualTo(new[] { (long)standard.Id, standard.Id }));
            // Converting an older-generation shop gives `WawiShopId` as an int and `Shop.ID` as a
            // long, both equal to the row's key.
            var converted = TableObject.ReadById<T.TShop>(wawi, standard.Id).Convert();
            Assert.That(new object[] { converted.WawiShopId, converted.Shop.ID, converted.Shop.Name }, Is.EqualTo(new object[] { standard.Id, (long)standard.Id, "Webshop" }));
        });

        [Test]
        public void Users_TheUnicornUserIsCreatedOnceAndItsPasswordRestored()
        {
            // Both helpers select by the login 'Unicorn', so they see only the user this test is
            // about.
            List<T.TBenutzer> UnicornUsers() => wawi.SelectEntries<T.TBenutzer>("cLogin = 'Unicorn'").ToList();
            void Clear() => wawi.Execute("DELETE FROM tbenutzer WHERE cLogin = 'Unicorn'");
            // Clearing first makes the first `GetOrCreateUnicornBenutzer` call create the user
            // rather than find one.
            Clear();
            try
            {
                var created = T.TBenutzer.GetOrCreateUnicornBenutzer(wawi);
                // `Single` proves exactly one Unicorn user exists, with name "Un!c0rn" and company
                // 1.
                Assert.That(new object[] { created.Name, created.Firma, UnicornUsers().Single().Id }, Is.EqualTo(new object[] { "Un!c0rn", 1, created.Id }));
                var password = created.Passwort;
                // The password is changed directly in the table. A second `GetOrCreate` call must
                // find this row as it stands, with no new row and no reset password.
                wawi.Execute("UPDATE tbenutzer SET cPasswort = 'geändert' WHERE cLogin = 'Unicorn'");
                var found = T.TBenutzer.GetOrCreateUnicornBenutzer(wawi);
                Assert.That(new object[] { found.Id, found.Passwort, UnicornUsers().Count }, Is.EqualTo(new object[] { created.Id, "geändert", 1 }));
                // Restoring writes the password the user was created with back over the changed
                // one.
                T.TBenutzer.RestoreUnicornBenutzerpass(wawi);
                Assert.That(UnicornUsers().Single().Passwort, Is.EqualTo(password));
                Clear();
                // Run with no Unicorn user present, restoring leaves exactly one user carrying the
                // original password.
                T.TBenutzer.RestoreUnicornBenutzerpass(wawi);
                Assert.That(UnicornUsers().Select(u => u.Passwort), Is.EqualTo(new[] { password }));
            }
            finally
            {
                Clear();
            }
        }

        [Test]
        public void Users_AreLinkedToCompanyMandantAndRights()
        {
            // Builds a chain of rows: company, client, user, the user's link to both, and the
            // user's rights. Each row refers to ones inserted before it.
            var firma = new T.TFirma { Name = Unique("Firma"), KontoInhaber = "Inhaber", Aktiv = "Y" };
            firma.InsertRow(wawi);
            var mandant = new T.TMandant { Name = Unique("Mandant"), DB = "eazybusiness" };
            mandant.InsertRow(wawi);
            var benutzer = new T.TBenutzer { Login = Unique("u"), Name = "Nutzer", Firma = firma.Id };
            benutzer.InsertRow(wawi);
            var link = new T.TBenutzerFirma { Benutzer = benutzer.Id, Firma = firma.Id, Mandant = mandant.Id };
            link.InsertRow(wawi);
            var recht = new T.TBenutzerrechte { Benutzer = benutzer.Id, Rechte = 12 };
            recht.InsertRow(wawi);
            var values = new Dictionary<string, object> { { "benutzer", benutzer.Id } };
            try
            {
                // `ReadRow` takes a where clause with @ parameters and returns one row. The link's
                // `Firma` then leads to the company row.
                var readLink = TableObject.ReadRow<T.TBenutzerFirma>(wawi, "kBenutzer = @benutzer", values);
                var readFirma = TableObject.ReadById<T.TFirma>(wawi, readLink.Firma);
                Assert.That(new object[] { readLink.Mandant, readFirma.Name, readFirma.KontoInhaber, readFirma.Aktiv }, Is.EqualTo(new object[] { mandant.Id, firma.Name, "Inhaber", "Y" }));
                Assert.That(TableObject.ReadRow<T.TBenutzerrechte>(wawi, "kBenutzer = @benutzer", values).Rechte, Is.EqualTo(12));
            }
            finally
            {
                // Deletes in reverse order of insertion, so rows that refer to others go before
                // the rows they refer to.
                new TableObject[] { recht, link, benutzer, mandant, firma }.ToList().ForEach(row => row.DeleteRow(wawi));
            }
        }

        /// <summary>The version that TVersion reads from its column fVersion.</summary>
        private static Version ReadVersion(string text)
        {
            // Builds a single-row `DataTable` with only a string `fVersion` column, so `FillFrom`
            // parses the text without touching the database.
            var table = new DataTable();
            table.Columns.Add("fVersion", typeof(string));
            table.Rows.Add(text);
            var version = new T.TVersion();
            version.FillFrom(table.Rows[0]);
            return version.Version;
        }

        [Test]
        public void Version_IsReadFromItsColumnAsAComparableVersion()
        {
            // A three-part string is padded with a zero fourth part: "1.5.3" becomes 1.5.3.0.
            Assert.That(ReadVersion("1.5.3"), Is.EqualTo(new Version(1, 5, 3, 0)));
        }

        [Test]
        public void Version_PartsPaddedOrCut_CheckSkippedWhereItNeedNot()
        {
            Assert.That(new[] { ReadVersion("2"), ReadVersion("1.5"), ReadVersion("1.5.3.2") }, Is.EqualTo(new[] { new Version(2, 0, 0, 0), new Version(1, 5, 0, 0), new Version(1, 5, 3, 2) }));
            // A part of 100 is refused with a `FormatException` instead of being read.
            Assert.Throws<FormatException>(() => ReadVersion("1.100.3"));
            using (var unicorn = new DatabaseConnector(new UnicornLogin()))
            {
                // Both flags are static and shared by everything in the process. Each is set only
                // inside a try whose finally resets it, so a failed check cannot leave it on for
                // later tests.
                HttpServer.Running = true;
                try
                {
                    // With `HttpServer.Running` set, and again with `IsRunningStandAlone` set, the
                    // version check returns true.
                    Assert.That(T.TVersion.CheckWawiVersion(unicorn, wawi), Is.True);
                }
                finally
                {
                    HttpServer.Running = false;
                }
                StartUpHelper.IsRunningStandAlone = true;
                try
                {
                    Assert.That(T.TVersion.CheckWawiVersion(unicorn, wawi), Is.True);
                }
                finally
                {
                    StartUpHelper.IsRunningStandAlone = false;
                }
            }
        }

        [Test]
        public void Log_EachMessageCarriesTheConnectorsUserItsTypeAndAction()
        {
            // Every log row written below carries the connector's `User`. A unique user id lets
            // the query and the cleanup pick out exactly this test's rows.
            wawi.User = Key(1000000);
            var values = new Dictionary<string, object> { { "user", wawi.User } };
            try
            {
                var bestellung = new Bestellung { ExternalOrderId = "A-1", OrderId = 6 };
                var kunde = new Kunde { ExternalId = "K-1", CustomerId = 7 };
                T.TLog.ArticleChanged(wawi, new Artikel { Sku = "SKU-1", Id = 5 }, "Preis");
                T.TLog.OrderAdded(wawi, bestellung);
                T.TLog.OrderChanged(wawi, bestellung);
                T.TLog.OrderRollup(wawi, bestellung);
                T.TLog.OrderSetPaid(wawi, bestellung, "PayPal");
                T.TLog.CustomerAdded(wawi, kunde);
                T.TLog.CustomerChanged(wawi, kunde);
                // Ordering by `kLog` puts the rows back in the order the calls made them.
                var rows = TableObject.ReadRows<T.TLog>(wawi, "kBenutzer = @user", values, "ORDER BY kLog");
                Assert.That(rows.Select(r => r.Log), Is.EqualTo(new[]
                {
                    "Artikel SKU-1 (ID 5) wurde von Unicorn geändert (Preis).",
                    "Bestellung A-1 (ID 6) wurde von Unicorn eingegangen.",
                    "Bestellung A-1 (ID 6) wurde von Unicorn aktualisiert.",
                    "Bestellung A-1 (ID 6) wurde von Unicorn abgerechnet.",
                    "Bestellung A-1 (ID 6) wurde von Unicorn als bezahlt gekennzeichnet (PayPal).",
                    "Kunde K-1 (ID 7) wurde von Unicorn erstellt.",
                    "Kunde K-1 (ID 7) wurde von Unicorn aktualisiert."
                }));
                // Packs each row's `Typ` and `Vorgang` into one number, which works while
                // `Vorgang` stays below 10. For example, 1 is `Typ` 0 with `Vorgang` 1 (article
                // changed), and 13 is `Typ` 1 with `Vorgang` 3 (order set paid). Customer rows
                // repeat 10 and 11.
                Assert.That(rows.Select(r => r.Typ * 10 + r.Vorgang), Is.EqualTo(new[] { 1, 10, 11, 12, 13, 10, 11 }));
                // Each entry's date must lie within a minute of the local time.
                Assert.That(rows.Select(r => r.Datum.Value), Has.All.EqualTo(DateTime.Now).Within(TimeSpan.FromMinutes(1)));
            }
            finally
            {
                wawi.Execute("DELETE FROM tLog WHERE kBenutzer = @user", values);
            }
        }

        /// <summary>
        /// Runs the work with only new Unicorn shops (active as given) in the shop table; the shops there before come back
        /// afterwards, and the Wawi shops of the new ones are removed. The work gets the new shops' ids and the last process id.
        /// </summary>
        private void WithOnlyTheseShops(bool[] active, Action<long[], long> work)
        {
            // The Unicorn shop table is not in any transaction, so its rows are saved, replaced
            // and written back by hand.
            using (var unicorn = new DatabaseConnector(new UnicornLogin()))
            {
                // The existing rows are read in full before the table is emptied, so the finally
                // block can put them back.
                var before = unicorn.Read<UShop>("SELECT * FROM shop");
                unicorn.Execute("DELETE FROM shop");
                var ids = new List<long>();
                try
                {
                    foreach (var isActive in active)
                    {
                        // Each new shop gets market 1 and the given active flag. The generated key
                        // becomes the shop's `UnicornShopId`, the same column the restore below
                        // writes.
                        using (var command = unicorn.CreateCommand("INSERT INTO shop (MarketId, IsActive) VALUES (1, @active)", new Dictionary<string, object> { { "active", isActive } }))
                        {
                            command.ExecuteNonQuery();
                            ids.Add(command.LastInsertedId);
                        }
                    }
                    // The highest process id before the work (0 when the table is empty) is passed
                    // on, so `ForEachShopProcesses` reports only rows the work itself added.
                    work(ids.ToArray(), System.Convert.ToInt64(unicorn.Scalar("SELECT IFNULL(MAX(Id), 0) FROM process")));
                }
                finally
                {
                    // Removes any Wawi shops the per-shop run created for the new shops. `Of`
                    // gives null for a shop that never got one, and those are skipped.
                    ids.Select(id => N.TShop.Of(wawi, new UShop { UnicornShopId = id })).Where(s => s != null).ToList().ForEach(s => s.DeleteShop(wawi));
                    unicorn.Execute("DELETE FROM shop");
                    // Puts the earlier shops back with their own ids, markets and active flags.
                    foreach (var shop in before)
                    {
                        unicorn.Execute("INSERT INTO shop (UnicornShopId, MarketId, IsActive) VALUES (@id, @market, @active)",
                            new Dictionary<string, object> { { "id", shop.UnicornShopId }, { "market", shop.MarketId }, { "active", shop.IsActive } });
                    }
                }
            }
        }

        /// <summary>The step of the service's start (StartTimers) that runs through every shop.</summary>
        private static void RunPerShopCheck() =>
            typeof(CoreService).GetMethod("CheckUseShopInsteadOfTrigger", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new CoreService(), null);

        /// <summary>
        /// Reads the process rows written after a given id whose `Type` starts with
        /// `CORE_FOREACH_SHOP`, which also covers the `_FINISHED` and `_STOPPED_EXECUTION` types,
        /// in id order.
        /// </summary>
        private static List<string> ForEachShopProcesses(long after)
        {
            using (var unicorn = new DatabaseConnector(new UnicornLogin()))
            {
                // Each entry is the type, a space, then the data. Callers split on the first space
                // to get the type, and match the end of the string to check the data.
                return unicorn.ReadTable("SELECT Type, Data FROM process WHERE Id > @id AND Type LIKE 'CORE_FOREACH_SHOP%' ORDER BY Id", new Dictionary<string, object> { { "id", after } })
                    .Rows.Cast<DataRow>().Select(row => row[0] + " " + row[1]).ToList();
            }
        }

        [Test]
        public void Service_PerShopRunSyncsEveryUnicornShopWithItsWawiShop()
        {
            WithOnlyTheseShops(new[] { true, true }, (ids, last) =>
            {
                // Running twice checks that a second run finds the Wawi shops the first one made.
                // Each id must end with exactly one unblocked shop named "Unicorn" plus its id,
                // while each run logs one start and one finish.
                RunPerShopCheck();
                RunPerShopCheck();
                var wawiShops = ids.Select(id => N.TShop.FindAllUnicornShops(wawi).Where(s => s.BenutzerWeb == "unicorn." + id).ToList()).ToList();
                Assert.That(wawiShops.Select(s => s.Count + "/" + s[0].Gesperrt + "/" + s[0].Name), Is.EqualTo(ids.Select(id => "1/0/Unicorn " + id)));
                Assert.That(ForEachShopProcesses(last).Select(p => p.Split(' ')[0]), Is.EqualTo(new[]
                    { "CORE_FOREACH_SHOP", "CORE_FOREACH_SHOP_FINISHED", "CORE_FOREACH_SHOP", "CORE_FOREACH_SHOP_FINISHED" }));
            });
        }

        [Test]
        public void Service_PerShopRunSkipsAnInactiveShopOnceItsWawiShopIsBlocked()
        {
            WithOnlyTheseShops(new[] { true, false, true }, (ids, last) =>
            {
                // The inactive middle shop is given a Wawi shop beforehand; `CreateShop` accepts
                // null settings here.
                N.TShop.CreateShop(wawi, "Unicorn " + ids[1], null, new UShop { UnicornShopId = ids[1] });
                RunPerShopCheck();
                // `?.` would give null for a shop with no Wawi shop, so 0, 1, 0 shows the run
                // created shops for both active ones and blocked only the inactive one.
                Assert.That(ids.Select(id => N.TShop.Of(wawi, new UShop { UnicornShopId = id })?.Gesperrt), Is.EqualTo(new byte?[] { 0, 1, 0 }));
                var processes = ForEachShopProcesses(last);
                Assert.That(processes.Select(p => p.Split(' ')[0]), Is.EqualTo(new[] { "CORE_FOREACH_SHOP", "CORE_FOREACH_SHOP_STOPPED_EXECUTION", "CORE_FOREACH_SHOP_FINISHED" }));
                // The stopped entry's data names the inactive shop, ending in "{ Id = " plus its
                // id and " }".
                Assert.That(processes[1], Does.EndWith("{ Id = " + ids[1] + " }"));
            });
        }
    }
}
