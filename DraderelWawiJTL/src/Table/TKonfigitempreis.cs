/*
 * Maps a row of TABLE.KONFIGITEMPREIS, a Preis stored for a Konfigitem per Kundengruppe,
 * Steuerklasse and Shop, onto typed properties. Every value passes through TableRowDataHandler
 * under its COLUMN key. RegisterColumns adds the matching columns after the base ones.
 */
namespace Draderel.Wawi.JTL.Table
{
    using Draderel.Common.Database.Wawi;

    using System;
    using System.Data;

    public sealed class TKonfigitempreis : WawiTable
    {
        public override string TableName => TABLE.KONFIGITEMPREIS;

        public Int32 Konfigitem
        {
            get => TableRowDataHandler.GetInt32(COLUMN.Konfigitem);
            set => TableRowDataHandler.Set(COLUMN.Konfigitem, value);
        }

        public Int32 Kundengruppe
        {
            get => TableRowDataHandler.GetInt32(COLUMN.Kundengruppe);
            set => TableRowDataHandler.Set(COLUMN.Kundengruppe, value);
        }

        public Int32 Steuerklasse
        {
            get => TableRowDataHandler.GetInt32(COLUMN.Steuerklasse);
            set => TableRowDataHandler.Set(COLUMN.Steuerklasse, value);
        }

        /// <summary>
        /// Preis uses the typed GetDouble and is registered as DbType.Double with size 8. It has
        /// neither isRequired nor allowNull.
        /// </summary>
        public Double Preis
        {
            get => TableRowDataHandler.GetDouble(COLUMN.Preis);
            set => TableRowDataHandler.Set(COLUMN.Preis, value);
        }

        public Int32 Shop
        {
            get => TableRowDataHandler.GetInt32(COLUMN.Shop);
            set => TableRowDataHandler.Set(COLUMN.Shop, value);
        }

        /// <summary>
        /// Typ is a Byte registered as DbType.Byte here, whereas TKonfiggruppe exposes its Typ as
        /// an Int32. The same COLUMN.Typ key thus carries a different type per table.
        /// </summary>
        public Byte Typ
        {
            get => TableRowDataHandler.GetByte(COLUMN.Typ);
            set => TableRowDataHandler.Set(COLUMN.Typ, value);
        }

        /// <summary>
        /// Konfigitem, Kundengruppe, Steuerklasse and Shop are registered with isRequired: true, so
        /// a price row needs all four. Preis and Typ carry no such flag.
        /// </summary>
        protected override void RegisterColumns()
        {
            base.RegisterColumns();

            ColumnDictionary.Add(
                COLUMN.Konfigitem,
                new ColumnBuilder(COLUMN.Konfigitem, DbType.Int32, 4, isRequired: true));

            ColumnDictionary.Add(
                COLUMN.Kundengruppe,
                new ColumnBuilder(COLUMN.Kundengruppe, DbType.Int32, 4, isRequired: true));

            ColumnDictionary.Add(
                COLUMN.Steuerklasse,
                new ColumnBuilder(COLUMN.Steuerklasse, DbType.Int32, 4, isRequired: true));

            ColumnDictionary.Add(
                COLUMN.Preis,
                new ColumnBuilder(COLUMN.Preis, DbType.Double, 8));

            ColumnDictionary.Add(
                COLUMN.Shop,
                new ColumnBuilder(COLUMN.Shop, DbType.Int32, 4, isRequired: true));

            ColumnDictionary.Add(
                COLUMN.Typ,
                new ColumnBuilder(COLUMN.Typ, DbType.Byte, 1));
        }
    }
}
