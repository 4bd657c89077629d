/*
 * Binds the per-language text of a characteristic value: the value itself, SEO text, meta title,
 * keywords and description, and a longer Beschreibung. It also looks up the row for one article
 * characteristic in a shop's language.
 */
using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;
using Draderel.Common.Utils;
using Draderel.Wawi.JTL.Table;

namespace Draderel.Wawi.JTL.NewTable
{
    /// <summary>
    /// JTL-Table: tmerkmalWertSprache
    /// </summary>
    public sealed class TMerkmalWertSprache : WawiTable
    {
        public override string TableName => "tmerkmalWertSprache";
        public override bool HasId => true;

        public int MerkmalWert { get; set; }
        public int Sprache { get; set; }
        public string Wert { get; set; }
        public string Seo { get; set; }
        public string MetaTitle { get; set; }
        public string MetaKeywords { get; set; }
        public string MetaDescription { get; set; }
        public string Beschreibung { get; set; }

        protected override void RegisterColumns()
        {
            AddColumn(nameof(MerkmalWert));
            AddColumn(nameof(Sprache));
            AddColumn(nameof(Wert));
            AddColumn(nameof(Seo));
            AddColumn(nameof(MetaTitle));
            AddColumn(nameof(MetaKeywords));
            AddColumn(nameof(MetaDescription));
            AddColumn(nameof(Beschreibung));
        }

        /// <summary>
        /// Loads all rows and returns the first whose MerkmalWert equals the article
        /// characteristic's MerkmalWert and whose Sprache equals shop.Language. For MerkmalWert 12
        /// and Language 1, only a row holding both values matches.
        /// </summary>
        public static TMerkmalWertSprache GetLanguage(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, TArtikelMerkmal tArtikelMerkmal)
        {
            return Load<TMerkmalWertSprache>(wawi).Find(t => t.MerkmalWert == tArtikelMerkmal.MerkmalWert && t.Sprache == shop.Language);
        }
    }
}
