/*
 * Tests the article-part classes of both table generations against the Wawi and Unicorn databases.
 * Each test builds its rows through Add, which inserts a row and queues its delete; rows that the
 * code under test writes are queued with Later. Close then runs the queued deletes newest-first,
 * closes both connections and removes the temporary folder. Random keys and unique names from
 * TestDatabase keep a test's rows apart from rows already in the database. Each test calls the
 * table methods and checks the objects they return or the rows it reads back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;
using Draderel.Common.Settings;
using Draderel.Interface;
using NUnit.Framework;
using Cylatro = Draderel.Wawi.CYLATRO.Table;
using NewTable = Draderel.Wawi.JTL.NewTable;
using Table = Draderel.Wawi.JTL.Table;
using static Draderel.Tests.TestDatabase;

namespace Draderel.Tests
{
    /// <summary>
    /// An article's parts in the Wawi database (attributes, features, descriptions, images, variations, manufacturers,
    /// categories) through the table methods of both generations, with the Unicorn rows they read. Every row a test
    /// makes or lets the code make is deleted after it.
    /// </summary>
    [TestFixture]
    public class WawiArticlePartsTests
    {
        /// <summary>
        /// Holds the deletes queued by Add and Later; Close runs them in reverse, so rows made
        /// later, which may point at earlier ones, go first.
        /// </summary>
        private readonly List<Action> deletes = new List<Action>();
        private DatabaseConnector wawi;
        private DatabaseConnector unicorn;
        private string folder;

        [SetUp]
        public void Open()
        {
            wawi = new DatabaseConnector(new WawiLogin());
            unicorn = new DatabaseConnector(new UnicornLogin());
            // Unique("") gives eight hex digits, so each test gets its own folder under the temp
            // path for the files NewFile writes.
            folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "parts" + Unique(""))).FullName;
        }

        [TearDown]
        public void Close()
        {
            // Runs newest-first: in the attribute tests, the tattribut rows are removed before the
            // tMerkmal rows they name.
            deletes.Reverse();
            deletes.ForEach(delete => delete());
            // NUnit reuses one fixture instance for all its tests by default; without the clear,
            // the next test would run these deletes again.
            deletes.Clear();
            wawi.Dispose();
            unicorn.Dispose();
            // Recursive, so the files made by NewFile go with the folder.
            Directory.Delete(folder, true);
        }

        /// <summary>Inserts the row (its properties as columns), deleted after the test; gives its generated key.</summary>
        private int Add(DatabaseConnector db, string table, object row)
        {
            // No key column is passed to Insert, so the id is always the connection's
            // LAST_INSERT_ID; callers that set the key themselves ignore it.
            var id = Insert(db, table, row);
            // The delete matches on every inserted column value rather than on a key, so it also
            // works for tables without a generated key.
            Later(db, table, row);
            return id;
        }

        /// <summary>Deletes the table's rows with these column values after the test.</summary>
        private void Later(DatabaseConnector db, string table, object where)
        {
            var values = Columns(where);
            // <=> is MySQL's null-safe equality, so a column given as null still matches; new {
            // kArtikel = 5 } becomes "DELETE FROM t WHERE kArtikel <=> @kArtikel" with 5 bound.
            deletes.Add(() => db.Execute($"DELETE FROM {table} WHERE " + string.Join(" AND ", values.Keys.Select(k => $"{k} <=> @{k}")), values));
        }

        /// <summary>
        /// The article number is "A" plus eight hex digits; tArtikel's generated key is returned.
        /// </summary>
        private int NewArtikel() => Add(wawi, "tArtikel", new { cArtNr = Unique("A"), cName = "Tisch" });

        /// <summary>Two languages of the Wawi (tSpracheUsed), their ISO code unique.</summary>
        private Sprache[] Languages() => new[] { "Deutsch", "Englisch" }.Select(name =>
        {
            // Unique("D") is "D" plus eight hex digits, cut to six characters; that code serves as
            // both ISO and ISO639, so a lookup by either field finds it.
            var iso = Unique(name.Substring(0, 1)).Substring(0, 6);
            // ID is the generated key of the tSpracheUsed row, the value that the language-keyed
            // rows in later tests refer to.
            return new Sprache { ID = Add(wawi, "tSpracheUsed", new { cISO = iso, cNameDeutsch = name }), ISO = iso, ISO639 = iso };
        }).ToArray();

        private string NewFile(string name, int length)
        {
            var path = Path.Combine(folder, name);
            // Every byte is 7; only the file's length matters to the tests, which check sizes.
            File.WriteAllBytes(path, Enumerable.Repeat((byte)7, length).ToArray());
            return path;
        }

        [Test]
        public void Attributes_TableGeneration_NamedByTheirFeatureOrUnicornWithTheirValues()
        {
            var artikel = new Artikel { Id = NewArtikel() };
            var farbe = Add(wawi, "tMerkmal", new { cName = "Farbe" });
            var material = Add(wawi, "tMerkmal", new { cName = "Material" });
            // A random key with no tMerkmal row; the Unicorn UAttribut row uses it as both feature
            // and attribute key, so this attribute's name can only come from Unicorn.
            var groesse = Key(100000);
            // The int value row is keyed by farbe's id, which is how the tattribut row with kInt =
            // farbe reaches the value 42.
            Add(wawi, "tArtikelAttributInt", new { kArtikelAttributInt = farbe, cWert = 42 });
            var text = Add(wawi, "tArtikelAttributSpracheText", new { cISOSprache = "eng", cWertText = "oak" });
            Add(unicorn, "UAttribut", new { kMerkmal = groesse, kAttribut = groesse, Name = "Größe" });
            // The positions are inserted as 2, 1, 3; the expected list is in position order.
            Add(wawi, "tattribut", new { kArtikel = artikel.Id, kInt = farbe, nPos = 2 });
            Add(wawi, "tattribut", new { kArtikel = artikel.Id, kInt = material, kText = text, nPos = 1, cName = "Material", cInternet = "Y" });
            Add(wawi, "tattribut", new { kArtikel = artikel.Id, kInt = groesse, nPos = 3 });

            // "eng" in the language list matches the text row's cISOSprache, which selects "oak".
            Table.TAttribut.AddAttribute(wawi, unicorn, artikel, new List<Sprache> { new Sprache("ger", "Deutsch"), new Sprache("eng", "Englisch") });

            // the text attribute's value in a language, the int attribute's value; without a feature the Unicorn name, no value
            Assert.That(artikel.ArtikelAttribute.Select(a => $"{a.Position}:{a.id}:{a.name}={a.stringValue}"),
                Is.EqualTo(new[] { $"1:{material}:Material=oak", $"2:{farbe}:Farbe=42", $"3:{groesse}:Größe=" }));
            // The Material row's cName and cInternet must still be there after AddAttribute.
            var row = wawi.Query<Table.TAttribut>(q => q["Artikel"] == artikel.Id).Single(a => a.Pos == 1);
            Assert.That(new[] { row.Name, row.Internet }, Is.EqualTo(new[] { "Material", "Y" }));
        }

        [Test]
        public void Attributes_OfAMarketplaceAreThoseWithItsPrefix_NoneWithoutAMapping()
        {
            var artikel = NewArtikel();
            var kategorie = Add(wawi, "tkategorie", new { cName = "Tische" });
            // The mapping gives Hitmeister the prefix "hm_"; no mapping row exists for Auvito.
            Add(wawi, "tKategorieAttributeMapping", new { nMarketplace = (int)Marketplaces.Hitmeister, cPrefix = "hm_" });
            Add(wawi, "tartikelattribut", new { kArtikel = artikel, cName = "hm_Farbe", cWert = "rot" });
            Add(wawi, "tartikelattribut", new { kArtikel = artikel, cName = "Gewicht", cWert = "2 kg" });
            Add(wawi, "tkategorieAttribut", new { kKategorie = kategorie, cName = "hm_Gruppe", cWert = "Möbel" });

            // Only names with the prefix are kept, and the prefix is stripped: "hm_Farbe" becomes
            // "Farbe", and "Gewicht" is left out.
            Assert.That(Table.TArtikelAttribute.GetAttributes(wawi, Marketplaces.Hitmeister, artikel), Is.EqualTo(new Dictionary<string, string> { { "Farbe", "rot" } }));
            Assert.That(Table.TKategorieAttribute.GetAttributes(wawi, Marketplaces.Hitmeister, new Table.TKategorie2 { Id = kategorie }),
                Is.EqualTo(new Dictionary<string, string> { { "Gruppe", "Möbel" } }));
            // Without a mapping, the result is an empty dictionary; Is.Empty would fail on null.
            Assert.That(Table.TArtikelAttribute.GetAttributes(wawi, Marketplaces.Auvito, artikel), Is.Empty);
        }

        [Test]
        public void Attributes_NewTable_EachLanguagesValueWrittenThenUpdatedOrRemoved()
        {
            var artikel = new Artikel { Id = NewArtikel() };
            var languages = Languages();
            var settings = new ShopSettings { marketplace = Marketplaces.Rakuten };
            // A random shop id; the Unicorn rows below carry it as ShopId.
            settings.shop.ID = Key(100000);
            var rot = Add(unicorn, "artikelattribut", new { ArtikelId = artikel.Id, ShopId = settings.shop.ID, SpracheId = (int)languages[0].ID, IsoCode = languages[0].ISO639, Name = "Farbe", Wert = "rot" });
            Add(unicorn, "artikelattribut", new { ArtikelId = artikel.Id, ShopId = settings.shop.ID, SpracheId = (int)languages[1].ID, IsoCode = languages[1].ISO639, Name = "Colour", Wert = "red" });
            // The attribute rows that AddAttribute writes are found by the article.
            Later(wawi, "tArtikelAttribut", new { kArtikel = artikel.Id });
            // The language rows have no kArtikel column, so they are deleted through a join on
            // their attribute row; since deletes run in reverse, this one runs while those parent
            // rows still exist.
            deletes.Add(() => wawi.Execute("DELETE l FROM tArtikelAttributSprache l JOIN tArtikelAttribut a ON a.kArtikelAttribut = l.kArtikelAttribut WHERE a.kArtikel = @a",
                new Dictionary<string, object> { { "a", artikel.Id } }));
            // For each attribute that GetAttributes returns, reads its single language row and
            // forms "key=text"; Single throws if an attribute has no language row or more than
            // one.
            Func<IEnumerable<string>> stored = () => NewTable.TArtikelAttribut.GetAttributes(wawi, Marketplaces.Rakuten, artikel.Id).Select(a =>
                a.Key + "=" + TableObject.Get<NewTable.TArtikelAttributSprache>(wawi, new Tools.Database.Condition { { "ArtikelAttribut", a.Value } }).Single().WertVarchar);

            NewTable.TArtikelAttribut.AddAttribute(wawi, unicorn, artikel, languages.ToList(), settings);
            // One attribute per language, and each gets its own text.
            Assert.That(stored(), Is.EquivalentTo(new[] { languages[0].ISO639 + "=rot", languages[1].ISO639 + "=red" }));

            // Changes the German row to "blau" and deletes the article's other Unicorn row, the
            // English "red".
            unicorn.Execute("UPDATE artikelattribut SET Wert = 'blau' WHERE Id = @id", new Dictionary<string, object> { { "id", rot } });
            unicorn.Execute("DELETE FROM artikelattribut WHERE ArtikelId = @a AND Id <> @id", new Dictionary<string, object> { { "a", artikel.Id }, { "id", rot } });
            NewTable.TArtikelAttribut.AddAttribute(wawi, unicorn, artikel, languages.ToList(), settings);
            // The English value is no longer listed, and the German one is updated in place.
            Assert.That(stored(), Is.EquivalentTo(new[] { languages[0].ISO639 + "=blau" }));
            // the second run found its row by the key: no new attribute row
            Assert.That(wawi.Scalar("SELECT COUNT(*) FROM tArtikelAttribut WHERE kArtikel = @a", new Dictionary<string, object> { { "a", artikel.Id } }), Is.EqualTo(2));
        }

        [Test]
        public void Features_ValueOfTheShopsLanguageGivenOnce_ItsTextReadInEachGeneration()
        {
            var artikel = new Artikel { Id = NewArtikel() };
            var languages = Languages();
            // The shop's language is the first test language; the shop name is the key that the
            // attribute values use in Werte and UnicornShops.
            var shop = new UShop { Name = Unique("Shop"), Language = new ShopLanguage { Id = languages[0].ID } };
            var merkmal = Add(wawi, "tMerkmal", new { cName = "Farbe" });
            var wert = Add(wawi, "tMerkmalWert", new { kMerkmal = merkmal });
            Add(wawi, "tMerkmalWertSprache", new { kMerkmalWert = wert, kSprache = (int)languages[0].ID, cWert = "rot" });
            Add(wawi, "tMerkmalWertSprache", new { kMerkmalWert = wert, kSprache = (int)languages[1].ID, cWert = "red" });
            Later(wawi, "tartikelmerkmal", new { kArtikel = artikel.Id });
            foreach (var text in new[] { "rot", "lila" })
            {
                // Both values are for the same feature; "rot" exists as a tMerkmalWertSprache
                // text, and "lila" does not.
                artikel.Attributes.Add(new ArtikelAttributWert { WawiId = merkmal, Werte = { { shop.Name, text } }, UnicornShops = { shop.Name } });
            }

            // Called twice; the single row expected below shows that the second call adds no
            // duplicate.
            Table.TArtikelMerkmal.AddMerkmale(wawi, unicorn, shop, artikel);
            Table.TArtikelMerkmal.AddMerkmale(wawi, unicorn, shop, artikel);

            // "lila" is no value of the feature: left out
            var merkmale = wawi.Query<Table.TArtikelMerkmal>(q => q["Artikel"] == artikel.Id);
            Assert.That(merkmale.Select(m => new[] { m.Merkmal, m.MerkmalWert }), Is.EqualTo(new[] { new[] { merkmal, wert } }));
            // The Table generation reads the value's text in the shop's language, which is the
            // first one, so "rot".
            Assert.That(Table.TMerkmalWertSprache.GetLanguage(wawi, unicorn, shop, merkmale[0]).Wert, Is.EqualTo("rot"));
            shop.Language.Id = languages[1].ID;
            // After the switch to the second language, the NewTable version, given only the value
            // key, reads "red".
            Assert.That(NewTable.TMerkmalWertSprache.GetLanguage(wawi, unicorn, shop, new NewTable.TArtikelMerkmal { MerkmalWert = wert }).Wert, Is.EqualTo("red"));
            // No language has id -1, so no text is found and null is returned.
            shop.Language.Id = -1;
            Assert.That(Table.TMerkmalWertSprache.GetLanguage(wawi, unicorn, shop, merkmale[0]), Is.Null);
        }

        [Test]
        public void Descriptions_WrittenPerLanguage_ReadCompleteInEach_VakoKeepsItsTexts()
        {
            var languages = Languages();
            var artikel = new Artikel { Id = NewArtikel(), Name = "Tisch" };
            // The description dictionaries are keyed by the language's ISO code.
            artikel.Beschreibungen[languages[0].ISO] = "<p>Ein Tisch</p>";
            artikel.KurzBeschreibungen[languages[0].ISO] = "Tisch aus Holz";
            artikel.Beschreibungen[languages[1].ISO] = "<p>A table</p>";
            artikel.KurzBeschreibungen[languages[1].ISO] = "Wooden table";
            var shop = Key(100000);
            Later(wawi, "tArtikelBeschreibung", new { kArtikel = artikel.Id });
            // Reads the name, short text and description of one language as a three-element array.
            Func<Sprache, string[]> complete = sprache =>
            {
                var text = NewTable.TArtikelBeschreibung.GetComplete(wawi, artikel, shop, sprache);
                return new[] { text.Name, text.KurzBeschreibung, text.Beschreibung };
            };

            // Writes one tArtikelBeschreibung row per language; the count of 2 at the end shows
            // that no more are added later.
            NewTable.TArtikelBeschreibung.UpdateBeschreibung(wawi, artikel, languages.ToList(), shop);
            Assert.That(complete(languages[1]), Is.EqualTo(new[] { "Tisch", "Wooden table", "<p>A table</p>" }));
            Assert.That(complete(languages[0]), Is.EqualTo(new[] { "Tisch", "Tisch aus Holz", "<p>Ein Tisch</p>" }));
            // the name of its own in a language is one other than the article's; a language without texts has none
            Assert.That(NewTable.TArtikelBeschreibung.GetArtikelName(wawi, artikel, shop, languages[0]), Is.Null);
            // A language with no row gives three nulls, which new string[3] stands for.
            Assert.That(complete(new Sprache { ID = -1 }), Is.EqualTo(new string[3]));

            artikel.Name = "Tisch, rund";
            artikel.Beschreibungen[languages[0].ISO] = "<p>Neu</p>";
            // With true and only the first language, the new name is stored but "<p>Neu</p>" is
            // not: both texts stay as they were.
            NewTable.TArtikelBeschreibung.UpdateBeschreibung(wawi, artikel, new List<Sprache> { languages[0] }, shop, true);
            Assert.That(complete(languages[0]), Is.EqualTo(new[] { "Tisch, rund", "Tisch aus Holz", "<p>Ein Tisch</p>" }));
            // Still two rows, so the update rewrote the existing German row.
            Assert.That(wawi.Scalar("SELECT COUNT(*) FROM tArtikelBeschreibung WHERE kArtikel = @a", new Dictionary<string, object> { { "a", artikel.Id } }), Is.EqualTo(2));
        }

        [Test]
        public void Descriptions_OfConfigurationGroupsAndItems_InTheAskedLanguage_NoneForGerman()
        {
            var englisch = Languages()[1];
            // Random keys are enough: the language rows below need no parent group or item rows.
            var gruppe = Key(100000);
            var item = Key(100000);
            Add(wawi, "tKonfigGruppeSprache", new { kKonfigGruppe = gruppe, kSprache = (int)englisch.ID, cName = "Accessories" });
            Add(wawi, "tKonfigItemSprache", new { kKonfigItem = item, kSprache = (int)englisch.ID, cName = "Bag" });
            var shop = new UShop { Language = new ShopLanguage { Id = englisch.ID } };

            var group = new Table.TArtikelkonfiggruppe { Konfiggruppe = gruppe, Sprache = englisch.ID };
            Assert.That(Table.TKonfiggruppesprache.GetLanguage(wawi, unicorn, shop, group).Name, Is.EqualTo("Accessories"));
            var bag = Table.TKonfigitemsprache.GetLanguage(wawi, unicorn, shop, new Table.TKonfigitem { Id = item, Sprache = englisch.ID });
            // The item key is carried into the returned language row.
            Assert.That(new object[] { bag.Name, bag.Konfigitem }, Is.EqualTo(new object[] { "Bag", item }));
            Assert.That(NewTable.TKonfigitemsprache.GetLanguage(wawi, unicorn, shop, new NewTable.TKonfigitem { Id = item }).Name, Is.EqualTo("Bag"));
            // The group's language is set to the GERMAN value; the expected null means no row is
            // returned for it.
            group.Sprache = (int)Wawi.JTL.OBTATEC_WAWI_LANGUAGE.GERMAN;
            Assert.That(Table.TKonfiggruppesprache.GetLanguage(wawi, unicorn, shop, group), Is.Null);
        }

        [Test]
        public void Images_TableGeneration_ARowPerFileOnce_MediaFilesAsTheShopSettingsSay()
        {
            // Three paths, with the third file never created; its size is expected to be 0.
            var artikel = new Artikel { Id = NewArtikel(), ImagesPfad = new[] { NewFile("vorne.jpg", 3), NewFile("hinten.png", 5), Path.Combine(folder, "fehlt.jpg") } };
            Later(wawi, "tArtikelBild", new { kArtikel = artikel.Id });
            Later(wawi, "tMedienDatei", new { kArtikel = artikel.Id });

            // Called twice; the three expected rows show that each file gets one row. Nr counts
            // from 1 in path order, and only the first is marked as the main image.
            Table.TArtikelBild.AddImages(unicorn, wawi, artikel);
            Table.TArtikelBild.AddImages(unicorn, wawi, artikel);
            Assert.That(wawi.Query<Table.TArtikelBild>(q => q["Artikel"] == artikel.Id).OrderBy(b => b.Nr).Select(b => $"{b.Nr}:{Path.GetFileName(b.Path)}:{b.Size}:{b.MainArtikelBild}"),
                Is.EqualTo(new[] { "1:vorne.jpg:3:1", "2:hinten.png:5:0", "3:fehlt.jpg:0:0" }));

            var shop = new UShop();
            // The trailing backslash matters: the expected paths append "images\..." directly to
            // this folder.
            shop.SettingValues[UShopSettingName.WawiImageFolder] = @"D:\Wawi\";
            // Three different true spellings, "1", "Y" and "true", each turn on their kind of
            // media file.
            shop.SettingValues[UShopSettingName.WawiImagesAdd] = "1";
            shop.SettingValues[UShopSettingName.WawiPdfAdd] = "Y";
            shop.SettingValues[UShopSettingName.WawiVideoAdd] = "true";
            // A null path adds no row; only vorne.jpg becomes a "bild" row, with its folder
            // replaced by the Wawi image folder.
            artikel.ImagesPfad = new[] { @"C:\Bilder\vorne.jpg", null };
            artikel.MedienDateienList.Add(new MedienDatei { Type = "pdf", Name = "Anleitung.pdf" });
            artikel.MedienDateienList.Add(new MedienDatei { Type = "pdf", Name = "Zweite.pdf" });
            Table.TMedienDatei.AddMedienDateien(wawi, unicorn, shop, artikel);
            // only the first pdf; no video without its address
            Assert.That(wawi.Query<Table.TMedienDatei>(q => q["Artikel"] == artikel.Id).Select(m => $"{m.Typ}:{m.Pfad}:{m.URL}"), Is.EquivalentTo(new[]
            {
                @"bild:D:\Wawi\images\product_images\original_images\vorne.jpg:Bilder/product_images/original_images/vorne.jpg",
                @"pdf:D:\Wawi\images\sonstige_dokumente\Anleitung.pdf:sonstige_dokumente/Anleitung.pdf"
            }));
        }

        [Test]
        public void Images_NewTable_PlatformRowsOfTheShop_DataLoadedFromTheFiles_NoneForAMissingOne()
        {
            var shopId = Key(100000);
            var artikel = new Artikel { Id = NewArtikel() };
            // The leading and trailing spaces are expected to be trimmed from Bildname.
            artikel.Images[0] = new ArtikelImage { ImageName = " vorne.jpg ", ImageIdSource = 11 };
            artikel.Images[1] = new ArtikelImage { ImageName = "hinten.png", ImageIdSource = 12 };
            Later(wawi, "tArtikelbildPlattform", new { kArtikel = artikel.Id });

            // the rows go through the Unicorn connection: a Unicorn inside the Wawi database
            NewTable.TArtikelbildPlattform.AddImages(new UWawi2(), wawi, new UShop(), artikel, shopId);
            // Nr is the image index plus one, Bild is the source id, Shop is the given shop id,
            // and Inet is 1.
            Assert.That(TableObject.Get<NewTable.TArtikelbildPlattform>(wawi, new Tools.Database.Condition { { "Artikel", artikel.Id } })
                .OrderBy(b => b.Nr).Select(b => $"{b.Nr}:{b.Bild}:{b.Bildname}:{b.Shop}:{b.Inet}"), Is.EqualTo(new[] { $"1:11:vorne.jpg:{shopId}:1", $"2:12:hinten.png:{shopId}:1" }));

            Func<string, ArtikelBild> load = path =>
            {
                // Both path and realPath point at the same file.
                var bild = new ArtikelBild { masterImage = { details = new ImageDetails { path = path, realPath = path } } };
                NewTable.TArtikelBildContent.LoadImageData(wawi, new UShop(), bild);
                return bild;
            };
            var jpg = load(NewFile("vorne.jpg", 4));
            var png = load(NewFile("hinten.png", 6));
            // The loaded bytes and the recorded size both equal what NewFile wrote: 4 and 6.
            Assert.That(new[] { jpg.masterImage.fileData.Length, jpg.masterImage.fileSize, png.masterImage.fileData.Length, png.masterImage.fileSize }, Is.EqualTo(new[] { 4, 4, 6, 6 }));
            // A missing file leaves the size at 0 and throws nothing.
            Assert.That(load(Path.Combine(folder, "fehlt.jpg")).masterImage.fileSize, Is.EqualTo(0));
            // a master image without details has no address: nothing loaded
            var ohne = new ArtikelBild();
            NewTable.TArtikelBildContent.LoadImageData(wawi, new UShop(), ohne);
            Assert.That(ohne.masterImage.fileSize, Is.EqualTo(0));
        }

        [Test]
        public void Images_PairedWithTheirMastersByAltTagThenSize_DuplicatesOfAVariationAddItsValues()
        {
            // Builds an image with its alt tag, sort order and size, and a master image with its
            // file name and size.
            ArtikelBild Bild(string alt, byte order, long size, string master, int masterSize) =>
                new ArtikelBild { altTag = alt, order = order, filesize = size, masterImage = new MasterImage { fileName = master, fileSize = masterSize } };
            // "vorne.jpg" pairs by alt tag. "x.jpg" matches no master name, but its size of 200
            // equals hinten.jpg's master size; the result is in order 1, 2.
            var bilder = new List<ArtikelBild> { Bild("x.jpg", 2, 200, "hinten.jpg", 200), Bild("vorne.jpg", 1, 0, "vorne.jpg", 100) };

            var sorted = NewTable.TArtikelBildContent.SortImages(wawi, null, new ShopSettings(), bilder, new Artikel());
            Assert.That(sorted.Select(b => b.altTag + ">" + b.masterImage.fileName), Is.EqualTo(new[] { "vorne.jpg>vorne.jpg", "x.jpg>hinten.jpg" }));
            // only matching images: one without a master file name matches none
            bilder = new List<ArtikelBild> { Bild("x.jpg", 2, 200, null, 200), Bild("shop/Vorne.JPG", 1, 0, "vorne.jpg", 100) };
            sorted = NewTable.TArtikelBildContent.SortImages(wawi, null, new ShopSettings { onlyMatchingImages = true }, bilder, new Artikel());
            Assert.That(sorted.Select(b => b.altTag + ">" + b.masterImage.fileName), Is.EqualTo(new[] { "shop/Vorne.JPG>vorne.jpg" }));

            var artikel = new Artikel();
            // The article starts with one attribute, Farbe=rot; its variation carries rot and
            // blau.
            artikel.ArtikelAttribute.Add(artikel.VariationenErstelleAttribut("Farbe", "rot"));
            artikel.Variationen.Add(new Variation { Attributes = { new VariationAttribut { name = "Farbe", value = "rot" }, new VariationAttribut { name = "Farbe", value = "blau" } } });
            var rot = new ArtikelBild { isMainImage = true, Url = "http://bilder/1.jpg", variation = new VariationAttribut { name = "Farbe", value = "rot" } };
            var gleich = new ArtikelBild { isMainImage = true, Url = "http://bilder/1.jpg" };
            var anderes = new ArtikelBild { isMainImage = true, Url = "http://bilder/2.jpg" };
            // gleich has rot's URL and is dropped; anderes, with another URL, is kept, and the
            // order is preserved.
            Assert.That(NewTable.TArtikelBildContent.RemoveDuplicates(wawi, new UShop(), artikel, new List<ArtikelBild> { rot, gleich, anderes }), Is.EqualTo(new[] { rot, anderes }));
            // After the call, the article's attributes hold both variation values.
            Assert.That(artikel.ArtikelAttribute.Select(a => a.stringValue), Is.EqualTo(new[] { "rot", "blau" }));
        }

        [Test]
        public void MediaFileLanguage_ANewOneTakesTheShopsLanguageAndTheLanguagesName_AnExistingOneIsFound()
        {
            var shop = new UShop { Language = new ShopLanguage { Id = Languages()[0].ID } };
            // A random shop id for the media file, which has a German title and no language row
            // yet.
            var datei = new Cylatro.TMedienDatei { MediaFileShopId = Key(100000), MediaShopLanguage = { Language = { Title = "Deutsch" } } };
            // Insert sets datei.Id, which the deletes and assertions below use.
            datei.Insert(wawi);
            Later(wawi, "tMedienDatei", new { kMedienDatei = datei.Id });
            Later(wawi, "tMedienDateiSprache", new { kMedienDatei = datei.Id });

            var sprache = Cylatro.TMedienDateiSprache.GetLanguage(wawi, unicorn, shop, datei);
            // The new row takes the file's id, the shop's language converted to int, and the title
            // as its name.
            Assert.That(new object[] { sprache.MedienDatei, sprache.Sprache, sprache.Name }, Is.EqualTo(new object[] { datei.Id, (int)shop.Language, "Deutsch" }));

            // the row that the media file already has in the shop
            var vorhanden = Add(wawi, "tMedienDateiSprache", new { kMedienDatei = datei.Id, kShop = datei.MediaFileShopId, kSprache = Key(100000), cName = "English" });
            Assert.That(Cylatro.TMedienDateiSprache.GetLanguage(wawi, unicorn, shop, datei)?.Id, Is.EqualTo(vorhanden));
        }

        [Test]
        public void Variations_TableGeneration_ConvertedWithValues_NewPicturesOfTheUnicornWritten()
        {
            var artikel = NewArtikel();
            var eigenschaft = Add(wawi, "TEigenschaft", new { kArtikel = artikel, cName = "Farbe", cAktiv = "Y" });
            var rot = Add(wawi, "teigenschaftwert", new { kEigenschaft = eigenschaft, cName = "rot", fAufpreis = 2.5m, nSort = 1 });
            // Convert gives the feature object whose Id and Bezeichnung are checked below.
            var basis = wawi.Query<Table.TEigenschaft>(q => q["Artikel"] == artikel).Single().Convert();
            var tWert = wawi.Query<Table.TEigenschaftwert>(q => q["Eigenschaft"] == eigenschaft).Single();
            Assert.That(new object[] { basis.Id, basis.Bezeichnung }, Is.EqualTo(new object[] { eigenschaft, "Farbe" }));

            // uploadable with a visibility row; without one only when loaded in full
            basis.LoadStrategy = LoadStrategy.Minimal;
            // Minimal loading with no visibility row gives a value that is not uploadable.
            Assert.That(tWert.ConvertWithImage(unicorn, wawi, basis).Uploadable, Is.False);
            Add(wawi, "teigenschaftsichtbarkeit", new { kEigenschaft = eigenschaft });
            var wert = tWert.ConvertWithImage(unicorn, wawi, basis);
            // The Attributes keys are the column names with a capital first letter.
            Assert.That(new[] { wert.Uploadable, wert.Attributes["KEigenschaftWert"], wert.Attributes["CName"], wert.Attributes["FAufpreis"] }, Is.EqualTo(new object[] { true, rot, "rot", 2.5m }));

            var value = Unique("rot");
            // The unique primary address ties the tshop row below to this Unicorn's settings.
            unicorn.Settings.Catfish.Addresses.primary = Unique("http://shop/");
            var shop = Add(unicorn, "tshop", new { cURL = unicorn.Settings.Catfish.Addresses.primary });
            var unicornWert = Add(unicorn, "teigenschaftwert", new { cWert = value });
            // This value already has a picture at alt.jpg in that shop.
            Add(unicorn, "eigenschaftwert_pict", new { kEigenschaftWert = unicornWert, kShop = shop, cPfad = "http://bilder/alt.jpg" });
            // Three feature pictures; the first has the same address as the existing one.
            Add(unicorn, "eigenschaft_pict", new { kEigenschaft = eigenschaft, cImageURL = "http://bilder/alt.jpg", cSprache = "ger", cTyp = "jpg", bBild = new byte[1] });
            Add(unicorn, "eigenschaft_pict", new { kEigenschaft = eigenschaft, cImageURL = "http://bilder/rot.jpg", cSprache = "ger", cTyp = "jpg", bBild = new byte[3] });
            Add(unicorn, "eigenschaft_pict", new { kEigenschaft = eigenschaft, cImageURL = "http://bilder/red.png", cSprache = "eng", cTyp = "png", bBild = new byte[5] });
            Later(wawi, "tEigenschaftWertPict", new { kEigenschaftWert = rot });

            Table.TEigenschaftWertPict.AddImages(unicorn, wawi, basis, new Eigenschaftswert { Id = rot, Value = value });
            // Only rot.jpg and red.png are written, so alt.jpg, whose address was already present,
            // is left out; Size is the length of bBild.
            Assert.That(TableObject.ReadRows<Table.TEigenschaftWertPict>(wawi, "kEigenschaftWert = @w", new Dictionary<string, object> { { "w", rot } })
                .Select(p => $"{p.Path}:{p.Type}:{p.Size}:{p.Inet}"), Is.EquivalentTo(new[] { "http://bilder/rot.jpg:jpg:3:Y", "http://bilder/red.png:png:5:Y" }));
        }

        [Test]
        public void Variations_NewTable_NamesOfAllLanguages_PicturesOfTheShopWhoseFilesExist()
        {
            var languages = Languages();
            // The picture folder is the test folder, and only 0.jpg is put into it.
            var shop = new UShop { Name = Unique("Shop"), PictureDirectory = folder };
            NewFile("0.jpg", 2);
            var eigenschaft = Add(wawi, "teigenschaft", new { kArtikel = NewArtikel(), cAktiv = "Y" });
            var wert = Add(wawi, "teigenschaftwert", new { kEigenschaft = eigenschaft, fAufpreis = 1.5m, nSort = 2 });
            // Row i holds the feature name and the value name of language i.
            var names = new[] { new[] { "Farbe", "rot" }, new[] { "Colour", "red" } };
            for (var i = 0; i < 2; i++)
            {
                Add(wawi, "teigenschaftsprache", new { kEigenschaft = eigenschaft, kSprache = (int)languages[i].ID, cName = names[i][0] });
                Add(wawi, "teigenschaftwertsprache", new { kEigenschaftWert = wert, kSprache = (int)languages[i].ID, cName = names[i][1] });
            }
            var plattform = Add(wawi, "tPlattform", new { cName = "Shop" });
            var ebay = Add(wawi, "tPlattform", new { cName = "eBay" });
            var wawiShop = Add(wawi, "tShop", new { cName = shop.Name });
            foreach (var bild in new[] { new[] { 7, plattform }, new[] { 8, ebay }, new[] { 9, plattform } })
            {
                Add(wawi, "teigenschaftwertpict", new { kEigenschaftWert = wert, nNr = bild[0], kPlattform = bild[1], kShop = wawiShop });
            }

            var basis = new NewTable.TEigenschaft().GetById(wawi, eigenschaft).Convert(wawi);
            var ew = new NewTable.TEigenschaftwert().GetById(wawi, wert).ConvertWithImage(unicorn, wawi, shop, basis);
            // The _A2E fields join the names of all languages with commas, in language order.
            Assert.That(new[] { basis.Bezeichnung, basis.Bezeichnung_A2E, ew.Wert, ew.Wert_A2E }, Is.EqualTo(new[] { "Farbe", "Farbe,Colour", "rot", "rot,red" }));
            // ConvertWithImage also adds the value to the feature's Values.
            Assert.That(new object[] { ew.Aufpreis, ew.Sortierung, basis.Values.Contains(ew) }, Is.EqualTo(new object[] { 1.5m, 2, true }));
            // nNr 7 and 9 are the shop's pictures 0 and 1; only 0.jpg is in the shop's folder
            Assert.That(ew.Bilder.Select(b => $"{b.Name}:{b.SortOrder}:{b.File}"), Is.EqualTo(new[] { "0:0:" + Path.Combine(folder, "0.jpg") }));
        }

        [Test]
        public void Manufacturers_FoundByName_WithTheirColumnsAsAttributes_NoneForAnUnknownName()
        {
            var name = Unique("Hersteller");
            var id = Add(wawi, "thersteller", new { cName = name, cNameSeo = "hersteller", cHomepage = "http://hersteller.invalid", cMetaTitle = "Titel", cBeschreibung = "Text" });

            var hersteller = Table.THersteller.GetHersteller(wawi, name);
            // The attribute names are the column names with a capital first letter.
            Assert.That(new[] { "KHersteller", "CName", "CHomepage", "CNameSeo", "CMetaTitle", "CBeschreibung" }.Select(a => hersteller.Attributes[a]),
                Is.EqualTo(new object[] { id, name, "http://hersteller.invalid", "hersteller", "Titel", "Text" }));
            Assert.That(NewTable.THersteller.GetHersteller(wawi, id).MetaTitle, Is.EqualTo("Titel"));
            // An unknown unique name gives null.
            Assert.That(Table.THersteller.GetHersteller(wawi, Unique("Keiner")), Is.Null);
        }

        /// <summary>A category root with a child in the Wawi and as the shop's categories in the Unicorn (same keys); the child holds the article.</summary>
        private int[] Categories(UShop shop, int artikel)
        {
            var root = Add(wawi, "tkategorie", new { cName = "Möbel" });
            var child = Add(wawi, "tkategorie", new { cName = "Tische", kOberKategorie = root });
            Add(wawi, "tkategorieartikel", new { kArtikel = artikel, kKategorie = child });
            // The Unicorn ids equal the Wawi keys; the root's ParentId is -1.
            Add(unicorn, "UKategorie", new { Id = root, ParentId = -1, WawiId = root });
            Add(unicorn, "UKategorie", new { Id = child, ParentId = root, WawiId = child });
            // The root's link to the shop has no Level, and the child's has Level 1.
            Add(unicorn, "UShopKategorie", new { IdShop = shop.Id, IdKategorie = root });
            Add(unicorn, "UShopKategorie", new { IdShop = shop.Id, IdKategorie = child, Level = 1 });
            return new[] { root, child };
        }

        [Test]
        public void Categories_TreeOfTheShop_ItsLeafHoldsTheArticlesWithTheirCategories()
        {
            var shop = new UShop { Id = Key(100000) };
            var artikel = NewArtikel();
            var kategorien = Categories(shop, artikel);
            var uArtikel = Key(100000);
            // A random Unicorn article id, tied to the Wawi article through both UArtikel and
            // UArtikelWawiArticle.
            Add(unicorn, "UArtikel", new { Id = uArtikel, WawiId = artikel });
            Add(unicorn, "UKategorieArtikel", new { IdArtikel = uArtikel, IdKategorie = kategorien[1] });
            Add(unicorn, "UArtikelWawiArticle", new { IdArticle = uArtikel, WawiId = artikel });

            var roots = Table.TKategorie2.GetRootKategorien(wawi, unicorn, shop);
            // Only the root, not its child, is returned.
            Assert.That(roots.Select(k => k.Id), Is.EqualTo(new[] { kategorien[0] }));
            var tree = Table.TKategorie2.GetChildrenTree(wawi, unicorn, shop, roots[0]);
            var leaf = (ArtikelKategorie)tree.Value.Childs.Single().Value;
            Assert.That(leaf.Id, Is.EqualTo(kategorien[1]));
            // The leaf's single article carries its Wawi key and its one category, the child.
            Assert.That(leaf.Artikel.Select(ArtikelWithCategories), Is.EqualTo(new[] { $"{artikel}:{kategorien[1]}" }));
            // Returns the Unicorn article ids, not the Wawi keys.
            Assert.That(Table.TKategorieartikel.GetAllFromKatId(unicorn, leaf, shop).Select(a => a.Id), Is.EqualTo(new[] { uArtikel }));
        }

        /// <summary>The article's Wawi key and the ids of its categories.</summary>
        private static string ArtikelWithCategories(Artikel artikel) => $"{artikel.WawiId}:{string.Join(",", artikel.Categories.Select(n => n.Value.Id).OrderBy(id => id))}";

        [Test]
        public void Categories_TheLeafsArticlesOnceEach_AVariantWithItsMastersCategories_EachCategoryOnce()
        {
            var shop = new UShop { Id = Key(100000) };
            var master = NewArtikel();
            // A variant whose kVaterArtikel is the master.
            var variante = Add(wawi, "tArtikel", new { cArtNr = Unique("A"), cName = "Tisch rot", kVaterArtikel = master });
            // The helper puts the variant only in the child; the loop puts the master in both
            // categories, in the Wawi and in Unicorn.
            var kategorien = Categories(shop, variante);
            int uMaster = Key(100000), uVariante = Key(100000);
            foreach (var kategorie in kategorien)
            {
                Add(wawi, "tkategorieartikel", new { kArtikel = master, kKategorie = kategorie });
                Add(unicorn, "UKategorieArtikel", new { IdArtikel = uMaster, IdKategorie = kategorie });
            }
            Add(unicorn, "UArtikel", new { Id = uMaster, WawiId = master });
            // ParentId ties the variant to the master in Unicorn.
            Add(unicorn, "UArtikel", new { Id = uVariante, WawiId = variante, ParentId = uMaster });
            Add(unicorn, "UArtikelWawiArticle", new { IdArticle = uMaster, WawiId = master });
            Add(unicorn, "UArtikelWawiArticle", new { IdArticle = uVariante, WawiId = variante });

            var tree = Table.TKategorie2.GetChildrenTree(wawi, unicorn, shop, Table.TKategorie2.GetRootKategorien(wawi, unicorn, shop).Single());
            var leaf = (ArtikelKategorie)tree.Value.Childs.Single().Value;
            var both = $"{kategorien[0]},{kategorien[1]}";
            // Each article appears once, and each carries both categories once.
            Assert.That(leaf.Artikel.Select(ArtikelWithCategories), Is.EquivalentTo(new[] { $"{master}:{both}", $"{variante}:{both}" }));
        }

        [Test]
        public void Categories_SubcategoriesActiveWhereTheShopHasThem_CountedAndCreatedBelowTheirParent()
        {
            var shop = new UShop { Id = Key(100000) };
            var kategorien = Categories(shop, NewArtikel());
            // A second child of the root exists in the Wawi only, not in Unicorn or in the shop.
            var fremd = Add(wawi, "tkategorie", new { cName = "Stühle", kOberKategorie = kategorien[0] });
            var root = unicorn.Query<UKategorie>(q => q["Id"] == kategorien[0]).Single();

            Table.TKategorie2.LoadSubcategories(wawi, unicorn, shop, root);
            // The shop's child is active at Level 1; the other child is inactive at Level 0.
            Assert.That(root.Childs.Select(n => $"{n.Value.Id}:{n.Value.IsActive}:{n.Value.Level}"), Is.EquivalentTo(new[] { $"{kategorien[1]}:True:1", $"{fremd}:False:0" }));
            // Both Wawi children are counted, whether or not the shop has them.
            Assert.That(Table.TKategorie2.CountOnlySubcategories(wawi, new Kategorie(kategorien[0])), Is.EqualTo(2));
            var child = wawi.Query<Table.TKategorie2>(q => q["Id"] == kategorien[1]).Single();
            // For this shop, the child's id comes back; for a shop that does not have it, the id
            // is 0.
            Assert.That(new object[] { child.CreateKategorie(wawi, unicorn, shop).Id, child.CreateKategorie(wawi, unicorn, new UShop { Id = Key(100000) }).Id },
                Is.EqualTo(new object[] { kategorien[1], 0 }));
            // a parent whose Unicorn id is not its Wawi key
            var lampen = Add(wawi, "tkategorie", new { cName = "Lampen" });
            var uLampen = Key(100000);
            Add(unicorn, "UKategorie", new { Id = uLampen, ParentId = -1, WawiId = lampen });
            Add(unicorn, "UShopKategorie", new { IdShop = shop.Id, IdKategorie = uLampen });
            // Given the Wawi key, the result is the Unicorn id uLampen.
            Assert.That(Table.TKategorie2.LoadOberkat(wawi, unicorn, shop, lampen)?.Id, Is.EqualTo(uLampen));
        }
    }
}
