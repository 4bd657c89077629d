/*
 * Maps each tshopkundengruppe row, which links a shop to a customer group with a standard flag.
 * Two static helpers work on the connector picked by the shop's IsDemo flag: ggf for demo shops,
 * eComm otherwise. SetGroupsToShop inserts one link per customer group read from wawi, and
 * DeleteAllKundengruppen removes all links of the shop.
 */
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using Draderel.Common.Database;

namespace Draderel.Wawi.JTL.NewTable
{
    public sealed class TShopKundenGruppe : WawiTable
    {
        public override string TableName
        {
            get
            {
                return "tshopkundengruppe";
            }
        }

        public override bool HasId
        {
            get
            {
                return true;
            }
        }

        public int WebShop
        {
            get;
            set;
        }

        public int KundenGruppe
        {
            get;
            set;
        }

        public bool Standard
        {
            get;
            set;
        }

        protected override void RegisterColumns()
        {
            base.RegisterColumn<int>("kShop", (TShopKundenGruppe n) => n.WebShop, delegate (TShopKundenGruppe n, int shop)
            {
                n.WebShop = shop;
            });
            base.RegisterColumn<int>("kKundengruppe", (TShopKundenGruppe n) => n.KundenGruppe, delegate (TShopKundenGruppe n, int kundenGruppe)
            {
                n.KundenGruppe = kundenGruppe;
            });
            base.RegisterColumn<bool>("nStandard", (TShopKundenGruppe n) => n.Standard, delegate (TShopKundenGruppe n, bool standard)
            {
                n.Standard = standard;
            });
        }

        public static void SetGroupsToShop(DatabaseConnector wawi, TShop tShop)
        {
            // Groups are read from wawi, while the inserts go to the connector chosen on the next
            // line.
            List<TKundenGruppe> allGroups = TKundenGruppe.GetAll(wawi);
            DatabaseConnector databaseConnector = (!tShop.IsDemo ? KaFanStart.eComm : KaFanStart.ggf);
            // One INSERT runs per group in parallel. No existing row is checked, so calling this
            // twice for a shop inserts the same pairs again. nStandard is not set by the insert.
            Parallel.ForEach(allGroups, delegate (TKundenGruppe group)
            {
                using (DataTable dataTable = databaseConnector.GetData("INSERT INTO tshopKundengruppe (kShop, kKundengruppe) VALUES (@kShop, @kKundengruppe)", delegate (CommandWithParameters c, DataParameter p)
                {
                    c.AddParameter("@kShop", tShop.Id);
                    c.AddParameter("@kKundengruppe", group.Id);
                })) { }
            });
        }

        public static void DeleteAllKundengruppen(DatabaseConnector wawi, TShop tShop)
        {
            var db = (!tShop.IsDemo ? KaFanStart.eComm : KaFanStart.ggf);
			// GetData executes the DELETE with the shop id bound to @shop; the result is disposed
			// as soon as the empty using block ends.
			using (var tRes = db.GetData("DELETE tshopKundengruppe FROM tshopKundengruppe WHERE kShop = @shop", (c, p) => 
			{
				c.AddParameter("@shop", tShop.Id);
			})) { }
        }
    }
}
