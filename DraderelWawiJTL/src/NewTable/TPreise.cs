using System.Collections.Generic;
using System.Linq;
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

        /// <summary>
        /// Makes the article's own net price (tArtikel.fVKNetto) the base tier of its price in the shop for the customer
        /// group that the shop sells it to; a price the shop does not have yet is added.
        /// </summary>
        public static void SetPreis(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Artikel artikel, int shopId)
        {
            var werte = Werte(wawi, unicorn, shop, artikel, shopId);
            var netto = wawi.Scalar("SELECT fVKNetto FROM tArtikel WHERE kArtikel = @artikel", werte);
            if (werte["gruppe"] == null || netto == null)
                return;
            var basis = Get(wawi, unicorn, shop, artikel, shopId);
            if (basis == null)
            {
                var preis = new TPreise { Artikel = artikel.Id, KundenGruppe = (int)werte["gruppe"], Shop = shopId };
                preis.Insert(wawi);
                new TPreisDetail { Preis = preis.Id, AnzahlAb = 1, NettoPreis = System.Convert.ToDecimal(netto) }.Insert(wawi);
                return;
            }
            werte["netto"] = netto;
            werte["anzahl"] = basis.Anzahl;
            wawi.Execute("UPDATE tPreisDetail d JOIN tPreis p ON p.kPreis = d.kPreis SET d.fNettoPreis = @netto WHERE " + Bedingung + " AND d.nAnzahlAb = @anzahl", werte);
        }

        /// <summary>
        /// The scale prices: quantity to net price of the tiers above quantity 1 (the base tier is left out); empty
        /// when the article has none.
        /// </summary>
        public static Dictionary<int, decimal> GetStaffelpreise(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Artikel artikel, int shopId)
        {
            return GetStaffel(wawi, unicorn, shop, artikel, shopId).Where(p => p.Anzahl > 1).ToDictionary(p => p.Anzahl, p => p.NettoPreis);
        }

        /// <summary>
        /// The base price (the tier with the smallest quantity); null when the article has no price in the shop, so
        /// callers must handle a missing price.
        /// </summary>
        public static PreisKombi Get(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Artikel artikel, int shopId)
        {
            return GetStaffel(wawi, unicorn, shop, artikel, shopId).FirstOrDefault();
        }

        /// <summary>
        /// Every tier of the article's price in the shop (kShop, none: the main shop 0) for the customer group that
        /// the shop sells it to (TKundenGruppe.Get, else the standard group), by quantity; prices of single customers
        /// are left out.
        /// </summary>
        public static List<PreisKombi> GetStaffel(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Artikel artikel, int shopId)
        {
            return ReadSql<PreisKombi>(wawi, "SELECT p.kKundenGruppe AS KundenGruppe, p.kArtikel AS Artikel, p.kShop AS Shop, d.fNettoPreis AS NettoPreis, d.nAnzahlAb AS Anzahl " +
                                             "FROM tPreis p JOIN tPreisDetail d ON d.kPreis = p.kPreis WHERE " + Bedingung + " ORDER BY d.nAnzahlAb", Werte(wawi, unicorn, shop, artikel, shopId));
        }

        private const string Bedingung = "p.kArtikel = @artikel AND p.kKundenGruppe = @gruppe AND IFNULL(p.kShop, 0) = @shop AND IFNULL(p.kKunde, 0) = 0";

        private static Dictionary<string, object> Werte(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Artikel artikel, int shopId)
        {
            var gruppe = TKundenGruppe.Get(wawi, unicorn, shop, artikel) ?? TKundenGruppe.GetStandard(wawi, unicorn);
            return new Dictionary<string, object> { { "artikel", artikel.Id }, { "gruppe", gruppe?.Id }, { "shop", shopId } };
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
