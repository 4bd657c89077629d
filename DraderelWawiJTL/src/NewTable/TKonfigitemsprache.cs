using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;

namespace Draderel.Wawi.JTL.NewTable
{
    using Utils;

    /// <summary>
    /// Every component as well as every configurable item has a name and a description for every customer
    /// language. <see cref="TKonfigitemsprache"/> holds the specific configuration item name and description for a language.
    /// </summary>

    public sealed class TKonfigitemsprache : WawiTable
    {
        /// <inheritdoc />
        public override string TableName
        {
            // The name must stay identical to the Wawi table name, since it is what identifies the
            // table to the database layer.
            get { return "tKonfigitemsprache"; }
        }

        /// <inheritdoc />
        public override bool HasId
        {
            get { return true; }
        }

        /// <summary>
        /// Sets or gets the Id of the Configuration Item Group.
        /// </summary>
        public string Konfigitem
        {
            // This is typed as a string even though TKonfigitem and TKonfigitempreis use int for
            // their keys, so comparisons need a conversion.
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the Language.
        /// </summary>
        public int Sprache
        {
            // One row exists per configuration item and language, so Konfigitem and Sprache
            // together select a single text.
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the Name of the Configuration Group.
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Sets or gets the Description of the Configuration Group.
        /// </summary>
        public string Beschreibung
        {
            get;
            set;
        }

        /// <inheritdoc />
        protected override void RegisterColumns()
        {
        }

        /// <summary>
        /// Gets the resource for the given language of a configuration item.
        /// </summary>
        /// <param name="wawi">Wawi connection.</param>
        /// <param name="unicorn">Shop connection.</param>
        /// <param name="shop">Current shop.</param>
        /// <param name="tKonfigitem">Linked parent KonfigItem.</param>
        /// <returns>The <see cref="TKonfigitemsprache"/> resource for the given facets.</returns>
        public static TKonfigitemsprache GetLanguage(DatabaseConnector wawi, DatabaseConnector unicorn,
            UShop shop, TKonfigitem tKonfigitem)
        {
            // The whole table is loaded and searched in memory; null when the item has no text in the
            // shop's language, so every caller must handle a null result.
            return Load<TKonfigitemsprache>(wawi).Find(t => t.Konfigitem == tKonfigitem.Id.ToString() && t.Sprache == shop.Language);
        }
    }
}
