/*
 * Maps tWarenLagerPlatzArtikel rows, each tying kWarenLagerPlatz to kArtikel with a quantity and
 * two comments, to a WawiTable type. No column is marked as primary key, and RegisterColumns
 * registers no Id.
 */
using Jtl.Wawi.Table.Enum;
using Draderel.Common.Attributes;
using Draderel.Common.Database;

namespace Draderel.Wawi.JTL.Table
{
    [Table("tWarenLagerPlatzArtikel")]
    public sealed class TWarenLagerPlatzArtikel : WawiTable
    {
        #region description of table

        [TableColumn("kWarenLagerPlatz", SqlServerTypes.Int, false, false, MinimumValue = 1)]
        [TableColumn("kArtikel", SqlServerTypes.Int, false, false, MinimumValue = 1)]
        [TableColumn("fAnzahl", SqlServerTypes.Float, false, false)]
        [TableColumn("cKommentar_1", SqlServerTypes.NVarChar, 255, false)]
        [TableColumn("cKommentar_2", SqlServerTypes.NVarChar, 255, false)]
        public override string TableName => "tWarenLagerPlatzArtikel";

        #endregion

        #region Columns

        #region kArtikel
        public int Artikel { get; set; }
        #endregion

        #region fAnzahl
        /// <summary>
        /// The column is declared as SqlServerTypes.Float, while the property holding it is typed
        /// decimal.
        /// </summary>
        public decimal Anzahl { get; set; }
        #endregion

        #region cKommentar_1
        /// <summary>
        /// Both comment columns are nvarchar(255).
        /// </summary>
        public string Kommentar_1 { get; set; }
        #endregion

        #region cKommentar_2
        public string Kommentar_2 { get; set; }
        #endregion

        #endregion

        #region RegisterColumns

        protected override void RegisterColumns()
        {
            RegisterColumn(TWarenLagerPlatzArtikelColumn.Artikel);
            RegisterColumn(TWarenLagerPlatzArtikelColumn.Anzahl);
            RegisterColumn(TWarenLagerPlatzArtikelColumn.Kommentar_1);
            RegisterColumn(TWarenLagerPlatzArtikelColumn.Kommentar_2);
        }

        #endregion
    }
}
