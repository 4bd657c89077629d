using System.Linq;
using Draderel.Common.Database;
using Draderel.Tools.Database;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.NewTable
{
    /// <summary>
    ///     Reservierter Bestand
    /// </summary>
    public sealed class TReserviert : WawiTable
    {
        public override string TableName => "tReserviert";

        /// <summary>
        /// HasId is true, so this row carries its own primary key in Key (kReserviert), unlike the
        /// other tables here.
        /// </summary>
        public override bool HasId => true;

        /// <summary>kArtikel</summary>
        public int Artikel { get; set; }

        /// <summary>fAnzahl</summary>
        public decimal Anzahl { get; set; }

        /// <summary>Primary Key, kReserviert</summary>
        public int Key { get; set; }

        /// <summary>kPlattform</summary>
        public int Plattform { get; set; }

        /// <summary>kBestellung</summary>
        public int Bestellung { get; set; }

        /// <summary>fBestandReserviert</summary>
        public decimal BestandReserviert { get; set; }

        /// <summary>fBestandReserviertEigen</summary>
        public decimal BestandReserviertEigen { get; set; }

        protected override void RegisterColumns()
        {
        }

        /// <summary>
        /// Reserves the quantity of the order line for the article (platform 2), unless the order
        /// has a reservation for the article already.
        /// </summary>
        public static void AddReserviert(DatabaseConnector wawi, Artikel artikel, TBestellpos tBestellpos)
        {
            if (Get<TReserviert>(wawi, new Condition { { "kBestellung", tBestellpos.Bestellung_kBestellung }, { "kArtikel", artikel.Id } }).Any())
                return;

            new TReserviert
            {
                Artikel = artikel.Id,
                Anzahl = System.Math.Abs(tBestellpos.Anzahl),
                Bestellung = tBestellpos.Bestellung_kBestellung,
                Plattform = 2
            }.Insert(wawi);
        }
    }
}
