/*
 * Maps the tZahlungsart payment-method table. GetZahlungsart reads one row by id and turns it into
 * a Zahlungsart whose Payment is parsed from the cPaymentOption text into the WawiPayment enum.
 */
using System.Diagnostics.CodeAnalysis;
using Jtl.Wawi.Table.Enum;
using Draderel.Common.Attributes;
using Draderel.Common.Database;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.Table
{
    [Table("tZahlungsart")]
    public sealed class TZahlungsart : WawiTable
    {
        #region description of table

        [TableColumn("kZahlungsart", SqlServerTypes.Int, true, false, IsPrimaryKey = true, MinimumValue = 1)]
        [TableColumn("cName", SqlServerTypes.NVarChar, 255, false)]
        [TableColumn("cPrintString", SqlServerTypes.NVarChar, 255, false)]
        [TableColumn("nLastschrift", SqlServerTypes.TinyInt, 1, false)]
        [TableColumn("cPrintStringVor", SqlServerTypes.NVarChar, 255, false)]
        [TableColumn("cPaymentOption", SqlServerTypes.NVarChar, 255, false)]
        [TableColumn("cKonto", SqlServerTypes.VarChar, 32, false)]
        [TableColumn("nVorkasse", SqlServerTypes.TinyInt, 1, false)]
        public override string TableName => "tZahlungsart";

        #endregion

        #region Columns

        #region kZahlungsart
        #endregion

        #region cName
        public string Name { get; set; }
        #endregion

        #region cPrintString
        /// <summary>
        /// PrtString and PrtStringVor map to the cPrintString and cPrintStringVor columns. The
        /// property names differ from the column names, so the mapping runs through
        /// TZahlungsartColumn.
        /// </summary>
        public string PrtString { get; set; }
        #endregion

        #region nLastschrift
        public byte Lastschrift { get; set; }
        #endregion

        #region cPrintStringVor
        public string PrtStringVor { get; set; }
        #endregion

        #region cPaymentOption
        public string PaymentOption { get; set; }
        #endregion

        #region cKonto
        public string Konto { get; set; }
        #endregion

        #region nVorkasse
        /// <summary>
        /// Maps nVorkasse; the property name doesn't follow the column name.
        /// </summary>
        public byte AusliefernVorZahlung { get; set; }
        #endregion

        #endregion

        #region RegisterColumns

        protected override void RegisterColumns()
        {
            RegisterColumn(TZahlungsartColumn.Id);
            RegisterColumn(TZahlungsartColumn.Name);
            RegisterColumn(TZahlungsartColumn.PrtString);
            RegisterColumn(TZahlungsartColumn.Lastschrift);
            RegisterColumn(TZahlungsartColumn.PrtStringVor);
            RegisterColumn(TZahlungsartColumn.PaymentOption);
            RegisterColumn(TZahlungsartColumn.Konto);
            RegisterColumn(TZahlungsartColumn.AusliefernVorZahlung);
        }

        #endregion

        #region methods

        [SuppressMessage("ReSharper", "ArrangeRedundantParentheses")]
        [SuppressMessage("ReSharper", "PossiblyImpureMethodCallOnReadonlyVariable")]
        public static Zahlungsart GetZahlungsart(DatabaseConnector wawi, int zahlungsartId)
        {
            // Indexing with [0] requires the id to exist: when no row matches, the read returns an
            // empty list and the index throws.
            TZahlungsart tZahlungsart = wawi.Read<TZahlungsart>(new WhereCondition(TZahlungsartColumn.Id, ComparisonOperator.Equals, zahlungsartId))[0];

            // Enum.IsDefined with a string checks for an exact, case-sensitive member name, so
            // Parse only runs on a name it will accept. A null PaymentOption, or text that is not
            // a member name (for example a different casing), falls back to WawiPayment.Others.
            WawiPayment payment = tZahlungsart.PaymentOption != null && System.Enum.IsDefined(typeof(WawiPayment), tZahlungsart.PaymentOption)
                ? (WawiPayment) System.Enum.Parse(typeof(WawiPayment), tZahlungsart.PaymentOption)
                : WawiPayment.Others;

            // Only Name and the parsed Payment are copied; the row's other columns don't reach the
            // result.
            return new Zahlungsart { Name = tZahlungsart.Name, Payment = payment };
        }

        #endregion
    }
}
