using System;
using System.Collections.Generic;
using System.Linq;
using Draderel.Common.Settings;

namespace Draderel.Common.Database.Unicorn
{
    public class ShopController : UnicornController
    {
        public IEnumerable<UShop> Get() => Unicorn.Read<UShop>("SELECT * FROM shop ORDER BY UnicornShopId");

        public IEnumerable<UShop> GetActive() => Unicorn.Read<UShop>("SELECT * FROM shop WHERE IsActive = 1 ORDER BY UnicornShopId");
    }

    public class ShopSettingsController : UnicornController
    {
        /// <summary>The shop's row of shopsettings (null when it has none).</summary>
        public ShopSettings GetSettingsFor(UShop shop) =>
            Unicorn.Read<ShopSettings>("SELECT * FROM shopsettings WHERE UnicornShopId = @id", new Dictionary<string, object> { { "id", shop.UnicornShopId } }).FirstOrDefault();
    }

    public class WawiShopController : UnicornController
    {
        /// <summary>How the Wawi part brings a shop in step with its shop in the JTL-Wawi (Wawi connection, Unicorn connection, shop).</summary>
        public static Action<DatabaseConnector, DatabaseConnector, UShop> Syncing { get; set; }

        /// <summary>Brings the shop in step with its shop in the JTL-Wawi, on a connection of the Wawi login.</summary>
        public void Sync(UShop shop)
        {
            if (Syncing != null)
            {
                DatabaseConnector.DoWith(wawi => Syncing(wawi, Unicorn, shop), new WawiLogin());
            }
        }
    }
}
