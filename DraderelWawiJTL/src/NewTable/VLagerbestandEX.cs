/*
 * Reads stock figures for one article from the view dbo.vLagerbestandEx, keyed by kArtikel. Both
 * static helpers select the row by the article's id and derive a single figure. Each returns 0 for
 * a null article or a missing row, so 0 cannot tell an unknown article apart from an empty stock.
 */
using Draderel.Wawi.JTL.NewTable;
using Draderel.Common.Database;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.NewTable
{
    public class VLagerbestandEx : WawiTable
    {
        public override string TableName => "dbo.vLagerbestandEx";

        /// <summary>
        /// Private because only the static helpers below use these values.
        /// </summary>
        private decimal Verfuegbar => ReadField(TField.NDecimal, "Verfuegbar");

        private decimal Reserviert => ReadField(TField.NDecimal, "Reserviert");

        /// <summary>
        /// Bracketed because the column name contains a space; the same string must be used in
        /// RegisterColumns.
        /// </summary>
        private decimal EigenerBestand => ReadField(TField.NDecimal, "[Eigener bestand]" );
        protected override void RegisterColumns()
        {
            PrimaryKeyColumn(NewColumn(typeof(int), "kArtikel"));
            NewColumn(typeof(decimal), "Verfuegbar");
            NewColumn(typeof(decimal), "Reserviert");
            NewColumn(typeof(decimal), "[Eigener bestand]");
        }

        #region public static member functions

        public static decimal GetLagerbestand(DatabaseConnector wawi, Interface.Artikel artikel)
        {
            if (artikel == null)
                return 0;
            var bestand = wawi.SelectRow(typeof(VLagerbestandEx), ComparisonType.INT_VALUE, "kArtikel", artikel.Id) as VLagerbestandEx;
            // Free stock is available minus reserved, e.g. Verfuegbar 10 and Reserviert 3 give 7.
            return bestand == null ? 0 : bestand.Verfuegbar - bestand.Reserviert;
        }

        public static decimal GetLokalerBestand(DatabaseConnector wawi, Interface.Artikel artikel)
        {
            if (artikel == null)
                return 0;
            var bestand = wawi.SelectRow(typeof(VLagerbestandEx), ComparisonType.INT_VALUE, "kArtikel", artikel.Id) as VLagerbestandEx;
            return bestand == null ? 0 : bestand.EigenerBestand;
        }

        #endregion
    }
    
}
