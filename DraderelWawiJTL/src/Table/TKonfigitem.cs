/*
 * Maps a row of TABLE.KONFIGITEM, an entry that ties an Artikel to a Konfiggruppe, onto typed
 * properties read and written through TableRowDataHandler. RegisterColumns adds the matching
 * columns after the base ones. Only Konfiggruppe and Artikel are marked isRequired, and no column
 * gets allowNull or a predicate. TKonfigitemsprache.GetLanguage reads Sprache and Kkonfigitem from
 * instances of this partial class.
 */
namespace Draderel.Wawi.JTL.Table
{
    using Draderel.Common.Database.Wawi;

    using System;
    using System.Data;

    public sealed partial class TKonfigitem : WawiTable
    {
        public override string TableName => TABLE.KONFIGITEM;

        public Int32 Konfiggruppe
        {
            get => TableRowDataHandler.GetInt32(COLUMN.Konfiggruppe);
            set => TableRowDataHandler.Set(COLUMN.Konfiggruppe, value);
        }

        public Int32 Artikel
        {
            get => TableRowDataHandler.GetInt32(COLUMN.Artikel);
            set => TableRowDataHandler.Set(COLUMN.Artikel, value);
        }

        public Int32 PosTyp
        {
            get => TableRowDataHandler.GetInt32(COLUMN.PosTyp);
            set => TableRowDataHandler.Set(COLUMN.PosTyp, value);
        }

        /// <summary>
        /// Selektiert, Empfohlen, Rabatt, Zuschlag and IgnoreMultiplier are all Byte values
        /// registered as DbType.Byte with size 1, so each holds 0 to 255. Unlike Name and Preis,
        /// they are not exposed as bool.
        /// </summary>
        public Byte Selektiert
        {
            get => TableRowDataHandler.GetByte(COLUMN.Selektiert);
            set => TableRowDataHandler.Set(COLUMN.Selektiert, value);
        }

        public Byte Empfohlen
        {
            get => TableRowDataHandler.GetByte(COLUMN.Empfohlen);
            set => TableRowDataHandler.Set(COLUMN.Empfohlen, value);
        }

        /// <summary>
        /// Name is a bool registered as DbType.Boolean, not text as in the sprache tables. It is
        /// read through the generic Get&lt;bool&gt; rather than a typed getter such as GetString.
        /// </summary>
        public bool Name
        {
            get => TableRowDataHandler.Get<bool>(COLUMN.Name);
            set => TableRowDataHandler.Set(COLUMN.Name, value);
        }

        /// <summary>
        /// Preis is likewise a bool flag here. In TKonfigitempreis, the Preis column is a Double
        /// amount.
        /// </summary>
        public bool Preis
        {
            get => TableRowDataHandler.Get<bool>(COLUMN.Preis);
            set => TableRowDataHandler.Set(COLUMN.Preis, value);
        }

        public Int32 Sort
        {
            get => TableRowDataHandler.GetInt32(COLUMN.Sort);
            set => TableRowDataHandler.Set(COLUMN.Sort, value);
        }

        public Byte Rabatt
        {
            get => TableRowDataHandler.GetByte(COLUMN.Rabatt);
            set => TableRowDataHandler.Set(COLUMN.Rabatt, value);
        }

        public Byte Zuschlag
        {
            get => TableRowDataHandler.GetByte(COLUMN.Zuschlag);
            set => TableRowDataHandler.Set(COLUMN.Zuschlag, value);
        }

        /// <summary>
        /// Min, Max and Initial are Single values read with Get&lt;Single&gt;. No check in this
        /// class ties them to each other.
        /// </summary>
        public Single Min
        {
            get => TableRowDataHandler.Get<Single>(COLUMN.Min);
            set => TableRowDataHandler.Set(COLUMN.Min, value);
        }

        public Single Max
        {
            get => TableRowDataHandler.Get<Single>(COLUMN.Max);
            set => TableRowDataHandler.Set(COLUMN.Max, value);
        }

        public Single Initial
        {
            get => TableRowDataHandler.Get<Single>(COLUMN.Initial);
            set => TableRowDataHandler.Set(COLUMN.Initial, value);
        }

        /// <summary>
        /// Standardpreis is the only Double in this class. It is read through Get&lt;Double&gt;,
        /// while TKonfigitempreis reads its Double through GetDouble.
        /// </summary>
        public Double Standardpreis
        {
            get => TableRowDataHandler.Get<Double>(COLUMN.Standardpreis);
            set => TableRowDataHandler.Set(COLUMN.Standardpreis, value);
        }

        public Byte IgnoreMultiplier
        {
            get => TableRowDataHandler.GetByte(COLUMN.IgnoreMultiplier);
            set => TableRowDataHandler.Set(COLUMN.IgnoreMultiplier, value);
        }

        /// <summary>
        /// Base columns are registered first, then this class's entries in property order.
        /// Konfiggruppe and Artikel are the only entries with isRequired: true.
        /// </summary>
        protected override void RegisterColumns()
        {
            base.RegisterColumns();

            ColumnDictionary.Add(
                COLUMN.Konfiggruppe,
                new ColumnBuilder(COLUMN.Konfiggruppe, DbType.Int32, 4, isRequired: true));

            ColumnDictionary.Add(
                COLUMN.Artikel,
                new ColumnBuilder(COLUMN.Artikel, DbType.Int32, 4, isRequired: true));

            ColumnDictionary.Add(
                COLUMN.PosTyp,
                new ColumnBuilder(COLUMN.PosTyp, DbType.Int32, 4));

            ColumnDictionary.Add(
                COLUMN.Selektiert,
                new ColumnBuilder(COLUMN.Selektiert, DbType.Byte, 1));

            ColumnDictionary.Add(
                COLUMN.Empfohlen,
                new ColumnBuilder(COLUMN.Empfohlen, DbType.Byte, 1));

            ColumnDictionary.Add(
                COLUMN.Name,
                new ColumnBuilder(COLUMN.Name, DbType.Boolean, 1));

            ColumnDictionary.Add(
                COLUMN.Preis,
                new ColumnBuilder(COLUMN.Preis, DbType.Boolean, 1));

            ColumnDictionary.Add(
                COLUMN.Sort,
                new ColumnBuilder(COLUMN.Sort, DbType.Int32, 4));

            ColumnDictionary.Add(
                COLUMN.Rabatt,
                new ColumnBuilder(COLUMN.Rabatt, DbType.Byte, 1));

            ColumnDictionary.Add(
                COLUMN.Zuschlag,
                new ColumnBuilder(COLUMN.Zuschlag, DbType.Byte, 1));

            // The Single columns use 4 and the Double column uses 8, matching the byte widths of
            // float and double. A type change here should change the number with it.
            ColumnDictionary.Add(
                COLUMN.Min,
                new ColumnBuilder(COLUMN.Min, DbType.Single, 4));

            ColumnDictionary.Add(
                COLUMN.Max,
                new ColumnBuilder(COLUMN.Max, DbType.Single, 4));

            ColumnDictionary.Add(
                COLUMN.Initial,
                new ColumnBuilder(COLUMN.Initial, DbType.Single, 4));

            ColumnDictionary.Add(
                COLUMN.Standardpreis,
                new ColumnBuilder(COLUMN.Standardpreis, DbType.Double, 8));

            ColumnDictionary.Add(
                COLUMN.IgnoreMultiplier,
                new ColumnBuilder(COLUMN.IgnoreMultiplier, DbType.Byte, 1));
        }
    }
}
