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
        /// Returns a WawiShop with no properties set from this row.
        /// </summary>
        public WawiShop Convert()
        {
            return new WawiShop
            {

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
            return wawi.Command("SELECT kShop FROM tShop WHERE APIKey != @apiKey AND kFirma = @kFirma LIMIT 1", tx =>
            {
                tx.AddWithValue("apiKey", draderelShopApiKey);
                tx.AddWithValue("kFirma", wawi.GetCompanyId());
            }).ExecuteScalar() as long? ?? 0;
        }

        /// <summary>
        /// Returns null as written; callers must handle a missing shop.
        /// </summary>
        public static WawiShop CreateShop(DatabaseConnector wawi, string name, ShopSettings shopSettings, Common.Database.Unicorn.UShop shop, bool addAllArtikelToShop = false)
        {
            return null;
        }

        

        public void DeleteShop(DatabaseConnector wawi)
        {
        }


        /// <summary>
        /// Reads the company id, but as written returns null rather than an empty list.
        /// </summary>
        public static List<TShop> FindAllUnicornShops(DatabaseConnector wawi)
        {
            var id = wawi.GetCompanyId();
            return null;
        }
    }
}
