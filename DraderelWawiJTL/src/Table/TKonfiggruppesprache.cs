/*
 * Maps rows of TABLE.KONFIGGRUPPESPRACHE, which are Name and Beschreibung texts keyed by a
 * Konfiggruppe and a Sprache. GetLanguage picks the row that matches a TArtikelkonfiggruppe. It
 * reads this table through the wawi connector and resolves the wawi language through
 * TWawiLanguage.GetLanguage with both connectors and the shop. It then searches the returned rows
 * in memory.
 */
namespace Draderel.Wawi.JTL.Table
{
    using Draderel.Common.Database;
    using Draderel.Common.Database.Query;
    using Draderel.Common.Database.Unicorn;
    using Draderel.Common.Database.Wawi;

    using System;
    using System.Data;

    public sealed class TKonfiggruppesprache : WawiTable
    {
        public override string TableName => TABLE.KONFIGGRUPPESPRACHE;

        /// <summary>
        /// HasId is overridden to true here. TKategoriepict, TKonfiggruppe, TKonfigitem and
        /// TKonfigitempreis leave it to WawiTable.
        /// </summary>
        public override bool HasId => true;

        public Int32 Konfiggruppe
        {
            get => TableRowDataHandler.GetInt32(COLUMN.Konfiggruppe);
            set => TableRowDataHandler.Set(COLUMN.Konfiggruppe, value);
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
                COLUMN.Konfiggruppe,
                new ColumnBuilder(COLUMN.Konfiggruppe, DbType.Int32, 4, isRequired: true));

            ColumnDictionary.Add(
                COLUMN.Sprache,
                new ColumnBuilder(COLUMN.Sprache, DbType.Int32, 4, isRequired: true));

            ColumnDictionary.Add(
                COLUMN.Name,
                new ColumnBuilder(COLUMN.Name, DbType.String, 255, allowNull: true));

            // Beschreibung is registered with 65535 against Name's 255, and both are allowed to be
            // null.
            ColumnDictionary.Add(
                COLUMN.Beschreibung,
                new ColumnBuilder(COLUMN.Beschreibung, DbType.String, 65535, allowNull: true));
        }

        /// <summary>
        /// Returns null in four cases: the group's Sprache is the GERMAN value, the table read
        /// yields null or an empty array, the language cannot be resolved, or no row matches. A
        /// caller sees the same null in every case and cannot tell them apart.
        /// </summary>
        public static TKonfiggruppesprache GetLanguage(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, TArtikelkonfiggruppe tArtikelkonfiggruppe)
        {
            if (tArtikelkonfiggruppe.Sprache == (Int32)JTL.OBTATEC_WAWI_LANGUAGE.GERMAN)
                return null;
            // The table is read before the language lookup, so a null or empty result returns
            // early without calling TWawiLanguage.GetLanguage.
            TKonfiggruppesprache[] configGroupLanguages = wawi.Wawi_Backend.ExecuteTable<TKonfiggruppesprache>();

            if (configGroupLanguages == default || configGroupLanguages.Length == default)
                return null;
            TWawiLanguage sprache = TWawiLanguage.GetLanguage(wawi, unicorn, shop, tArtikelkonfiggruppe.Sprache);

            if (sprache == default)
                return null;
            // Array.Find returns the first row whose Sprache equals sprache.KSpracheWawi under the
            // object-typed String.Equals and whose Konfiggruppe equals the group's Kkonfiggruppe.
            // It returns null when no row matches.
            return Array.Find(
                configGroupLanguages,
                kglang => String.Equals(kglang.Sprache, sprache.KSpracheWawi) && kglang.Konfiggruppe == tArtikelkonfiggruppe.Kkonfiggruppe);
        }
    }
}
