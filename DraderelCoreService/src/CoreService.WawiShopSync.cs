using Draderel.Common.Database.Unicorn;

namespace Draderel.Core.Service
{
    public partial class CoreService
    {
        /// <summary>The Wawi part brings each shop in step with its shop in the JTL-Wawi (ForEachShop syncs every shop).</summary>
        static CoreService()
        {
            WawiShopController.Syncing = Wawi.JTL.NewTable.TShop.Sync;
        }
    }
}
