/*
 * Maps a row of bank and card details belonging to a customer or a supplier onto typed properties.
 */
using Draderel.Interface.ORM;

namespace Draderel.Wawi.JTL.Table
{
    public sealed class TKontodaten : WawiTable
    {
        public override string TableName => Tabelle.Kontodaten;
        /// <summary>
        /// Kunde and Lieferant are plain long values rather than foreign keys, so no link to a
        /// customer or supplier table is registered for them.
        /// </summary>
        public long Kunde { get; set; }
        public long Lieferant { get; set; }
        public string BankName { get; set; }
        public string BLZ { get; set; }
        public string KontoNr { get; set; }
        public string KartenNr { get; set; }
        public string Gueltigkeit { get; set; }
        public string CVV { get; set; }
        public string KartenTyp { get; set; }
        public string Inhaber { get; set; }
        public string IBAN { get; set; }
        public string BIC { get; set; }

        /// <summary>
        /// All twelve columns are registered as NonNullValue, including both owner ids and the IBAN
        /// and BIC strings. The first argument of each is a readable label, and the lambda selects
        /// the property that supplies the column's value.
        /// </summary>
        protected override void RegisterColumns()
        {
            Column("kKunde", new NonNullValue<long>("Customer", x => x.Kunde));
            Column("kLieferant", new NonNullValue<long>("Supplier", x => x.Lieferant));
            Column("cBankName", new NonNullValue<string>("Bank name", x => x.BankName));
            Column("cBLZ", new NonNullValue<string>("BLZ", x => x.BLZ));
            Column("cKontoNr", new NonNullValue<string>("Account no.", x => x.KontoNr));
            Column("cKartenNr", new NonNullValue<string>("Card no.", x => x.KartenNr));
            Column("cGueltigkeit", new NonNullValue<string>("Validity.", x => x.Gueltigkeit));
            Column("cCVV", new NonNullValue<string>("CVV", x => x.CVV));
            Column("cKartenTyp", new NonNullValue<string>("Card type", x => x.KartenTyp));
            Column("cInhaber", new NonNullValue<string>("Holder", x => x.Inhaber));
            Column("cIBAN", new NonNullValue<string>("IBAN", x => x.IBAN));
            Column("cBIC", new NonNullValue<string>("BIC", x => x.BIC));
        }
    }
}
