/*
 * Maps the tHintergrundDienst rows, which carry an id, an nSek value and a cDummy column, through
 * read-only properties, so this type only reads the table. IsEnabled combines the loaded rows with
 * the matching TShop row.
 */
using System.Linq;
using Draderel.Common.Database;
using Draderel.Common.Database.Extentions;
using Draderel.Common.Database.Unicorn;

namespace Draderel.Wawi.JTL.NewTable
{
    public sealed class THintergrundDienst : WawiTable
    {
        public override string TableName { get { return "tHintergrundDienst"; } }
        public override bool HasId { get { return true; } }
        public int Sek { get { return Columns.gi("nSek"); } } //nSek
        /// <summary>
        /// Every flag property from here down reads the same cDummy column, so all of them give the
        /// same value for a row; for example, Aktiv is true exactly when KeinShop is.
        /// </summary>
        public bool KeinShop { get { return Columns.db("cDummy"); } } //cDummy

        public bool KundenUpdate { get { return Columns.db("cDummy"); } } //cDummy

        public bool Aktiv { get { return Columns.db("cDummy"); } } //cDummy

        public bool ReDrucken { get { return Columns.db("cDummy"); } } //cDummy

        public bool WebshopAuftrag { get { return Columns.db("cDummy"); } } //cDummy

        public bool KeinEbay { get { return Columns.db("cDummy"); } } //cDummy

        public bool EbaySmall { get { return Columns.db("cDummy"); } } //cDummy

        public bool EbayAuftrag { get { return Columns.db("cDummy"); } } //cDummy

        public bool KeinAmazon { get { return Columns.db("cDummy"); } } //cDummy

        public bool AmazonAuftrag { get { return Columns.db("cDummy"); } } //cDummy

        public bool EbayBestand { get { return Columns.db("cDummy"); } } //cDummy

        public bool Waehrung { get { return Columns.db("cDummy"); } } //cDummy

        public bool Repricer { get { return Columns.db("cDummy"); } } //cDummy

        public bool RetourenErstellen { get { return Columns.db("cDummy"); } } //cDummy

        public bool UpdateBilderBeschreibung { get { return Columns.db("cDummy"); } } //cDummy

        protected override void RegisterColumns()
        {
            Columns.RegisterIntField("nSek");
            Columns.RegisterBoolField("cDummy", 0, 6);
        }

        /// <summary>
        /// True when the Wawi's background service is switched on and the shop has its shop in the Wawi, not blocked.
        /// </summary>
        public static bool IsEnabled(DatabaseConnector wawi, UShop shop)
        {
            // Any returns false when the table has no rows, and && short-circuits, so TShop.Of is
            // queried only after an active row is found. If TShop.Of gives null, ?. yields a null
            // Gesperrt, null == 0 is false, and the result is false.
            return Load<THintergrundDienst>(wawi).Any(dienst => dienst.Aktiv) && TShop.Of(wawi, shop)?.Gesperrt == 0;
        }
    }
}
