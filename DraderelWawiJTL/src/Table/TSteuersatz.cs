/*
 * Maps a tax-rate row that links a tax zone and a tax class to a rate, a priority and three
 * tax-key numbers.
 */
using Draderel.Interface.ORM;

namespace Draderel.Wawi.JTL.Table
{
    public sealed class TSteuersatz : WawiTable
    {
        public override string TableName => Tabelle.Steuersatz;
        public int Steuerzone { get; set; }
        public int Steuerklasse { get; set; }
        public float Steuersatz { get; set; }
        public byte Prio { get; set; }
        public int Steuerschluessel { get; set; }
        public int StSchlIGL { get; set; }
        public int StSchlUStIGL { get; set; }

        /// <summary>
        /// Every column is NonNullValue and none is registered as a foreign key, so Steuerzone and
        /// Steuerklasse are stored as plain ints. The rate is a float, and the priority is a byte,
        /// which limits it to 0 to 255.
        /// </summary>
        protected override void RegisterColumns()
        {
            Column("kSteuerzone", new NonNullValue<int>("Tax zone", x => x.Steuerzone));
            Column("kSteuerklasse", new NonNullValue<int>("Tax class", x => x.Steuerklasse));
            Column("fSteuersatz", new NonNullValue<float>("Tax rate", x => x.Steuersatz));
            Column("nPrio", new NonNullValue<byte>("Prioritiy", x => x.Prio));
            Column("kSteuerschluessel", new NonNullValue<int>("Taxkey", x => x.Steuerschluessel));
            Column("nSchlIGL", new NonNullValue<int>("Taxkey Payment EU", x => x.StSchlIGL));
            Column("nSchlUstIGL", new NonNullValue<int>("Taxkey EU", x => x.StSchlUStIGL));
        }
    }
}
