/*
 * Tests the older Wawi table classes against the database. Most tests push one row through
 * `RoundTrip`, which inserts it, reads it back by key, changes and updates it, then deletes it,
 * once for each way a class registers its columns. The remaining tests cover the connector's query
 * styles, how nulls are written and read, the row rules that refuse a row, key handling by `Save`,
 * and rollback in `RunInTransaction`. Rows are marked with unique names or numbers and removed in
 * finally blocks, since these tests use no transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Draderel.Common.Database;
using Draderel.Wawi.JTL.Table;
using Draderel.Wawi.SQL;
using Jtl.Wawi.Table.Enum;
using NUnit.Framework;
using static Draderel.Tests.TestDatabase;

namespace Draderel.Tests
{
    /// <summary>
    /// The Wawi table classes of src/Table against the Wawi database (MariaDB): one row per registration style read,
    /// inserted, updated and deleted through a class of that style, then the base's rules.
    /// </summary>
    [TestFixture]
    public class WawiTableTests
    {
        /// <summary>
        /// A fixed timestamp, so the expected date values stay the same on every run.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2024, 5, 17, 10, 30, 0);
        private DatabaseConnector wawi;

        [SetUp]
        public void Open()
        {
            // A new connector with default login for each test, disposed after it. The temporary
            // table in P4 lives only as long as this connection.
            wawi = new DatabaseConnector();
        }

        [TearDown]
        public void Close()
        {
            wawi.Dispose();
        }

        /// <summary>Inserts the row, reads it back by its key, updates and re-reads it, deletes it.</summary>
        private void RoundTrip<T>(T row, Func<T, object> values, Action<T> change) where T : TableObject, new()
        {
            // Inserting must fill `KeyValue` with a positive key. That includes classes whose key
            // the row supplies itself, like `Artikel` 12 in P4.
            row.InsertRow(wawi);
            Assert.That(row.KeyValue, Is.GreaterThan(0));
            var read = TableObject.ReadById<T>(wawi, row.KeyValue);
            // `values` projects a row into an anonymous object, and anonymous types compare by
            // their property values. The read row therefore has to match the inserted one on every
            // listed column.
            Assert.That(values(read), Is.EqualTo(values(row)));
            change(read);
            // `UpdateRow` and `DeleteRow` return the number of affected rows, so 1 means exactly
            // this row. After the delete, `ReadById` has to return null.
            Assert.That(read.UpdateRow(wawi), Is.EqualTo(1));
            Assert.That(values(TableObject.ReadById<T>(wawi, row.KeyValue)), Is.EqualTo(values(read)));
            Assert.That(read.DeleteRow(wawi), Is.EqualTo(1));
            Assert.That(TableObject.ReadById<T>(wawi, row.KeyValue), Is.Null);
        }

        private object Scalar(string sql, long id)
        {
            return wawi.Scalar(sql, new Dictionary<string, object> { { "id", id } });
        }

        [Test]
        public void P1_AddByPropertyName()
        {
            RoundTrip(new TBestellungAttribute { Bestellung = 4711, Name = Unique("", 12), Value = "grün" },
                r => new { r.Bestellung, r.Name, r.Value }, r => r.Value = "blau");
        }

        [Test]
        public void P2_AddColumnWithAccessors()
        {
            RoundTrip(new TVersandPos { Versand = 3, LieferscheinPos = 4, Anzahl = 2.5m },
                r => new { r.Id, r.Versand, r.LieferscheinPos, r.Anzahl }, r => r.Anzahl = 1.25m);
        }

        [Test]
        public void P3_RegisterColumnWithQColumn_FlagsAsYN()
        {
            var row = new TArtikelSonderpreis { Artikel = 9, Aktiv = true, Start = Day, Anzahl = 3, IstDatum = true };
            RoundTrip(row, r => new { r.Artikel, r.Aktiv, r.Start, r.Ende, r.Anzahl, r.IstDatum, r.IstAnzahl }, r =>
            {
                // Runs inside the change step, while the row is still as inserted. True is stored
                // as 'Y' and an unset flag as 'N', so `Aktiv` true and `IstAnzahl` unset read
                // "YN".
                Assert.That(Scalar("SELECT CONCAT(cAktiv, cIstAnzahl) FROM tArtikelSonderpreis WHERE kArtikelSonderpreis = @id", r.Id), Is.EqualTo("YN"));
                r.Aktiv = false;
                r.Ende = Day.AddDays(3);
            });
        }

        /// <summary>TArtikelText's own table name is hidden (never assigned); its registration runs on a scratch table.</summary>
        private sealed class ScratchArtikelText : TArtikelText
        {
            /// <summary>
            /// Points the class at the temporary table created in P4, which has only `kArtikel`,
            /// `cBeschreibung` and `kSprache`.
            /// </summary>
            public override string TableName => "scratch_artikeltext";
        }

        [Test]
        public void P4_RegisterSetterAndGetter()
        {
            // A temporary table is seen only by this connection and disappears when it closes, so
            // no cleanup is needed.
            wawi.Execute("CREATE TEMPORARY TABLE scratch_artikeltext (kArtikel INT NOT NULL PRIMARY KEY, cBeschreibung TEXT, kSprache INT)");
            RoundTrip(new ScratchArtikelText { Artikel = 12, Beschreibung = "lang", Sprache = 1 },
                r => new { r.Artikel, r.Beschreibung, r.KurzBeschreibung, r.Sprache }, r => r.Beschreibung = "länger");
        }

        [Test]
        public void P5_ColumnAsProperty()
        {
            RoundTrip(new TLieferschein { Bestellung = 5, LieferscheinNr = Unique("", 12), MailVersand = Day, Fulfillment = true },
                r => new { r.Bestellung, r.LieferscheinNr, r.Hinweis, r.MailVersand, r.Gedruckt, r.Fulfillment }, r =>
                {
                    r.Hinweis = "Hinweis";
                    r.Fulfillment = false;
                });
        }

        [Test]
        public void P6_ColumnWithSetterOnly_PropertyFoundEvenWithProbeValue()
        {
            // 97 is what the search for a setter's property tries first: the row keeps its own value.
            RoundTrip(new TEigenschaftwert { Eigenschaft = 5, Name = Unique("", 12), Aufpreis = 1.5m, GewichtDiff = 0.25f, Sort = 97 },
                r => new { r.Eigenschaft, r.Name, r.Aufpreis, r.GewichtDiff, r.Sort, r.Aktiv }, r => r.Aktiv = "Y");
        }

        [Test]
        public void P7_ColumnValueSelectors()
        {
            RoundTrip(new TWaehrung { Name = Unique("", 12), Faktor = 1.5, Standard = 0, TrennzeichenCent = ",", Aktualisiert = Day },
                r => new { r.Name, r.Faktor, r.Standard, r.TrennzeichenCent, r.Aktualisiert }, r => r.Faktor = 0.75);
        }

        [Test]
        public void P8_RegisterColumnObjects()
        {
            RoundTrip(new TPreise { KundenGruppe = 2, Artikel = 77, Shop = 1, NettoPreis = 9.99m, Anzahl1 = 5, Preis1 = 8.5m, Proz = 12.5 },
                r => new { r.KundenGruppe, r.Artikel, r.Shop, r.NettoPreis, r.Anzahl1, r.Preis1, r.Proz }, r => r.Preis1 = 7.25m);
        }

        [Test]
        public void P9_ColumnDictionaryWithRowDataHandler()
        {
            RoundTrip(new TKonfigitempreis { Konfigitem = 1, Kundengruppe = 2, Steuerklasse = 3, Shop = 4, Preis = 2.5, Typ = 1 },
                r => new { r.Konfigitem, r.Kundengruppe, r.Steuerklasse, r.Shop, r.Preis, r.Typ }, r => r.Preis = 3.75);
        }

        [Test]
        public void P10_AddColumnByPropertyOrder()
        {
            RoundTrip(new TLieferadresse { Kunde = 31, Firma = "Firma", Vorname = "Eva", Name = Unique("", 12), PLZ = "01234", ISO = "DE" },
                r => new { r.Kunde, r.Firma, r.Vorname, r.Name, r.PLZ, r.Mail, r.ISO }, r => r.Mail = "eva@example.org");
        }

        [Test]
        public void P11_RegisterColumnByPropertyOrder()
        {
            RoundTrip(new TLogistik { Name = Unique("", 12), URL = "https://track", Standard = 1, AmazonCC = "A", EbayCC = "E", ExportVorlage = 6 },
                r => new { r.Name, r.URL, r.Standard, r.AmazonCC, r.EbayCC, r.ExportVorlage }, r => r.AmazonCC = "B");
        }

        [Test]
        public void P12_RegisterColumnEnum()
        {
            RoundTrip(new TZahlung { Name = Unique("", 12), Datum = Day, Betrag = 12.34m, Bestellung = 8, Zahlungsart = 2, Hinweis = "h" },
                r => new { r.Id, r.Name, r.Datum, r.Betrag, r.Bestellung, r.Zahlungsart, r.Hinweis }, r => r.Betrag = 1m);
        }

        [Test]
        public void MColumns_ArtikelColumns()
        {
            RoundTrip(new TArtikel2 { ArtNr = Unique("", 12), Name = "Artikel", VKNetto = 10.5, Aktiv = true, Herkunftsland = "DE", Midestbestand = 2, EigenschaftKombi = 3 },
                r => new { r.ArtNr, r.Name, r.VKNetto, r.Aktiv, r.Herkunftsland, r.Midestbestand, r.EigenschaftKombi }, r => r.Herkunftsland = "AT");
        }

        [Test]
        public void Conditions_SelectByColumnEnumFilterAndSql()
        {
            var name = Unique("", 12);
            // Three payments share one name. Their notes are "", null and "bar", so the
            // empty-or-null filter below has a case of each kind.
            var rows = new[]
            {
                new TZahlung { Name = name, Betrag = 5m, Hinweis = "" },
                new TZahlung { Name = name, Betrag = 10m, Hinweis = null },
                new TZahlung { Name = name, Betrag = 20m, Hinweis = "bar" }
            };
            foreach (var row in rows)
            {
                // `Insert` fills each row's `Id`, which the later assertions compare against.
                wawi.Insert(row);
            }
            try
            {
                var named = new WhereCondition(TZahlungColumn.Name, ComparisonOperator.Equals, name);
                Assert.That(wawi.Read<TZahlung>(named).Count, Is.EqualTo(3));
                Assert.That(wawi.Read<TZahlung>(named, new WhereCondition(TZahlungColumn.Betrag, ComparisonOperator.GreaterOrEqualThan, 10m))
                    .Select(r => r.Betrag), Is.EquivalentTo(new[] { 10m, 20m }));
                // `IsEmptyOrNull` matches both the "" note and the NULL one, but not "bar".
                Assert.That(wawi.Read<TZahlung>(named, new WhereCondition(TZahlungColumn.Hinweis, ComparisonOperator.IsEmptyOrNull, ""))
                    .Select(r => r.Id), Is.EquivalentTo(new[] { rows[0].Id, rows[1].Id }));
                Assert.That(wawi.Read<TZahlung>(new WhereCondition(TZahlungColumn.Id, ComparisonOperator.Equals, rows[2].Id)).Single().Name, Is.EqualTo(name));
                // The indexer expression combines two column tests. Of the amounts 5, 10 and 20,
                // only 5 lies below 10.
                Assert.That(wawi.Query<TZahlung>(q => q[nameof(TZahlung.Name)] == name && q[nameof(TZahlung.Betrag)] < 10m).Single().Id, Is.EqualTo(rows[0].Id));
                Assert.That(wawi.SelectEntries<TZahlung>($"cName = '{name}' AND fBetrag = 20").Single().Id, Is.EqualTo(rows[2].Id));
                // The builder mixes a column/value condition with a raw SQL condition. `fBetrag <
                // 20` keeps 5 and 10, which gives two rows.
                Assert.That(new MySQLSelect().Select("*").From("tZahlung").Where("cName", name).Where("fBetrag < 20").ToList<TZahlung>(wawi).Count, Is.EqualTo(2));
                // The tuple's items are filled by column position. Ordering by amount yields the
                // notes "", null, "bar", and the call returns true when rows were found.
                Assert.That(wawi.Read($"SELECT kZahlung, cName, cHinweis FROM tZahlung WHERE cName = '{name}' ORDER BY fBetrag", out List<Tuple<long, string, string>> tuples), Is.True);
                Assert.That(tuples.Select(t => t.Item3), Is.EqualTo(new[] { "", null, "bar" }));
                // With no matching row, `Read` returns false.
                Assert.That(wawi.Read($"SELECT cName FROM tZahlung WHERE cName = '{name}x'", out string none), Is.False);
            }
            finally
            {
                wawi.Execute("DELETE FROM tZahlung WHERE cName = @name", new Dictionary<string, object> { { "name", name } });
            }
        }

        [Test]
        public void NullHandling_NonNullExistentialAndIgnore()
        {
            // Both text columns are left null, so the CONCAT below shows how each kind of column
            // writes "no value".
            var waehrung = new TWaehrung { NameHTML = null, EAMapping = null };
            wawi.Insert(waehrung);
            var number = Unique("", 12);
            var kunde = new TKunde { KundenNr = number, EMail = "k@example.org", Kreditlimit = 500 };
            var values = new Dictionary<string, object> { { "nr", number } };
            try
            {
                // NonNullValue writes "" for no text, JTLExistentialValue writes NULL.
                Assert.That(Scalar("SELECT CONCAT('[', cNameHTML, ']', cEAMapping IS NULL) FROM tWaehrung WHERE kWaehrung = @id", waehrung.Id), Is.EqualTo("[]1"));
                // An Ignore column without a value is left to the table (kBuyer), the others are written with their default.
                wawi.Insert(kunde);
                // "10500" reads as: `kBuyer IS NULL` gives 1, `kKundenGruppe` is written with its
                // default 0, and `nLimit` is 500.
                Assert.That(wawi.Scalar("SELECT CONCAT(kBuyer IS NULL, kKundenGruppe, nLimit) FROM tKunde WHERE cKundenNr = @nr", values), Is.EqualTo("10500"));
                // A NULL read into a value type gives its default, into a nullable one null; EMail (cMail) maps by position.
                var read = TableObject.ReadRow<TKunde>(wawi, "cKundenNr = @nr", values);
                Assert.That(new { read.Buyer, read.Erstellt, read.Name, read.EMail, read.Kreditlimit },
                    Is.EqualTo(new { Buyer = 0, Erstellt = (DateTime?)null, Name = (string)null, EMail = "k@example.org", Kreditlimit = 500 }));
            }
            finally
            {
                waehrung.DeleteRow(wawi);
                wawi.Execute("DELETE FROM tKunde WHERE cKundenNr = @nr", values);
            }
        }

        [Test]
        public void RowDataRules_RequiredValidatedAndNotNull()
        {
            // A price row without its shop, price and type is refused with a `DatabaseException`
            // before anything is stored. A picture for category -1 is refused as well, while
            // category 0 is accepted.
            Assert.Throws<DatabaseException>(() => wawi.Insert(new TKonfigitempreis { Konfigitem = 1, Kundengruppe = 2, Steuerklasse = 3 }));
            Assert.Throws<DatabaseException>(() => wawi.Insert(new TKategoriepict { Kategorie_kKategorie = -1 }));
            var pict = new TKategoriepict { Kategorie_kKategorie = 0 };
            wawi.Insert(pict);
            try
            {
                // Path may not be NULL and is written as "", Ict may and stays NULL.
                Assert.That(Scalar("SELECT CONCAT('[', cPfad, ']', Ict IS NULL) FROM tKategoriePict WHERE kKategoriePict = @id", pict.Id), Is.EqualTo("[]1"));
            }
            finally
            {
                pict.DeleteRow(wawi);
            }
        }

        [Test]
        public void Keys_GeneratedGivenAndImplied()
        {
            var first = new TMandant { Name = Unique("", 12) };
            var second = new TMandant { Name = Unique("", 12) };
            // `Save` on a row without a key inserts it. The second row therefore gets a higher key
            // than the first.
            wawi.Save(first);
            wawi.Save(second);
            // This row supplies its own key, set far above 900000000 so it does not meet a key the
            // table generates.
            var existing = new TExistingArtikel { WawiId = 900000000 + Key(0, 99999999) };
            try
            {
                // The key column is derived from the class here: `TMandant` gives `kMandant`.
                Assert.That(first.ImpliedKeyName, Is.EqualTo("kMandant"));
                Assert.That(second.Id, Is.GreaterThan(first.Id));
                Assert.That(TableObject.ReadRow<TMandant>(wawi, "cName = @name", new Dictionary<string, object> { { "name", second.Name } }).Id, Is.EqualTo(second.Id));
                // Save updates a row that has a key.
                second.DB = "db";
                wawi.Save(second);
                Assert.That(TableObject.ReadById<TMandant>(wawi, second.Id).DB, Is.EqualTo("db"));
                // A key that the row gives is kept; saving a row whose key is not in the table inserts it.
                wawi.Save(existing);
                Assert.That(existing.Id, Is.EqualTo(existing.WawiId));
                Assert.That(TableObject.ReadById<TExistingArtikel>(wawi, existing.WawiId), Is.Not.Null);
            }
            finally
            {
                first.DeleteRow(wawi);
                second.DeleteRow(wawi);
                existing.DeleteRow(wawi);
            }
        }

        [Test]
        public void Transaction_RolledBackWhenTheActionThrows()
        {
            var name = Unique("", 12);
            // The insert runs inside the transaction and the action then throws. The exception
            // reaches the caller, and no row with the name remains afterwards.
            Assert.Throws<InvalidOperationException>(() => wawi.RunInTransaction(() =>
            {
                wawi.Insert(new TMandant { Name = name });
                throw new InvalidOperationException();
            }));
            Assert.That(wawi.SelectEntries<TMandant>($"cName = '{name}'"), Is.Empty);
        }
    }
}
