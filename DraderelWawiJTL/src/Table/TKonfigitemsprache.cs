/*
 * Maps rows of TABLE.KONFIGITEMSPRACHE, which are Name and Beschreibung texts for a Konfigitem in
 * a Sprache. GetLanguage picks the row for a given TKonfigitem. It follows the same steps as
 * TKonfiggruppesprache.GetLanguage: it skips the GERMAN language, reads the table, resolves the
 * wawi language via TWawiLanguage.GetLanguage, and searches in memory.
 */
namespace Draderel.Wawi.JTL.Table
{
    using Draderel.Common.Database;
    using Draderel.Common.Database.Query;
    using Draderel.Common.Database.Unicorn;
    using Draderel.Common.Database.Wawi;

    using System;
    using System.Data;

    public sealed class TKonfigitemsprache : WawiTable
    {
        public override string TableName => TABLE.KONFIGITEMSPRACHE;

        /// <summary>
        /// HasId is true here, as in TKonfiggruppesprache.
        /// </summary>
        public override bool HasId => true;

        public Int32 Konfigitem
        {
            get => TableRowDataHandler.GetInt32(COLUMN.Konfigitem);
            set => TableRowDataHandler.Set(COLUMN.Konfigitem, value);
        }

        public Int32 Sprache
        {
            get => TableRowDataHandler.GetInt32(COLUMN.Sprache);
            set => TableRowDataHandler.Set(COLUMN.Sprache, value);
        }

        public String Name
        {
            get => TableRowDataHandler.GetString(COLUMN.Name);
            set => TableRowDataHandler.Set(COLUMN.Name, value);
        }

        public String Beschreibung
        {
            get => TableRowDataHandler.GetString(COLUMN.Beschreibung);
            set => TableRowDataHandler.Set(COLUMN.Beschreibung, value);
        }

        protected override void RegisterColumns()
        {
            base.RegisterColumns();

            ColumnDictionary.Add(
                COLUMN.Konfigitem,
                new ColumnBuilder(COLUMN.Konfigitem, DbType.Int32, 4, isRequired: true));

            ColumnDictionary.Add(
                COLUMN.Sprache,
                new ColumnBuilder(COLUMN.Sprache, DbType.Int32, 4, isRequired: true));

            ColumnDictionary.Add(
                COLUMN.Name,
                new ColumnBuilder(COLUMN.Name, DbType.String, 255, allowNull: true));

            // Beschreibung allows 65535 and Name 255, and both may be null. This mirrors the
            // layout of TKonfiggruppesprache.
            ColumnDictionary.Add(
                COLUMN.Beschreibung,
                new ColumnBuilder(COLUMN.Beschreibung, DbType.String, 65535, allowNull: true));
        }

        /// <summary>
        /// Yields null in four cases: tKonfigitem.Sprache is the GERMAN value, the read returns
        /// null or zero rows, TWawiLanguage.GetLanguage finds nothing, or no row matches. Length ==
        /// default means Length == 0.
        /// </summary>
        public static TKonfigitemsprache GetLanguage(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, TKonfigitem tKonfigitem)
        {
            if (tKonfigitem.Sprache == (Int32)JTL.OBTATEC_WAWI_LANGUAGE.GERMAN)
                return null;
            // Reading the table comes before resolving the language, so an empty table returns
            // null without ever calling TWawiLanguage.GetLanguage.
            TKonfigitemsprache[] configItemLanguages = wawi.Wawi_Backend.ExecuteTable<TKonfigitemsprache>();
            
            if (configItemLanguages == default || configItemLanguages.Length == default)
                return null;
            TWawiLanguage sprache = TWawiLanguage.GetLanguage(wawi, unicorn, shop, tKonfigitem.Sprache);
            
            if (sprache == default)
                return null;
            // Picks the first row whose Sprache equals sprache.KSpracheWawi under String.Equals
            // and whose Konfigitem equals tKonfigitem.Kkonfigitem. Array.Find returns null when no
            // row meets both conditions.
            return Array.Find(
                configItemLanguages,
                kiLang => String.Equals(kiLang.Sprache, sprache.KSpracheWawi) && kiLang.Konfigitem == tKonfigitem.Kkonfigitem);
        }
    }
}
