using System.Collections.Generic;
using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;

namespace Draderel.Wawi.JTL.Table
{
    public abstract partial class WawiTable
    {
        /// <summary>
        /// The values of the @names in TPreise's statements: @hauptShop is the main shop, kShop 0 (as the Wawi's own
        /// stock rows have it), @vkgruppe the customer group the shop sells the article to.
        /// </summary>
        protected static Dictionary<string, object> PreisWerte(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Draderel.Interface.Artikel artikel)
        {
            return new Dictionary<string, object> { { "hauptShop", 0 }, { "vkgruppe", TKundenGruppe.Get(wawi, unicorn, shop, artikel)?.ID } };
        }
    }
}
