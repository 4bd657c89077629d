/*
 * Maps one row of the table named by TABLE.KATEGORIEPICT onto typed properties. Each property
 * reads and writes its value through TableRowDataHandler under a COLUMN key. RegisterColumns then
 * describes each of those keys with a DbType, a size and any limits, after the base registration.
 * A new column therefore needs both a property and a column entry that use the same COLUMN
 * constant.
 */
namespace Draderel.Wawi.JTL.Table
{
    using Draderel.Common.Database.Wawi;

    using System;
    using System.Data;

    public sealed class TKategoriepict : WawiTable
    {
        public override string TableName => TABLE.KATEGORIEPICT;

        public Int64 Kategorie_kKategorie
        {
            get => TableRowDataHandler.GetInt64(COLUMN.Kategorie_kKategorie);
            set => TableRowDataHandler.Set(COLUMN.Kategorie_kKategorie, value);
        }

        /// <summary>
        /// Path is stored under COLUMN.CPfad, and Type below is stored under COLUMN.CType, so these
        /// property names differ from the column constants they use.
        /// </summary>
        public String Path
        {
            get => TableRowDataHandler.GetString(COLUMN.CPfad);
            set => TableRowDataHandler.Set(COLUMN.CPfad, value);
        }

        public String Type
        {
            get => TableRowDataHandler.GetString(COLUMN.CType);
            set => TableRowDataHandler.Set(COLUMN.CType, value);
        }

        /// <summary>
        /// Ict carries raw bytes through GetBytes. It is registered as DbType.Binary with
        /// allowNull: true, and it is the only column in this table given allowNull.
        /// </summary>
        public Byte[] Ict
        {
            get => TableRowDataHandler.GetBytes(COLUMN.Ict);
            set => TableRowDataHandler.Set(COLUMN.Ict, value);
        }

        public Int32 Ize
        {
            get => TableRowDataHandler.GetInt32(COLUMN.Ize);
            set => TableRowDataHandler.Set(COLUMN.Ize, value);
        }

        public String ElInet
        {
            get => TableRowDataHandler.GetString(COLUMN.ElInet);
            set => TableRowDataHandler.Set(COLUMN.ElInet, value);
        }

        public String Net
        {
            get => TableRowDataHandler.GetString(COLUMN.Net);
            set => TableRowDataHandler.Set(COLUMN.Net, value);
        }

        public String Mod
        {
            get => TableRowDataHandler.GetString(COLUMN.Mod);
            set => TableRowDataHandler.Set(COLUMN.Mod, value);
        }

        /// <summary>
        /// Calls the base registration first, so WawiTable's own columns are added before this
        /// table's. Every entry pairs a COLUMN key with a ColumnBuilder built for that same key.
        /// </summary>
        protected override void RegisterColumns()
        {
            base.RegisterColumns();

            // The predicate v => v >= 0 is the only value check registered in this table. For
            // example, a key of 0 passes it and -1 fails it.
            ColumnDictionary.Add(
                COLUMN.Kategorie_kKategorie,
                new ColumnBuilder(COLUMN.Kategorie_kKategorie, DbType.Int64, 4, v => v >= 0));

            ColumnDictionary.Add(
                COLUMN.CPfad,
                new ColumnBuilder(COLUMN.CPfad, DbType.String, 255));

            ColumnDictionary.Add(
                COLUMN.CType,
                new ColumnBuilder(COLUMN.CType, DbType.String, 255));

            ColumnDictionary.Add(
                COLUMN.Ict,
                new ColumnBuilder(COLUMN.Ict, DbType.Binary, 2048, allowNull: true));

            ColumnDictionary.Add(
                COLUMN.Ize,
                new ColumnBuilder(COLUMN.Ize, DbType.Int32, 255));

            ColumnDictionary.Add(
                COLUMN.ElInet,
                new ColumnBuilder(COLUMN.ElInet, DbType.String, 255));

            ColumnDictionary.Add(
                COLUMN.Net,
                new ColumnBuilder(COLUMN.Net, DbType.String, 255));

            ColumnDictionary.Add(
                COLUMN.Mod,
                new ColumnBuilder(COLUMN.Mod, DbType.String, 255));
        }
    }
}
