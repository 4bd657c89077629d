using Draderel.Common.Database;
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
        /// Takes the article and the order line that the reservation is for; the body does nothing
        /// as written.
        /// </summary>
        public static void AddReserviert(DatabaseConnector wawi, Artikel artikel, TBestellpos tBestellpos)
        {

        }
    }
}
