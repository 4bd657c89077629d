using System;
using System.Collections.Generic;
using Dapper;
using Draderel.Common.Database;
using Draderel.Common.Exchange;
using Draderel.Common.Settings;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.NewTable
{
    /// <summary>
    ///     Shopgrunddaten
    /// </summary>
    public sealed partial class TShop : WawiTable, ITransformable<WawiShop>
    {
        public override string TableName => "tShop";
        /// <summary>Len=255</summary>
        public string APIKey { get; set; }

        /// <summary>Len=255</summary>
        public string Name { get; set; }

        /// <summary>Len=255</summary>
        public string ServerWeb { get; set; }

        /// <summary>Len=255</summary>
        public string BenutzerWeb { get; set; }

        /// <summary>Len=255</summary>
        public string PasswortWeb { get; set; }

        /// <summary>HTTP PUT</summary>
        public byte HttpPut { get; set; }

        /// <summary>Shop-Auftragsnummerierung</summary>
        public byte ShopAuftragsNr { get; set; }

        /// <summary>Gesperrt</summary>
        public byte Gesperrt { get; set; }

        /// <summary>kFirma</summary>
        public int Firma { get; set; }

        public byte Angebot { get; set; }

        /// <summary>kKategorie</summary>
        public int Kategorie { get; set; }

        /// <summary>Art des Shops</summary>
        public byte Typ { get; set; }

        /// <summary>kShop des alten Shops</summary>
        public int AlterShop { get; set; }

        protected override void RegisterColumns()
        {
        }

        /// <summary>
        /// Rows with this API key count as shops created here; GetStandard skips them so they are
        /// never chosen as the default shop.
        /// </summary>
        public static string draderelShopApiKey => "--draderel-shop";
        public static string draderelShopServerWeb => @".\draderel\winShopServ\";
        public static string draderelShopBenutzerWebPrefix => @"unicorn.";
        public static string draderelShopPasswortWeb => "*";
        
        /// <summary>
        /// The shop as the sync sees it: its key and name.
        /// </summary>
        public WawiShop Convert()
        {
            return new WawiShop
            {
                WawiShopId = Shop,
                Shop = new Interface.Shop { ID = Shop, Name = Name }
            };
        }
        
        /// <summary>
        /// Returns the kShop of one shop of the current company whose API key is not the marker
        /// key. The statement has no ORDER BY, so with several matches the chosen row is not fixed.
        /// If no row matches, ExecuteScalar gives null and the result is 0.
        /// </summary>
        public static long GetStandard(DatabaseConnector wawi)
        {
            // "as long?" only matches a boxed 64-bit value; if the driver returns kShop as an int,
            // the cast also gives null and the method returns 0.
            return wawi.Command("SELECT kShop FROM tShop WHERE APIKey != @apiKey AND kFirma = @kFirma LIMIT 1", parameters =>
            {
                parameters.AddWithValue("apiKey", draderelShopApiKey);
                parameters.AddWithValue("kFirma", wawi.GetCompanyId());
            }).ExecuteScalar() as long? ?? 0;
        }

        /// <summary>
        /// Creates the shop of a Unicorn shop in the Wawi: of the company, marked as created here (API key, user
        /// "unicorn." + the Unicorn shop's id), with every customer group and, if asked, every article. The shop's
        /// settings keep its key.
        /// </summary>
        public static WawiShop CreateShop(DatabaseConnector wawi, string name, ShopSettings shopSettings, Common.Database.Unicorn.UShop shop, bool addAllArtikelToShop = false)
        {
            var tShop = new TShop
            {
                APIKey = draderelShopApiKey,
                Name = name,
                ServerWeb = draderelShopServerWeb,
                BenutzerWeb = draderelShopBenutzerWebPrefix + shop.UnicornShopId,
                PasswortWeb = draderelShopPasswortWeb,
                Firma = wawi.GetCompanyId()
            };
            tShop.Insert(wawi);
            TShopKundenGruppe.SetGroupsToShop(wawi, tShop);
            if (shopSettings != null)
            {
                shopSettings.shop.ID = tShop.Shop;
            }
            var wawiShop = tShop.Convert();
            if (addAllArtikelToShop)
            {
                TArtikelShop.AddAllArtikelToShop(wawi, wawiShop);
            }
            return wawiShop;
        }

        

        /// <summary>
        /// Removes the shop from the Wawi: its customer groups and categories go, its articles are marked for deletion.
        /// </summary>
        public void DeleteShop(DatabaseConnector wawi)
        {
            TShopKundenGruppe.DeleteAllKundengruppen(wawi, this);
            TKategorieShop.DeleteAllKategorie(wawi, this);
            TArtikelShop.DeleteAllArtikel(wawi, this);
            Bind(wawi);
            Delete();
        }


        /// <summary>
        /// The shops of the company that were created for Unicorn shops (the marker API key).
        /// </summary>
        public static List<TShop> FindAllUnicornShops(DatabaseConnector wawi)
        {
            var id = wawi.GetCompanyId();
            return ReadObjects<TShop>(wawi, "APIKey = @apiKey AND kFirma = @kFirma", new Dictionary<string, object> { { "apiKey", draderelShopApiKey }, { "kFirma", id } });
        }
    }
}
