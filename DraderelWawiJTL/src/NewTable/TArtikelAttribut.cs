/*
 * Synchronises one article's attributes from the Unicorn side into the tArtikelAttribut and
 * tArtikelAttributSprache tables for one shop. AddAttribute first maps each language's ISO code to
 * an attribute key via GetAttributes. It then loads the language rows for those keys and keeps
 * copies of them as they were before any change. For each incoming attribute it finds or creates
 * the attribute row, and writes localized text into a new or existing language row only when
 * Compare reports a difference. Finally, each supported language with no incoming attribute has
 * its old language row deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Draderel.Common.Database;
using Draderel.Common.Settings;
using Draderel.Common.Shop;
using Draderel.Interface;
using Draderel.Tools.Database;
using Draderel.Tools.LanguageExtensions;
using Draderel.Wawi.JTL.Tables;
using Draderel.Wawi.Other;

namespace Draderel.Wawi.JTL.NewTable
{
    /// <summary>
    /// Maps a tArtikelAttribut row; each property reads and writes the column of its own name
    /// through the base indexer, and the getters cast the stored value with NotNullCast.
    /// </summary>
    public sealed class TArtikelAttribut : WawiTable
    {
        public override string TableName => "tArtikelAttribut";

        public int Artikel
        {
            get => this[nameof(Artikel)].NotNullCast<int>();
            set => this[nameof(Artikel)] = value;
        }
        public int Attribut
        {
            get => this[nameof(Attribut)].NotNullCast<int>();
            set => this[nameof(Attribut)] = value;
        }

        public int Shop
        {
            get => this[nameof(Shop)].NotNullCast<int>();
            set => this[nameof(Shop)] = value;
        }

        protected override void RegisterColumns()
        {
        }

        public static void AddAttribute(DatabaseConnector wawi, DatabaseConnector unicorn, Artikel artikel, List<Sprache> supportedLanguages, ShopSettings shopSettings)
        {
            // Maps language ISO code to attribute key, both as strings; a language without rows is
            // simply absent.
            var wawiAttributes = GetAttributes(wawi, shopSettings.marketplace, artikel.ID);
            // Only attributes in a supported language are handled, which guarantees that the
            // Single lookup on the language list below finds at least one match.
            var uniAttributes = Unicorn.GetArtikelAttributes(unicorn, artikel.ID, shopSettings.shop.ID, false).Where(attribut => supportedLanguages.Any(s => s == attribut.Sprache)).ToList();

            // Builds one pair per supported language: the language and the first
            // tArtikelAttributSprache row found for its mapped attribute key, or null when
            // GetAttributes has no key for it.
            var sprache = supportedLanguages.Select(s => new Tuple<Sprache, TArtikelAttributSprache> (s, wawiAttributes.ContainsKey(s.ISO639) ? Get<TArtikelAttributSprache>(wawi, new Condition {{nameof(ArtikelAttribut), wawiAttributes[s.ISO639]}}).FirstOrDefault() : null)).ToList();
            // Snapshot taken before any writes: Compare and the delete loop use these copies,
            // while the pairs in sprache are the ones written to.
            var originalSprache = sprache.Select(s => new Tuple<Sprache, TArtikelAttributSprache>(s.Item1, s.Item2?.Copy())).ToList();

            foreach (var attribut in uniAttributes)
            {
                // Looks the row up by its key (kArtikelAttribut), the id mapped to this attribute's
                // language; when no id is mapped or no row is found, a new row is created for this
                // article and shop.
                var wawiAttribut = wawiAttributes.ContainsKey(attribut.isoCode) ? Get<TArtikelAttribut>(wawi, new Condition { { "kArtikelAttribut", wawiAttributes[attribut.isoCode] } }).FirstOrDefault() : null;
                if (wawiAttribut == null)
                {
                    // A fresh attribute row is saved right away so that its Id can key the
                    // language row created below.
                    wawiAttribut = Create<TArtikelAttribut>(wawi);
                    wawiAttribut.Artikel = artikel.ID;
                    wawiAttribut.Shop = shopSettings.shop.ID;
                    wawiAttribut.Save();
                }

                var wawiSprache = originalSprache.Find(s => s.Item1.ISO639 == attribut.isoCode);
                // A missing language row and a failed Compare both count as a change, so the
                // attribute is rewritten in either case.
                var equal = wawiSprache?.Item2?.Compare(attribut) ?? false;
                if (!equal)
                {
                    List<string> changes;
                    var translatedName = attribut.Localize(attribut.Name, wawiSprache?.Item1, null, null, null, null, supportedLanguages, settings.language.languageIso, artikel.ID, shopSettings.shop.ID, null, out changes);
                    var translatedWert = attribut.Localize(attribut.Wert, wawiSprache?.Item1, null, null, null, null, supportedLanguages, settings.language.languageIso, artikel.ID, shopSettings.shop.ID, null, out changes);

                    // Single throws unless the attribute's language occurs exactly once among the
                    // supported languages.
                    wawiSprache = sprache.Single(t => t.Item1 == attribut.Sprache);
                    if (wawiSprache.Item2 == null)
                    {
                        wawiSprache = new Tuple<Sprache, TArtikelAttributSprache>(wawiSprache.Item1, Create<TArtikelAttributSprache>(wawi));
                        wawiSprache.Item2.ArtikelAttribut = wawiAttribut.Id;
                        wawiSprache.Item2.Sprache = wawiSprache.Item1.ID;
                    }
                    // The row holds text only, so the numeric and date value columns are reset and
                    // no stale typed value remains.
                    wawiSprache.Item2.WertVarchar = translatedName ?? "";
                    wawiSprache.Item2.WertInt = 0;
                    wawiSprache.Item2.WertDecimal = 0m;
                    wawiSprache.Item2.WertDateTime = null;

                    // When name and value localize to the same text, the name text already set is
                    // final; otherwise the value text replaces it. Either way the row ends up with
                    // the value text, or "" for null.
                    if (translatedName == translatedWert)
                    {
                        wawiSprache.Item2.Save();
                        continue;
                    }

                    wawiSprache.Item2.WertVarchar = translatedWert ?? "";

                    wawiSprache.Item2.Save();
                }
            }

            // A supported language for which Unicorn returned no attribute has its previous
            // language row deleted; Item2 is null when there was no such row, and then nothing
            // happens.
            foreach (var wawiSprache in originalSprache)
            {
                var attribut = uniAttributes.FirstOrDefault(a => a.isoCode == wawiSprache.Item1.ISO639);
                if (attribut == null)
                {
                    wawiSprache.Item2?.delete();
                }
            }
        }

        /// <summary>
        /// Forwards the marketplace enum's ToString name to the string overload.
        /// </summary>
        public static Dictionary<string, string> GetAttributes(DatabaseConnector wawi, Marketplaces marketplace, long artikelId)
        {
            return GetAttributes(wawi, marketplace.ToString(), artikelId);
        }

        /// <summary>
        /// The article's attribute rows by the ISO 639 code (tSpracheUsed.cISO) of the language they
        /// have a value in: the row's key (kArtikelAttribut). Empty when the article has none.
        /// </summary>
        public static Dictionary<string, string> GetAttributes(DatabaseConnector wawi, string marketplace, long artikelId)
        {
            // Ordered by key so that, after grouping by language, First picks the lowest key: rows
            // (de,5), (de,3), (en,7) give {de:"3", en:"7"}.
            return wawi.Records("SELECT s.cISO, a.kArtikelAttribut FROM tArtikelAttribut a JOIN tArtikelAttributSprache l ON l.kArtikelAttribut = a.kArtikelAttribut " +
                                "JOIN tSpracheUsed s ON s.kSpracheUsed = l.kSprache WHERE a.kArtikel = @artikel ORDER BY a.kArtikelAttribut",
                    new Dictionary<string, object> { { "artikel", artikelId } })
                .GroupBy(r => (string)r["cISO"]).ToDictionary(g => g.Key, g => g.First()["kArtikelAttribut"].ToString());
        }
    }
}
