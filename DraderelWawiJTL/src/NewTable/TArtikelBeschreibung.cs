/*
 * Reads and writes article names and description texts per shop and language in
 * tArtikelBeschreibung. Each of the three lookups fetches the article's rows for a shop ordered by
 * Plattform descending. It skips rows whose field equals a placeholder text or the article's own
 * name, and takes the first row in the wanted language. GetComplete merges their results field by
 * field. UpdateBeschreibung goes the other way and writes one row per supported language from the
 * article object.
 */
using System.Collections.Generic;
using System.Linq;
using Draderel.Common.Database;
using Draderel.Interface;
using Draderel.Tools.Database;
using Draderel.Tools.LanguageExtensions;

namespace Draderel.Wawi.JTL.NewTable
{
    public sealed partial class TArtikelBeschreibung : WawiTable
    {
        public override bool HasId => true;
        public override string TableName => "tArtikelBeschreibung";

        public int Artikel
        {
            get => this[nameof(Artikel)].NotNullCast<int>();
            set => this[nameof(Artikel)] = value;
        }

        public int Sprache
        {
            get => this[nameof(Sprache)].NotNullCast<int>();
            set => this[nameof(Sprache)] = value;
        }

        public int Plattform
        {
            get => this[nameof(Plattform)].NotNullCast<int>();
            set => this[nameof(Plattform)] = value;
        }

        public int Shop
        {
            get => this[nameof(Shop)].NotNullCast<int>();
            set => this[nameof(Shop)] = value;
        }

        public string Name
        {
            get => this[nameof(Name)] as string;
            set => this[nameof(Name)] = value;
        }

        public string Beschreibung
        {
            get => this[nameof(Beschreibung)] as string;
            set => this[nameof(Beschreibung)] = value;
        }

        public string KurzBeschreibung
        {
            get => this[nameof(KurzBeschreibung)] as string;
            set => this[nameof(KurzBeschreibung)] = value;
        }

        public string UrlPfad
        {
            get => this[nameof(UrlPfad)] as string;
            set => this[nameof(UrlPfad)] = value;
        }

        public string TitleTag
        {
            get => this[nameof(TitleTag)] as string;
            set => this[nameof(TitleTag)] = value;
        }

        public string MetaKeywords
        {
            get => this[nameof(MetaKeywords)] as string;
            set => this[nameof(MetaKeywords)] = value;
        }

        public string MetaDescription
        {
            get => this[nameof(MetaDescription)] as string;
            set => this[nameof(MetaDescription)] = value;
        }

        protected override void RegisterColumns() 
        {
        }

        /// <summary>
        /// Builds an unsaved TArtikelBeschreibung that combines the results of the name, short
        /// description and long description lookups.
        /// </summary>
        public static TArtikelBeschreibung GetComplete(DatabaseConnector wawi, Artikel artikel, int shopId, Sprache sprache = null)
        {
            var desc = new TArtikelBeschreibung();

            var translations = new List<TArtikelBeschreibung>{
                GetArtikelName(wawi, artikel, shopId, sprache),
                GetArtikelKurzBeschreibung(wawi, artikel, shopId, sprache),
                GetArtikelLangBeschreibung(wawi, artikel, shopId, sprache),
            };

            // A field takes the first non-null value in list order, with the name row first: if
            // the name row has Beschreibung "a" and the long description row has "b", the result
            // keeps "a". Lookups that returned null are skipped.
            foreach (var translation in translations)
            {
                if (translation != null)
                {
                    // Reads through the indexer with "as string", so a column holding a non-string
                    // value counts as null and can be filled by a later row.
                    desc.Name = desc.Name ?? translation[nameof(Name)] as string;
                    desc.Beschreibung = desc.Beschreibung ?? translation[nameof(Beschreibung)] as string;
                    desc.KurzBeschreibung = desc.KurzBeschreibung ?? translation[nameof(KurzBeschreibung)] as string;
                    desc.UrlPfad = desc.UrlPfad ?? translation[nameof(UrlPfad)] as string;
                    desc.TitleTag = desc.TitleTag ?? translation[nameof(TitleTag)] as string;
                    desc.MetaKeywords = desc.MetaKeywords ?? translation[nameof(MetaKeywords)] as string;
                    desc.MetaDescription = desc.MetaDescription ?? translation[nameof(MetaDescription)] as string;
                }
            }

            return desc;
        }

        /// <summary>
        /// Takes the row in the language with the highest Plattform whose Name differs from the
        /// article's own name; null when there is none in that language.
        /// </summary>
        public static TArtikelBeschreibung GetArtikelName(DatabaseConnector wawi, Artikel artikel, int shopId, Sprache sprache = null) =>
            Get<TArtikelBeschreibung>(wawi,
                new Condition
                {
                    {nameof(Shop), shopId},
                    {nameof(Artikel), artikel.ID},
                    {nameof(Name), artikel.Name, Comparison.NotEqual }
                },
                new SortDefinition { { nameof(Plattform), SortOrder.Descending } },
                0)
            .FirstOrDefault(t => t.MappedLanguage == (sprache ?? settings.language.languageIso));

        /// <summary>
        /// Works like the name lookup, but excludes rows whose KurzBeschreibung equals the literal
        /// text "HtmlKurzBeschreibung" rather than comparing with the article; when sprache is null
        /// the language configured in settings is used.
        /// </summary>
        public static TArtikelBeschreibung GetArtikelKurzBeschreibung(DatabaseConnector wawi, Artikel artikel, int shopId, Sprache sprache = null) =>
            Get<TArtikelBeschreibung>(wawi,
                new Condition
                {
                    {nameof(Shop), shopId},
                    {nameof(Artikel), artikel.ID},
                    {nameof(KurzBeschreibung), "HtmlKurzBeschreibung", Comparison.NotEqual }
                },
                new SortDefinition { { nameof(Plattform), SortOrder.Descending } },
                0)
            .FirstOrDefault(t => t.MappedLanguage == (sprache ?? settings.language.languageIso));

        /// <summary>
        /// Follows the same pattern for the long description, excluding rows whose Beschreibung
        /// equals the literal "HtmlBeschreibung".
        /// </summary>
        public static TArtikelBeschreibung GetArtikelLangBeschreibung(DatabaseConnector wawi, Artikel artikel, int shopId, Sprache sprache = null) =>
            Get<TArtikelBeschreibung>(wawi,
                new Condition
                {
                    {nameof(Shop), shopId},
                    {nameof(Artikel), artikel.ID},
                    {nameof(Beschreibung), "HtmlBeschreibung", Comparison.NotEqual }
                },
                new SortDefinition { {nameof(Plattform), SortOrder.Descending} },
                0)
            .FirstOrDefault(t => t.MappedLanguage == (sprache ?? settings.language.languageIso));

        /// <summary>
        /// Writes the article's name and texts in each supported language into its row for the shop
        /// and language (a new row when there is none); a variation combination's child (vako) gets
        /// its name only and keeps its texts.
        /// </summary>
        public static void UpdateBeschreibung(DatabaseConnector wawi, Artikel artikel, List<Sprache> supportedLanguages, int shopId, bool vako = false)
        {
            foreach (var sprache in supportedLanguages)
            {
                // One row per shop, article and language; Create supplies a new row when the query
                // finds none.
                var beschreibung = Get<TArtikelBeschreibung>(wawi, new Condition { { nameof(Shop), shopId }, { nameof(Artikel), artikel.ID }, { nameof(Sprache), sprache.ID } }).FirstOrDefault()
                                   ?? Create<TArtikelBeschreibung>(wawi);
                // The key columns are set on found rows too, so found and created rows are written
                // the same way; Plattform is not set here.
                beschreibung.Artikel = artikel.ID;
                beschreibung.Sprache = sprache.ID;
                beschreibung.Shop = shopId;
                beschreibung.Name = artikel.Name;
                // With vako set, Beschreibung and KurzBeschreibung are left untouched on the row.
                if (!vako)
                {
                    beschreibung.Beschreibung = artikel.DescribeHtml(sprache);
                    beschreibung.KurzBeschreibung = artikel.KurzBeschreibungsDescribe(sprache);
                }
                beschreibung.Save();
            }
        }
    }
}
