/*
 * Binds the carrier table, holding a name, a URL, Amazon and eBay carrier codes, references to
 * import and export templates, and a weight limit.
 */
using Draderel.Wawi.JTL.Table;

namespace Draderel.Wawi.JTL.NewTable
{
    /// <summary>
    /// JTL-Table: tLogistik
    /// </summary>
    public sealed partial class TLogistik : WawiTable
    {
        public override string TableName => "tlogistik";

        public string Name { get; set; }
        public string URL { get; set; }
        /// <summary>
        /// Standard and PaketeAutomatischErzeugen are declared as byte, unlike
        /// TLieferschein.Fulfillment, which is bool.
        /// </summary>
        public byte Standard { get; set; }
        public string AmazonCC { get; set; }    // AmazonCarrierCode
        public string EbayCC { get; set; }      // EbayCarrierCode
        public int VersanddatenExportVorlage { get; set; }   // Verweis
        public int VersanddatenImportVorlage { get; set; }   // Verweis
        public byte PaketeAutomatischErzeugen { get; set; }
        public decimal MaxGewicht { get; set; }

        /// <summary>
        /// Registers the id, then all nine properties by name, including MaxGewicht as a decimal.
        /// </summary>
        protected override void RegisterColumns()
        {
            AddColumn(RegisterId);

            AddColumn(nameof(Name));
            AddColumn(nameof(URL));
            AddColumn(nameof(Standard));
            AddColumn(nameof(AmazonCC));
            AddColumn(nameof(EbayCC));
            AddColumn(nameof(VersanddatenExportVorlage));
            AddColumn(nameof(VersanddatenImportVorlage));
            AddColumn(nameof(PaketeAutomatischErzeugen));
            AddColumn(nameof(MaxGewicht));
        }
    }
}
