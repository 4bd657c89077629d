/*
 * Maps a row of TABLE.KONFIGGRUPPE onto typed properties, each read and written through
 * TableRowDataHandler under its COLUMN key. RegisterColumns adds the matching column descriptions
 * after the base class's columns. Min and Max are the columns marked isRequired, and Ild and
 * Kommentar are the ones allowed to be null.
 */
namespace Draderel.Wawi.JTL.Table
{
    using Draderel.Common.Database.Wawi;

    using System;
    using System.Data;

    public sealed class TKonfiggruppe : WawiTable
    {
        public override string TableName => TABLE.KONFIGGRUPPE;

        public Byte[] Ild
        {
            get => TableRowDataHandler.GetBytes(COLUMN.Ild);
            set => TableRowDataHandler.Set(COLUMN.Ild, value);
        }

        public Int32 Min
        {
            get => TableRowDataHandler.GetInt32(COLUMN.Min);
            set => TableRowDataHandler.Set(COLUMN.Min, value);
        }

        public Int32 Max
        {
            get => TableRowDataHandler.GetInt32(COLUMN.Max);
            set => TableRowDataHandler.Set(COLUMN.Max, value);
        }

        public Int32 Typ
        {
            get => TableRowDataHandler.GetInt32(COLUMN.Typ);
            set => TableRowDataHandler.Set(COLUMN.Typ, value);
        }

        public Int32 Sort
        {
            get => TableRowDataHandler.GetInt32(COLUMN.Sort);
            set => TableRowDataHandler.Set(COLUMN.Sort, value);
        }

        public String Kommentar
        {
            get => TableRowDataHandler.GetString(COLUMN.Kommentar);
            set => TableRowDataHandler.Set(COLUMN.Kommentar, value);
        }

        /// <summary>
        /// Base columns are registered before these. Typ is an Int32 registered with size 1, while
        /// Min, Max and Sort use 4.
        /// </summary>
        protected override void RegisterColumns()
        {
            base.RegisterColumns();

            ColumnDictionary.Add(
                COLUMN.Ild,
                new ColumnBuilder(COLUMN.Ild, DbType.Binary, 2048, allowNull: true));

            // Min and Max both carry isRequired: true but no predicate, so nothing registered here
            // relates the two values to each other.
            ColumnDictionary.Add(
                COLUMN.Min,
                new ColumnBuilder(COLUMN.Min, DbType.Int32, 4, isRequired: true));

            ColumnDictionary.Add(
                COLUMN.Max,
                new ColumnBuilder(COLUMN.Max, DbType.Int32, 4, isRequired: true));

            ColumnDictionary.Add(
                COLUMN.Typ,
                new ColumnBuilder(COLUMN.Typ, DbType.Int32, 1));

            ColumnDictionary.Add(
                COLUMN.Sort,
                new ColumnBuilder(COLUMN.Sort, DbType.Int32, 4));

            ColumnDictionary.Add(
                COLUMN.Kommentar,
                new ColumnBuilder(COLUMN.Kommentar, DbType.String, 255, allowNull: true));
        }
    }
}
