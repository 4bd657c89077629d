using System.Linq;
using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.NewTable
{
    public sealed partial class TShop
    {
        /// <summary>The shop the Wawi keeps for the Unicorn shop (its user: "unicorn." + the shop's id), null when there is none.</summary>
        public static TShop Of(DatabaseConnector wawi, UShop shop) =>
            FindAllUnicornShops(wawi).FirstOrDefault(s => s.BenutzerWeb == draderelShopBenutzerWebPrefix + shop.UnicornShopId);

        /// <summary>
        /// Brings a Unicorn shop in step with its shop in the Wawi: an active shop gets one (created once), which is
        /// blocked (nGesperrt) while the Unicorn shop is inactive; the shop takes its Wawi shop's name and the Wawi's
        /// standard language.
        /// </summary>
        public static void Sync(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop)
        {
            var tShop = Of(wawi, shop);
            if (tShop == null && shop.IsActive)
            {
                CreateShop(wawi, "Unicorn " + shop.UnicornShopId, unicorn.ShopSettingsController.GetSettingsFor(shop), shop);
                tShop = Of(wawi, shop);
            }
            if (tShop == null)
            {
                return;
            }
            var gesperrt = (byte)(shop.IsActive ? 0 : 1);
            if (tShop.Gesperrt != gesperrt)
            {
                tShop.Gesperrt = gesperrt;
                tShop.Update();
            }
            shop.Name = tShop.Name;
            if (TSpracheUsed.GetStandard(wawi) != null)
            {
                var language = TSpracheUsed.GetStandardId(wawi);
                shop.Language = new ShopLanguage { Id = language.Id, LanguageIso = language.ISO2 };
            }
        }
    }
}
