/*
 * Maps a row of internet payment details for an order onto typed properties, with one column
 * registration per field.
 */
using Draderel.Interface.ORM;
using Draderel.Wawi.SQL;

namespace Draderel.Wawi.JTL.Table
{
    public sealed class TInetzahlungsinfo : WawiTable
    {
        public override string TableName => Tabelle.Inetzahlungsinfo;
        /// <summary>
        /// Kept as a long, while Bestellung below is an int foreign key; the two refer to the order
        /// through different columns.
        /// </summary>
        public long InetBestellung { get; set; }
        public string BankName { get; set; }
        public string BLZ { get; set; }
        public string KontoNr { get; set; }
        public string KartenNr { get; set; }
        public string Gueltigkeit { get; set; }
        public string CVV { get; set; }
        public string KartenTyp { get; set; }
        public string Inhaber { get; set; }
        public int Bestellung { get; set; }
        public int Shop { get; set; }

        /// <summary>
        /// Every plain field is registered as NonNullValue under an English label, so none of the
        /// bank or card strings is declared optional here. Only kBestellung and kShop are
        /// registered as foreign keys, tying the row to TBestellung and TShop.
        /// </summary>
        protected override void RegisterColumns()
        {
            Column("kInetBestellung", new NonNullValue<long>("Order ID", x => x.InetBestellung));
            Column("cBankName", new NonNullValue<string>("Bank name", x => x.BankName));
            Column("cBLZ", new NonNullValue<string>("BLZ", x => x.BLZ));
            Column("cKontoNr", new NonNullValue<string>("Account no.", x => x.KontoNr));
            Column("cKartenNr", new NonNullValue<string>("Card no.", x => x.KartenNr));
            Column("cGueltigkeit", new NonNullValue<string>("Validity", x => x.Gueltigkeit));
            Column("cCVV", new NonNullValue<string>("CVV", x => x.CVV));
            Column("cKartenTyp", new NonNullValue<string>("Card type", x => x.KartenTyp));
            Column("cInhaber", new NonNullValue<string>("Holder", x => x.Inhaber));
            Column("kBestellung", new JTLForeignKey<TBestellung>("Order", x => x.Bestellung));
            Column("kShop", new JTLForeignKey<TShop>("Shop", x => x.Shop));
        }
    }
}
