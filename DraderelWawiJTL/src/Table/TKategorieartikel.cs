/*
 * Row type for the tkategorieartikel link table, which pairs a wawi item id with a wawi category
 * id. GetAllFromKatId does not read these rows. It joins unicorn articles, category-article links
 * and shop-category links, and returns the articles in the given category that the shop carries.
 */
using System.Collections.Generic;
using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;
using Draderel.Interface;
using Draderel.Wawi.JTL.Connection;

namespace Draderel.Wawi.JTL.Table
{
    public sealed class TKategorieartikel : WawiTable
    {
        public override string TableName => "tkategorieartikel";

        public long Artikel { get; set; }
        public long Kategorie { get; set; }

        protected override void RegisterColumns()
        {
            Column("kArtikel", val => Artikel = val);
            Column("kKategorie", val => Kategorie = val);
        }

        public static List<UArtikel> GetAllFromKatId(DatabaseConnector unicorn, Kategorie kategorie, UShop shop)
        {
            // Each join result is cast to UArtikel.
            return unicorn.JoinQuery<UArtikel, UKategorieArtikel, UShopKategorie>(
                (a, ka, sh) => a.Id == ka.IdArtikel && ka.IdKategorie == sh.IdKategorie,
                (a, ka, sh) => ka.IdKategorie == kategorie.Id && sh.IdShop == shop.Id).ConvertAll(p => (UArtikel)p);
        }
    }
}
