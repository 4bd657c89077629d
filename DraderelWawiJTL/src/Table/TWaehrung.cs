/*
 * Maps one currency row with its name, conversion factor, formatting flags and update time.
 * GetDefault and GetKurs both query the currency table through MySQLSelect and map the rows into
 * TWaehrung objects: GetDefault filters on nStandard = 1, while GetKurs filters on cISO using the
 * currency name converted by ToJTLWaehrung and returns only the factor.
 */
using System.Linq;
using Draderel.Common.Database;
using Draderel.Interface;
using Draderel.Interface.Catfish;
using Draderel.Interface.ORM;
using Draderel.Wawi.SQL;

namespace Draderel.Wawi.JTL.Table
{
    public sealed class TWaehrung : WawiTable
    {
        public override string TableName => Tabelle.Waehrung;
        public string Name { get; set; }
        public string NameHTML { get; set; }
        public double Faktor { get; set; }
        public string EAMapping { get; set; }
        public byte Standard { get; set; }
        public byte VorBetrag { get; set; }
        public string TrennzeichenCent { get; set; }
        public string TrennzeichenTausend { get; set; }
        public System.DateTime? Aktualisiert { get; set; }

        protected override void RegisterColumns()
        {
            Column("cName", new NonNullValue<string>("Name", x => x.Name));
            Column("cNameHTML", new NonNullValue<string>("Name HTML", x => x.NameHTML));
            Column("fFaktor", new NonNullValue<double>("Factor", x => x.Faktor));
            Column("cEAMapping", new JTLExistentialValue("EA Mapping", x => x.EAMapping, 3));
            Column("nStandard", new NonNullValue<byte>("Standard", x => x.Standard));
            Column("nVorBetrag", new NonNullValue<byte>("Before amount", x => x.VorBetrag));
            Column("cTrennzeichenCent", new JTLExistentialValue("Separator Cent", x => x.TrennzeichenCent, 1));
            Column("cTrennzeichenTausend", new JTLExistentialValue("Separator Housend", x => x.TrennzeichenTausend, 1));
            Column("dAktualisiert", new JTLExistentialValue("Updated", x => x.Aktualisiert, 26, true));
        }

        public static TWaehrung GetDefault(DatabaseConnector wawi)
        {
            // If several rows carry nStandard = 1, the first one the query returns is used; with
            // none, the result is null.
            return new MySQLSelect()
                .Select("*")
                .From(Tabelle.Waehrung)
                .Where("nStandard", "1")
                .ToList<TWaehrung>(wawi)
                .FirstOrDefault();
        }

        public static double GetKurs(DatabaseConnector wawi, Waehrung waehrung)
        {
            var result = new MySQLSelect()
                .Select("*")
                .From(Tabelle.Waehrung)
                .Where("cISO", waehrung.Name.ToJTLWaehrung())
                .ToList<TWaehrung>(wawi);

            // An unknown currency gives a factor of 1 instead of failing; for example, a name with
            // no matching cISO row returns 1, and a match with Faktor 1.08 returns 1.08.
            return result.Count > 0 ? result[0].Faktor : 1;
        }
    }
}
