/*
 * Maps the row that links an article to a shop and builds the per-shop view of one article.
 * GetShops first reads the active shops whose cNutzen starts with the shop system name, in nSort
 * order. It then reads this type's rows for the article, limited to those shop ids, and
 * group-joins them on the shop id. Each shop therefore appears once, in the same order, even when
 * no row exists for it.
 */
namespace Draderel.Wawi.JTL.Table {
    using Draderel.Common.Database;
    using Draderel.Interface;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public sealed class TArtikelShop : WawiTable {
		public override bool HasId {
			get {
				return true;
			}
		}

		public override string TableName {
			get;
		}

        /// <summary>
        /// Artikel-ID
        /// </summary>
        public Int64 Artikel {
			get;
			set;
		}
		/// <summary>
		/// Shop/Shop-System-ID
		/// </summary>
		public Int64 Shop {
			get;
			set;
		}
		public String Inet {
			get;
			set;
		}
		public String DelInet {
			get;
			set;
		}

		protected override void RegisterColumns() {
			// kArtikel is the column flagged as identifier, while kShopArtikel only feeds the ID
			// property.
			Register("kArtikel", c => Artikel = c, () => Artikel, isIdentifier: true);
			Register("kShopArtikel", c => ID = c, () => ID);
			Register("kShop", c => Shop = c, () => Shop);
			Register("cInet", c => Inet = c, () => Inet);
			Register("cDelInet", c => DelInet = c, () => DelInet);
		}

		public static List<WawiShop> GetShops(DatabaseConnector wawi, Artikel artikel) {
			if (wawi.Read($"SELECT kShop, cName, nUlcId FROM tShop WHERE nAktiv=1 AND cNutzen LIKE '{Constants.JTLShopSystemName}%' ORDER BY nSort ASC", out List<Tuple<long, string, string>> shops)) {
				// The shop ids are turned into strings so they can be joined with commas into the
				// IN list below.
				var ids = shops.Select(shop => String.Concat(shop.Item1)).ToList();
				var shopInfo = shops.GroupJoin(wawi.ReadList<TArtikelShop>($"SELECT * FROM {nameof(TArtikelShop)} WHERE Artikel={artikel.ID} AND Shop IN ({String.Join(",", ids)})"),
					left => left.Item1, right => right.Shop,
					(left, shopArtikel) => {
						// A shop without a matching row gets null here, so its Inet and DelInet
						// stay null.
						var shopArtikelInfo = shopArtikel.FirstOrDefault();
						return new WawiShop {
							Shop = new Shop {
								ID = left.Item1,
								Name = left.Item2,
								OnlineShop = UOnlineShopHelper.Convert(left.Item3)
							},
							Inet = shopArtikelInfo?.Inet,
							DelInet = shopArtikelInfo?.DelInet
						};
					}
				);
				return new List<WawiShop>(shopInfo);
			}
			// If the shop query reads nothing, an empty list is returned.
			return new List<WawiShop>();
		}
	}
}
