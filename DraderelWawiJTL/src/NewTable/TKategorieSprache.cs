namespace Draderel.Wawi.JTL.NewTable
{
    using Utils;

    /// <summary>
    /// Categories are managed in JTL-Wawi by two tables. TKategorie provides information on the hierarchy of the elements in general. TKategorieSprache has additional attributes specifically related to different languages: Name, Description, Page Title, MetaKeywords, MetaDescription.
    /// </summary>

    public sealed class TKategorieSprache : WawiTable
    {
        /// <inheritdoc />
        public override string TableName
        {
            // This name is the physical table name in the Wawi database and must match it exactly,
            // including the lowercase leading "t", or lookups against the table will miss it.
            get { return "tKategorieSprache"; }
        }

        /// <inheritdoc />
        public override bool HasId
        {
            // Reporting an id tells the base class that rows of this table carry their own key
            // column, unlike TKategorie's plain hierarchy link fields.
            get { return true; }
        }

        /// <summary>
        /// Sets or gets the id of the category.
        /// </summary>
        public int Kategorie
        {
            // This holds the key of the TKategorie row the texts belong to; one category has one
            // row here per language, platform and shop.
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the id of the language.
        /// </summary>
        public int Sprache
        {
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the name of the element in current language.
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the element's description in current language.
        /// </summary>
        public string Beschreibung
        {
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the platform in which the element is presented.
        /// </summary>
        public int Plattform
        {
            // Platform and shop together with category and language decide which row applies, so
            // two rows differing only here are distinct texts rather than duplicates.
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the id of the shop that presents the element.
        /// </summary>
        public int Shop
        {
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the url path of the element.
        /// </summary>
        public string UrlPfad
        {
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the HTML-Title tag (page title attribute).
        /// </summary>
        public string TitleTag
        {
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the HTML-Description tag.
        /// </summary>
        public string MetaDescription
        {
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the HTML meta keywords.
        /// </summary>
        public string MetaKeywords
        {
            get;
            set;
        }

        /// <inheritdoc />
        protected override void RegisterColumns()
        {
        }
    }
}
