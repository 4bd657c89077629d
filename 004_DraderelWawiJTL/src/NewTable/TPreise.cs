using System.Collections.Generic;
using Dapper;
using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.NewTable
{
    public sealed class TPreise : WawiTable
    {
        /// <summary>
        /// The table name is singular tPreis although the class is TPreise.
        /// </summary>
        public override string TableName => "tPreis";

        public int Artikel { get; set; }
        public int KundenGruppe { get; set; }
        public int Shop { get; set; }
        public int Kunde { get; set; }

        protected override void RegisterColumns()
        {
        }

        public static void SetPreis(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Artikel artikel, int shopId)
        {
        }

        /// <summary>
        /// The dictionary is keyed by an int and holds a decimal price per key; as written it
        /// returns null, so callers must handle null.
        /// </summary>
        public static Dictionary<int, decimal> GetStaffelpreise(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Artikel artikel, int shopId)
        {
            return null;
        }

        /// <summary>
        /// Returns null as written; callers must handle a missing price.
        /// </summary>
        public static PreisKombi Get(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Artikel artikel, int shopId)
        {
            return null;
        }

        /// <summary>
        /// Returns null as written rather than an empty list.
        /// </summary>
        public static List<PreisKombi> GetStaffel(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Artikel artikel, int shopId)
        {
            return null;
        }

        /// <summary>
        /// One price row: the net price of an article for a customer group in a shop, with Anzahl
        /// as the quantity it applies from.
        /// </summary>
        public class PreisKombi
        {
            public int KundenGruppe { get; set; }
            public int Artikel { get; set; }
            public int Shop { get; set; }
            public decimal NettoPreis { get; set; }
            public int Anzahl { get; set; }
        }
    }
}
