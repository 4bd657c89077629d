/*
 * Maps tXSell rows to a WawiTable type. Each row pairs kArtikel with kXSellArtikel under a
 * kXSellGruppe; the three columns are registered and none is declared as primary key.
 */
using Jtl.Wawi.Table.Enum;
using Draderel.Common.Attributes;
using Draderel.Common.Database;

namespace Draderel.Wawi.JTL.Table
{
    [Table("tXSell")]
    public sealed class TXSell : WawiTable
    {
        #region description of table

        /// <summary>
        /// Both article keys must be at least 1, while kXSellGruppe allows 0, so a row may carry
        /// group 0.
        /// </summary>
        [TableColumn("kArtikel", SqlServerTypes.Int, false, false, MinimumValue = 1)]
        [TableColumn("kXSellArtikel", SqlServerTypes.Int, false, false, MinimumValue = 1)]
        [TableColumn("kXSellGruppe", SqlServerTypes.Int, false, false, MinimumValue = 0)]
        public override string TableName => "tXSell";

        #endregion

        #region Columns

        #region kArtikel
        public int Artikel { get; set; }
        #endregion

        #region kXSellArtikel
        public int XSellArtikel { get; set; }
        #endregion

        #region kXSellGruppe
        public int XSellGruppe { get; set; }
        #endregion

        #endregion

        #region RegisterColumns

        protected override void RegisterColumns()
        {
            RegisterColumn(TXSellColumn.Artikel);
            RegisterColumn(TXSellColumn.XSellArtikel);
            RegisterColumn(TXSellColumn.XSellGruppe);
        }

        #endregion
    }
}
