/*
 * Integration tests that run the shop sync's marker, queue, category and customer-group operations
 * against a live Wawi database connection and then check the resulting rows with plain SQL. Each
 * test opens its own connector in SetUp. Every row a test creates goes through Insert, Shop or
 * Articles, or is written directly and then registered by hand, and each records an undo statement
 * in cleanup. TearDown replays those statements in the order they were added and then disposes the
 * connector. Marks and Code turn marker state and enum values into comparable strings, so one
 * assertion can check several articles at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Draderel.Common.Database;
using Draderel.Interface;
using Draderel.Tools.Database;
using Draderel.Wawi.JTL.NewTable;
using NUnit.Framework;
using Aktion = Draderel.Wawi.JTL.Action;
using TableArtikelShop = Draderel.Wawi.JTL.Table.TArtikelShop;

namespace Draderel.Tests
{
    /// <summary>
    /// What a shop must sync, on the Wawi database: article markers (tArtikelShop, read by both generations), the
    /// queue, category markers and customer groups per shop. Two shops and three articles of their own per test
    /// (the third with an attribute row); the shared tables are only read for these, and everything is removed after.
    /// </summary>
    public class WawiShopMarkerTests
    {
        /// <summary>
        /// Shared by the helpers and by every call under test within a test; created in SetUp and
        /// disposed in TearDown.
        /// </summary>
        private DatabaseConnector wawi;
        /// <summary>
        /// Holds undo SQL in creation order. Because the fixture instance is reused across its
        /// tests, TearDown must empty this list after running it.
        /// </summary>
        private readonly List<string> cleanup = new List<string>();

        [SetUp]
        public void Connect() => wawi = new DatabaseConnector(new WawiLogin());

        [TearDown]
        public void Disconnect()
        {
            // Statements run in the order they were registered, not reversed, so a shop row is
            // deleted before the tArtikelShop rows that point at its id.
            cleanup.ForEach(sql => wawi.Execute(sql));
            // Without this, the next test would replay the previous test's statements on top of
            // its own.
            cleanup.Clear();
            wawi.Dispose();
        }

        /// <summary>
        /// Runs the INSERT, reads the new key, fills it into the undo template's {0} slot and
        /// registers the result. For example, id 57 with "DELETE FROM tShop WHERE kShop = {0}"
        /// becomes "DELETE FROM tShop WHERE kShop = 57".
        /// </summary>
        private int Insert(string sql, string undo)
        {
            wawi.Execute(sql);
            // LAST_INSERT_ID is tracked per MySQL connection, so it has to be read on the same
            // connector right after the INSERT.
            var id = Convert.ToInt32(wawi.Scalar("SELECT LAST_INSERT_ID()"));
            cleanup.Add(string.Format(undo, id));
            return id;
        }

        private TShop Shop()
        {
            // A fresh GUID in "N" format (32 hex digits) gives each shop a name that cannot match
            // an existing shop.
            var id = Insert($"INSERT INTO tShop (cName, nAktiv, cNutzen, nSort) VALUES ('{Guid.NewGuid():N}', 1, 'JTL-Shop 4', 1)", "DELETE FROM tShop WHERE kShop = {0}");
            // Also removes any article markers the test leaves for this shop, including markers
            // the code under test created.
            cleanup.Add($"DELETE FROM tArtikelShop WHERE Shop = {id}");
            // Re-reads the row so every TShop field comes from the database. Single throws if the
            // id does not match exactly one row.
            var shop = TableObject.Get<TShop>(wawi, new Condition { { "kShop", id } }).Single();
            // The queue tests copy Plattform into each TQueue row they write, so here it is set to
            // the new shop's key.
            shop.Plattform = id;
            return shop;
        }

        private Artikel[] Articles()
        {
            // Three active articles named "Artikel 0" to "Artikel 2", each registered for
            // deletion.
            var ids = Enumerable.Range(0, 3).Select(i => Insert($"INSERT INTO tArtikel (cName, cAktiv) VALUES ('Artikel {i}', 'Y')", "DELETE FROM tArtikel WHERE kArtikel = {0}")).ToArray();
            // Only the third article gets an attribute row, which is why the bulk operations below
            // leave it unmarked.
            Insert($"INSERT INTO tArtikelAttribut (kArtikel) VALUES ({ids[2]})", "DELETE FROM tArtikelAttribut WHERE kArtikelAttribut = {0}");
            // Only ArtikelId is filled; the calls under test look the other data up themselves.
            return ids.Select(id => new Artikel { ArtikelId = id }).ToArray();
        }

        /// <summary>
        /// Carries only the shop key; the other WawiShop fields stay at their defaults.
        /// </summary>
        private static WawiShop Of(TShop shop) => new WawiShop { WawiShopId = shop.Shop };

        /// <summary>A column (Aktion, InBearbeitung) of the articles' markers in the shop, by article; "-" when there is none.</summary>
        private string[] Marks(TShop shop, Artikel[] articles, string column = "Aktion") =>
            articles.Select(a => wawi.Scalar($"SELECT GROUP_CONCAT(IFNULL({column}, 'NULL')) FROM tArtikelShop WHERE Shop = {shop.Shop} AND Artikel = {a.ArtikelId}")?.ToString() ?? "-").ToArray();

        /// <summary>
        /// Marks returns column text, so enum values are compared as their integer text.
        /// </summary>
        private static string Code(Aktion aktion) => ((int)aktion).ToString();

        [Test]
        public void ArticleMarkers_MarkCountQuickFullAndShopsOfAnArticle()
        {
            var shops = new[] { Shop(), Shop() };
            var a = Articles();
            // The explicit add also marks the article that has an attribute row, unlike
            // AddAllArtikelToShop.
            TArtikelShop.AddArtikelToShop(wawi, Of(shops[1]), a[2]);
            TArtikelShop.AddArtikelToShop(wawi, Of(shops[1]), a[2]);
            TArtikelShop.AddArtikelToShop(wawi, Of(shops[1]), a[0]);
            // The result is 2, not 3: adding a[2] a second time does not count twice.
            Assert.That(TArtikelShop.GetArtikelCount(wawi, Of(shops[1])), Is.EqualTo(2));

            // every active article without attributes gets a marker; a second run turns the Normal ones into Update
            TArtikelShop.AddAllArtikelToShop(wawi, Of(shops[0]));
            // a[2] is left out because of its attribute row.
            Assert.That(Marks(shops[0], a), Is.EqualTo(new[] { Code(Aktion.Normal), Code(Aktion.Normal), "-" }));
            TArtikelShop.AddAllArtikelToShop(wawi, Of(shops[0]));
            // After the second bulk run, an explicit add of a[2] yields Normal, while a[0] and
            // a[1] have moved to Update.
            TArtikelShop.AddArtikelToShop(wawi, Of(shops[0]), a[2]);
            Assert.That(Marks(shops[0], a), Is.EqualTo(new[] { Code(Aktion.Update), Code(Aktion.Update), Code(Aktion.Normal) }));
            // DeleteArtikel takes the TShop itself rather than a WawiShop. The Delete/Waiting
            // entry below shows that a[1] is now marked for deletion.
            TArtikelShop.DeleteArtikel(wawi, shops[0], a[1]);

            var quick = TArtikelShop.GetQuick(wawi, Of(shops[0]));
            var full = TArtikelShop.GetFull(wawi, Of(shops[0]));
            // SingleOrDefault gives null for an article missing from the quick list. Here that is
            // a[2], whose Normal marker appears only in full.
            Assert.That(a.Select(x => quick.Where(q => q.Key.ArtikelId == x.ArtikelId).Select(q => q.Value.Action + "/" + q.Value.Status).SingleOrDefault()),
                Is.EqualTo(new[] { "Update/Waiting", "Delete/Waiting", null }));
            Assert.That(full.Where(f => a.Any(x => x.ArtikelId == f.Key.ArtikelId)).Select(f => f.Key.ArtikelId + ":" + f.Value.Action + ":" + f.Value.Shop.WawiShopId),
                Is.EqualTo(new[] { a[2].ArtikelId + ":Normal:" + shops[0].Shop }));
            // The key's Name comes from the article's cName in tArtikel.
            Assert.That(full.Keys.Single(k => k.ArtikelId == a[2].ArtikelId).Name, Is.EqualTo("Artikel 2"));

            // both generations read the same markers: NewTable the shops where its Inet is 0 or none, src/Table every JTL shop
            wawi.Execute($"UPDATE tArtikelShop SET Inet = '-2' WHERE Shop = {shops[1].Shop}");
            // Setting Inet to -2 hides shops[1] from this reader for a[0].
            Assert.That(TArtikelShop.GetShops(wawi, a[0]).Select(s => s.WawiShopId), Is.EqualTo(new[] { shops[0].Shop }));
            // The older reader returns every JTL shop, so the result is narrowed to the two shops
            // of this test.
            var mine = TableArtikelShop.GetShops(wawi, a[0]).Where(s => shops.Any(t => t.Shop == s.Shop.ID)).ToList();
            // A null Inet concatenates as an empty string, so shops[0] shows nothing after the
            // bar. EquivalentTo ignores order.
            Assert.That(mine.Select(s => s.Shop.Name + "|" + s.Inet), Is.EquivalentTo(new[] { shops[0].Name + "|", shops[1].Name + "|-2" }));
        }

        [Test]
        public void ArticleMarkers_AddedOneByOne_SwitchedToUpdateLikeAnyOther()
        {
            var shops = new[] { Shop(), Shop() };
            var a = Articles();
            TArtikelShop.AddArtikelToShop(wawi, Of(shops[0]), a[0]);
            TArtikelShop.AddArtikelToShop(wawi, Of(shops[1]), a[0]);
            // a[0] was added one by one and still turns into Update, like any Normal marker. a[1]
            // is added as Normal.
            TArtikelShop.AddAllArtikelToShop(wawi, Of(shops[0]));
            // None of shops[0]'s markers has Inet -2, so nothing is copied. Only shops[1]'s
            // existing Normal marker for a[0] becomes Update.
            TArtikelShop.AddAllShopArtikelToAnotherShop(wawi, Of(shops[0]), Of(shops[1]));
            Assert.That(new[] { Marks(shops[0], a), Marks(shops[1], a) },
                Is.EqualTo(new[] { new[] { Code(Aktion.Update), Code(Aktion.Normal), "-" }, new[] { Code(Aktion.Update), "-", "-" } }));
        }

        [Test]
        public void ArticleMarkers_RescheduleFinishAndDelete()
        {
            var shop = Shop();
            var a = Articles();
            foreach (var artikel in a)
            {
                TArtikelShop.AddArtikelToShop(wawi, Of(shop), artikel);
                // Each article ends with a Delete marker.
                TArtikelShop.DeleteArtikel(wawi, shop, artikel);
            }
            // All three markers start as in progress, so the asserts below can show which calls
            // reset the flag.
            wawi.Execute($"UPDATE tArtikelShop SET InBearbeitung = 1 WHERE Shop = {shop.Shop}");

            // one article: back to Normal, unless it has attributes
            TArtikelShop.ReSheduleShopSpecificArtikel(wawi, Of(shop), a[0]);
            // a[2] has an attribute row, so this call leaves its Delete marker and its flag
            // unchanged.
            TArtikelShop.ReSheduleShopSpecificArtikel(wawi, Of(shop), a[2]);
            Assert.That(Marks(shop, a), Is.EqualTo(new[] { Code(Aktion.Normal), Code(Aktion.Delete), Code(Aktion.Delete) }));
            Assert.That(Marks(shop, a, "InBearbeitung"), Is.EqualTo(new[] { "0", "1", "1" }));

            // SetFinish clears only the in-progress flag of the listed article; a[2] stays at 1.
            TArtikelShop.SetFinish(wawi, new List<long> { a[1].ArtikelId }, Of(shop));
            Assert.That(Marks(shop, a, "InBearbeitung"), Is.EqualTo(new[] { "0", "0", "1" }));

            // the whole shop: every job back to Normal and unfinished, missing articles added
            wawi.Execute($"DELETE FROM tArtikelShop WHERE Shop = {shop.Shop} AND Artikel = {a[0].ArtikelId}");
            TArtikelShop.ReSheduleShopAllArtikel(wawi, Of(shop));
            // The whole-shop reschedule also resets a[2], even though it has attributes, because
            // its marker already exists.
            Assert.That(Marks(shop, a), Is.EqualTo(Enumerable.Repeat(Code(Aktion.Normal), 3)));
            Assert.That(Marks(shop, a, "InBearbeitung"), Is.EqualTo(new[] { "0", "0", "0" }));

            TArtikelShop.DeleteAllArtikel(wawi, shop);
            // DISTINCT collapses the shop's markers into one value, which is the Delete code only
            // when every row was switched.
            Assert.That(wawi.Scalar($"SELECT GROUP_CONCAT(DISTINCT Aktion) FROM tArtikelShop WHERE Shop = {shop.Shop}"), Is.EqualTo(Code(Aktion.Delete)));
        }

        [Test]
        public void ArticleMarkers_CopiedToAnotherShop()
        {
            var shops = new[] { Shop(), Shop() };
            var a = Articles();
            foreach (var artikel in a)
            {
                TArtikelShop.AddArtikelToShop(wawi, Of(shops[0]), artikel);
            }
            // a[0] and a[2] get Inet -2 in the source shop; a[1] keeps its value.
            wawi.Execute($"UPDATE tArtikelShop SET Inet = '-2' WHERE Shop = {shops[0].Shop} AND Artikel <> {a[1].ArtikelId}");
            TArtikelShop.AddAllArtikelToShop(wawi, Of(shops[1]));
            Assert.That(Marks(shops[1], a), Is.EqualTo(new[] { Code(Aktion.Normal), Code(Aktion.Normal), "-" }));
            // The target loses its a[0] marker, so the copy has something to add.
            wawi.Execute($"DELETE FROM tArtikelShop WHERE Shop = {shops[1].Shop} AND Artikel = {a[0].ArtikelId}");

            // only articles with Inet -2, without attributes, that the target lacks; the target's Normal ones become Update
            TArtikelShop.AddAllShopArtikelToAnotherShop(wawi, Of(shops[0]), Of(shops[1]));
            // a[0] is copied as Normal. a[2] has Inet -2 but also attributes, so it is skipped.
            // The target's existing Normal a[1] becomes Update.
            Assert.That(Marks(shops[1], a), Is.EqualTo(new[] { Code(Aktion.Normal), Code(Aktion.Update), "-" }));
            // The second run copies nothing new and turns the a[0] added above into Update. The
            // failure callback makes any reported failure fail the test.
            TArtikelShop.AddAllShopArtikelToAnotherShop(wawi, Of(shops[0]), Of(shops[1]), f => Assert.Fail(f.Message));
            Assert.That(Marks(shops[1], a), Is.EqualTo(new[] { Code(Aktion.Update), Code(Aktion.Update), "-" }));
        }

        [Test]
        public void Transaction_FailedInsertRolledBackAndReported_UpdateBeforeItKept()
        {
            var shop = Shop();
            var a = Articles();
            // A first run that must report no failure leaves a[0] and a[1] as Normal.
            TArtikelShop.AddAllArtikelToShop(wawi, Of(shop), f => Assert.Fail(f.Message));
            // Removing a[1]'s marker makes the next run need an INSERT as well as an UPDATE.
            wawi.Execute($"DELETE FROM tArtikelShop WHERE Shop = {shop.Shop} AND Artikel = {a[1].ArtikelId}");
            var failures = new List<ActionInterface>();
            // The temporary table shadows the real one for this session and has no
            // kArtikelAttribut column.
            wawi.Execute("CREATE TEMPORARY TABLE tartikelattribut (kArtikel INT)"); // hides the table: the INSERT's join fails
            try
            {
                // failures.Add receives each failure that is reported instead of thrown.
                TArtikelShop.AddAllArtikelToShop(wawi, Of(shop), failures.Add);
            }
            finally
            {
                // Dropped in finally, so the session sees the real table again before cleanup
                // deletes from it.
                wawi.Execute("DROP TEMPORARY TABLE tartikelattribut");
            }
            Assert.That(failures.Single().Message, Does.Contain("kArtikelAttribut"));
            // a[0]'s switch to Update survives, while the failed insert of a[1] leaves no marker.
            Assert.That(Marks(shop, a), Is.EqualTo(new[] { Code(Aktion.Update), "-", "-" }));
        }

        [Test]
        public void NothingToDo_EmptyListsAndMissingArticles()
        {
            var shop = Shop();
            // Id 0 is used as an article that does not exist.
            var nobody = new Artikel { ArtikelId = 0 };
            TArtikelShop.SetFinish(wawi, new List<long>(), Of(shop));
            // A null list must be accepted just as an empty one is.
            TArtikelShop.SetFinish(wawi, null, Of(shop));
            TArtikelShop.AddArtikelToShop(wawi, Of(shop), null);
            TArtikelShop.AddArtikelToShop(wawi, Of(shop), nobody);
            // Copying a shop onto itself when it has no markers must change nothing.
            TArtikelShop.AddAllShopArtikelToAnotherShop(wawi, Of(shop), Of(shop));
            Assert.That(TArtikelShop.GetArtikelCount(wawi, Of(shop)), Is.EqualTo(0));
            Assert.That(TArtikelShop.GetQuick(wawi, Of(shop)), Is.Empty);
            Assert.That(TArtikelShop.GetFull(wawi, Of(shop)), Is.Empty);
            Assert.That(TArtikelShop.GetShops(wawi, nobody), Is.Empty);
            Assert.That(TKategorieShop.GetFull(wawi, Of(shop)), Is.Empty);
            TKategorieShop.SetFinish(wawi, new List<long>(), Of(shop));
        }

        [Test]
        public void Queue_DeletionsComeBackAsDeletions_UnusedEntriesCleared()
        {
            var shop = Shop();
            var random = new Random();
            // Random ids of at least 1,000,000 are unlikely to hit other queue rows. These
            // articles and categories exist only as queue values, not as tArtikel rows.
            var a = Enumerable.Range(0, 3).Select(i => new Artikel { Id = random.Next(1000000, int.MaxValue) }).ToArray();
            var k = Enumerable.Range(0, 2).Select(i => new Kategorie(random.Next(1000000, int.MaxValue))).ToArray();
            // The shop's lists hold a[0], a[1] and k[0]; a[2] and k[1] are queued but not listed.
            var wawiShop = new WawiShop { WawiShopId = shop.Shop, Artikel = a.Take(2).ToList(), Kategorien = k.Take(1).ToList() };
            void Queue(ActionValue action, int item) =>
                new TQueue { Shop = shop.Id, Plattform = shop.Plattform, Action = (int)action, Wert = item }.Insert(wawi);
            // Queue rows are written by TQueue.Insert, not by Insert, so their cleanup is
            // registered here by shop.
            cleanup.Add($"DELETE FROM tQueue WHERE kShop = {shop.Id}");
            Queue(ActionValue.UpdateArticle, a[0].Id);
            Queue(ActionValue.DeleteArticle, a[0].Id);
            Queue(ActionValue.InsertArticle, a[1].Id);
            Queue(ActionValue.DeleteArticle, a[2].Id);
            Queue(ActionValue.DropAllArticles, a[2].Id);
            Queue(ActionValue.UpdateCategory, k[0].Id);
            Queue(ActionValue.DeleteCategory, k[0].Id);
            Queue(ActionValue.DeleteCategory, k[1].Id);
            string Rows() => string.Join(",", wawi.ReadTable($"SELECT nAktion FROM tQueue WHERE kShop = {shop.Id} ORDER BY kQueue").Rows.Cast<System.Data.DataRow>().Select(r => r[0]));

            var articles = TQueue.GetArtikelDeletions(wawi, wawiShop);
            var categories = TQueue.GetKategorieDeletions(wawi, wawiShop);
            // Only listed articles appear, in list order. a[0] reports the DeleteArticle queued
            // after its update.
            Assert.That(articles.Select(p => p.Key.Id + ":" + p.Value), Is.EqualTo(new[] { a[0].Id + ":DeleteArticle", a[1].Id + ":InsertArticle" }));
            // Indexing uses the same objects that were put in the shop's lists.
            Assert.That(articles[a[0]] == ActionValue.DeleteArticle && categories[k[0]] == ActionValue.DeleteCategory, Is.True);

            TQueue.ClearUnusedQueueEntries(wawi, wawiShop);
            // Six of the eight queued rows remain, still in insertion order.
            Assert.That(Rows(), Is.EqualTo("3,1,2,6,9,7"));
            TQueue.DeleteArtikel(wawi, shop, a[0]);
            TQueue.DeleteKategorie(wawi, shop, k[0]);
            // Removing a[0]'s and k[0]'s deletions takes out one row each, leaving four.
            Assert.That(Rows(), Is.EqualTo("3,2,6,9"));
            Queue(ActionValue.DeleteArticle, a[1].Id);
            Queue(ActionValue.DeleteCategory, k[0].Id);
            TQueue.DeleteAllArtikel(wawi, shop);
            TQueue.DeleteAllKategorie(wawi, shop);
            // The two deletions queued just before are removed again, and the four earlier rows
            // stay.
            Assert.That(Rows(), Is.EqualTo("3,2,6,9"));
            // With its deletion gone, a[0] falls back to the UpdateArticle row still queued for
            // it.
            Assert.That(TQueue.GetArtikelDeletions(wawi, wawiShop)[a[0]], Is.EqualTo(ActionValue.UpdateArticle));
        }

        [Test]
        public void Queue_OnlyTheShopsRowsOfTheirKind_ReadAndCleared()
        {
            var shops = new[] { Shop(), Shop() };
            var random = new Random();
            var a = Enumerable.Range(0, 3).Select(i => new Artikel { Id = random.Next(1000000, int.MaxValue) }).ToArray();
            var k = new Kategorie(random.Next(1000000, int.MaxValue));
            // The listed shop is shops[0]; shops[1] gets rows for the same ids to check that they
            // are ignored.
            var wawiShop = new WawiShop { WawiShopId = shops[0].Shop, Artikel = a.Take(2).ToList(), Kategorien = { k } };
            void Queue(TShop shop, ActionValue action, int item) =>
                new TQueue { Shop = shop.Id, Plattform = shop.Plattform, Action = (int)action, Wert = item }.Insert(wawi);
            cleanup.Add($"DELETE FROM tQueue WHERE kShop IN ({shops[0].Id}, {shops[1].Id})");
            // A category action carrying a[0]'s id must not count as an article entry.
            Queue(shops[0], ActionValue.UpdateCategory, a[0].Id);
            Queue(shops[0], ActionValue.InsertArticle, a[0].Id);
            Queue(shops[1], ActionValue.DeleteArticle, a[1].Id);
            Queue(shops[0], ActionValue.UpdateArticle, a[1].Id);
            Queue(shops[1], ActionValue.DeleteArticle, a[2].Id);
            Queue(shops[1], ActionValue.DeleteCategory, k.Id);
            Queue(shops[0], ActionValue.UpdateCategory, k.Id);

            // another shop's rows and a category row with an article's id change nothing here, nor are they cleared
            Assert.That(TQueue.GetArtikelDeletions(wawi, wawiShop).Select(p => p.Key.Id + ":" + p.Value), Is.EquivalentTo(new[] { a[0].Id + ":InsertArticle", a[1].Id + ":UpdateArticle" }));
            Assert.That(TQueue.GetKategorieDeletions(wawi, wawiShop).Select(p => p.Key.Id + ":" + p.Value), Is.EqualTo(new[] { k.Id + ":UpdateCategory" }));
            TQueue.ClearUnusedQueueEntries(wawi, wawiShop);
            // shops[1]'s three rows are untouched by clearing shops[0].
            Assert.That(wawi.ReadTable($"SELECT nAktion FROM tQueue WHERE kShop = {shops[1].Id} ORDER BY kQueue").Rows.Count, Is.EqualTo(3));
        }

        [Test]
        public void CategoryMarkers_FullWithChildren_FinishedOnce_Deleted()
        {
            var shop = Shop();
            var day = new DateTime(2024, 5, 17, 10, 30, 0);
            var parent = Insert($"INSERT INTO tkategorie (cName, dLetzteAktualisierung) VALUES ('Oben', '{day:yyyy-MM-dd HH:mm:ss}')", "DELETE FROM tkategorie WHERE kKategorie = {0}");
            // The child points to the parent through kOberKategorie, and its update time is one
            // day later.
            var child = Insert($"INSERT INTO tkategorie (cName, kOberKategorie, dLetzteAktualisierung) VALUES ('Unten', {parent}, '{day.AddDays(1):yyyy-MM-dd HH:mm:ss}')", "DELETE FROM tkategorie WHERE kKategorie = {0}");
            cleanup.Add($"DELETE FROM tkategorieShop WHERE kShop = {shop.Id}");
            // Only the parent gets a shop marker, with Inet "N".
            new TKategorieShop { Kategorie = parent, Shop = shop.Id, Inet = "N" }.Insert(wawi);

            var full = TKategorieShop.GetFull(wawi, Of(shop));
            // The child appears through its parent's marker. Each entry carries its own
            // dLetzteAktualisierung, so the two days differ by one.
            Assert.That(full.OrderBy(f => f.Key.Id).Select(f => f.Key.Id + "@" + f.Value.timestamp.Day), Is.EqualTo(new[] { parent + "@17", child + "@18" }));

            TKategorieShop.SetFinish(wawi, new List<long> { parent }, Of(shop));
            // SetFinish marks a finished category by setting Inet to "OK".
            Assert.That(TKategorieShop.GetAsList(wawi, "kShop = " + shop.Id).Single().Inet, Is.EqualTo("OK"));

            TKategorieShop.DeleteAllKategorie(wawi, shop);
            Assert.That(TKategorieShop.GetFull(wawi, Of(shop)), Is.Empty);
        }

        [Test]
        public void CategoryMarkers_FinishedInTheGivenShop_WhateverAnotherShopsMarkerSays()
        {
            var shops = new[] { Shop(), Shop() };
            var kategorie = new Random().Next(1000000, int.MaxValue);
            cleanup.Add($"DELETE FROM tkategorieShop WHERE kKategorie = {kategorie}");
            // The other shop's marker is already "OK"; the call below must still update shops[1]'s
            // own marker.
            new TKategorieShop { Kategorie = kategorie, Shop = shops[0].Id, Inet = "OK" }.Insert(wawi);
            new TKategorieShop { Kategorie = kategorie, Shop = shops[1].Id, Inet = "N" }.Insert(wawi);

            TKategorieShop.SetFinish(wawi, new List<long> { kategorie }, Of(shops[1]));
            Assert.That(TKategorieShop.GetAsList(wawi, "kShop = " + shops[1].Id).Single().Inet, Is.EqualTo("OK"));
        }

        [Test]
        public void CustomerGroups_EveryGroupLinkedToTheShop_ThenRemoved()
        {
            var shop = Shop();
            // A GUID name keeps the new group distinct from existing ones.
            var group = new TKundenGruppe { Name = Guid.NewGuid().ToString("N") };
            group.Insert(wawi);
            cleanup.Add($"DELETE FROM tKundenGruppe WHERE kKundenGruppe = {group.Id}");
            cleanup.Add($"DELETE FROM tshopkundengruppe WHERE kShop = {shop.Id}");
            // Lists the shop's linked group ids in ascending order, comma-joined, to match the
            // order of groups.
            string Linked() => string.Join(",", wawi.ReadTable($"SELECT kKundengruppe FROM tshopkundengruppe WHERE kShop = {shop.Id} ORDER BY 1").Rows.Cast<System.Data.DataRow>().Select(r => r[0]));

            var groups = string.Join(",", TKundenGruppe.GetAll(wawi).Select(g => g.Id).OrderBy(id => id));
            TShopKundenGruppe.SetGroupsToShop(wawi, shop);
            // Every group from GetAll, including the new one, is linked to the shop.
            Assert.That(Linked(), Is.EqualTo(groups).And.Contains(group.Id.ToString()));
            TShopKundenGruppe.DeleteAllKundengruppen(wawi, shop);
            Assert.That(Linked(), Is.Empty);
        }

        [Test]
        public void ExistingArticlesAndChangeCache_WrittenAndReadThroughTheirClasses()
        {
            // The two draws fall in 2000000001 to 2001000000 and 2100000001 to 2101000000. Both
            // stay below int.MaxValue and above the filter value below, and they cannot collide
            // with each other.
            var ids = new long[] { 2000000001L + new Random().Next(1000000), 2100000001L + new Random().Next(1000000) };
            Draderel.Wawi.JTL.Table.TExistingArtikel.Insert(wawi, ids);
            Assert.That(TableObject.ReadRows<Draderel.Wawi.JTL.Table.TExistingArtikel>(wawi, "kArtikel > 2000000000").Select(r => r.WawiId), Is.EquivalentTo(ids));
            // Clear empties the whole table, so no cleanup is registered for these rows.
            Draderel.Wawi.JTL.Table.TExistingArtikel.Clear(wawi);
            Assert.That(wawi.Scalar("SELECT COUNT(*) FROM TExistingArtikel"), Is.EqualTo(0));

            var change = new Draderel.Wawi.JTL.Table.TChangeCache { Status = ActionValue.UpdateArticle, WawiId = ids[0], Erstelldatum = new DateTime(2024, 5, 17) };
            // KeyValue holds the new key once the row is inserted, which the cleanup and the
            // read-back rely on.
            change.InsertRow(wawi);
            cleanup.Add($"DELETE FROM TChangeCache WHERE kChangeCache = {change.KeyValue}");
            var read = TableObject.ReadById<Draderel.Wawi.JTL.Table.TChangeCache>(wawi, change.KeyValue);
            // The round trip must keep the enum status, the id and the date unchanged.
            Assert.That(new object[] { read.Status, read.WawiId, read.Erstelldatum }, Is.EqualTo(new object[] { ActionValue.UpdateArticle, ids[0], change.Erstelldatum }));
        }
    }
}
