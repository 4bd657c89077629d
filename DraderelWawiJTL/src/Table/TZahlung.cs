/*
 * Maps the tZahlung table to a WawiTable type. The attributes describe eleven columns, and
 * RegisterColumns registers all eleven in the same order, starting with the key Id.
 */
using System;
using Jtl.Wawi.Table.Enum;
using Draderel.Common.Attributes;
using Draderel.Common.Database;

namespace Draderel.Wawi.JTL.Table
{
    [Table("tZahlung")]
    public sealed class TZahlung : WawiTable
    {
        #region description of table

        /// <summary>
        /// fBetrag is decimal(10,2): amounts keep two decimal places and up to eight digits before
        /// the point, at most 99999999.99. kBestellung and kZahlungsart hold integer references to
        /// other rows.
        /// </summary>
        [TableColumn("kZahlung", SqlServerTypes.Int, true, false, IsPrimaryKey = true, MinimumValue = 1)]
        [TableColumn("cName", SqlServerTypes.NVarChar, 500, false)]
        [TableColumn("dDatum", SqlServerTypes.DateTime, false, true)]
        [TableColumn("fBetrag", SqlServerTypes.Decimal, 10, 2, false)]
        [TableColumn("kBestellung", SqlServerTypes.Int, false, false)]
        [TableColumn("kBenutzer", SqlServerTypes.Int, false, false)]
        [TableColumn("nAnzahlung", SqlServerTypes.TinyInt, 1, false)]
        [TableColumn("cHInweis", SqlServerTypes.NVarChar, 255, false)]
        [TableColumn("kZahlungsart", SqlServerTypes.Int, false, false)]
        [TableColumn("nKeinExport", SqlServerTypes.TinyInt, 1, false)]
        [TableColumn("cSKRManuell", SqlServerTypes.NVarChar, 8, false)]
        public override string TableName => "tZahlung";

        #endregion

        #region Columns

        #region kZahlung
        #endregion

        #region cName
        public string Name { get; set; }
        #endregion

        #region dDatum
        public DateTime? Datum { get; set; }
        #endregion

        #region fBetrag
        public decimal Betrag { get; set; }
        #endregion

        #region kBestellung
        public int Bestellung { get; set; }
        #endregion

        #region kBenutzer
        public int Benutzer { get; set; }
        #endregion

        #region nAnzahlung
        /// <summary>
        /// nAnzahlung and nKeinExport are tinyint columns held as byte, so they are stored and
        /// compared as numbers, not bools.
        /// </summary>
        public byte Anzahlung { get; set; }
        #endregion

        #region cHInweis
        /// <summary>
        /// The column is spelled cHInweis; the Hinweis property reaches it through
        /// TZahlungColumn.Hinweis.
        /// </summary>
        public string Hinweis { get; set; }
        #endregion

        #region kZahlungsart
        public int Zahlungsart { get; set; }
        #endregion

        #region nKeinExport
        public byte KeinExport { get; set; }
        #endregion

        #region cSKRManuell
        /// <summary>
        /// cSKRManuell is nvarchar(8), limiting the value to eight characters.
        /// </summary>
        public string SKRManuell { get; set; }
        #endregion

        #endregion

        #region RegisterColumns

        protected override void RegisterColumns()
        {
            RegisterColumn(TZahlungColumn.Id);
            RegisterColumn(TZahlungColumn.Name);
            RegisterColumn(TZahlungColumn.Datum);
            RegisterColumn(TZahlungColumn.Betrag);
            RegisterColumn(TZahlungColumn.Bestellung);
            RegisterColumn(TZahlungColumn.Benutzer);
            RegisterColumn(TZahlungColumn.Anzahlung);
            RegisterColumn(TZahlungColumn.Hinweis);
            RegisterColumn(TZahlungColumn.Zahlungsart);
            RegisterColumn(TZahlungColumn.KeinExport);
            RegisterColumn(TZahlungColumn.SKRManuell);
        }

        #endregion
    }
}
