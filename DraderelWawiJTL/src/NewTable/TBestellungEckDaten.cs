/*
 * Maps the tBestellungEckdaten table as a WawiTable holding order amounts, a factor and a currency
 * code, and keeps the base AutoIncrement default.
 */
using Draderel.Common.Database;

namespace Draderel.Wawi.JTL.NewTable
{
    public sealed class TBestellungEckDaten : WawiTable
    {
        public override string TableName => "tBestellungEckdaten";


        public decimal Wert { get; set; }
        public decimal Zahlung { get; set; }
        public decimal Gutschrift { get; set; }
        public decimal Gutschein { get; set; }
        public decimal Faktor { get; set; }
        public string Waehrung { get; set; }

        protected override void RegisterColumns()
        {   
        }
    }
}
