/*
 * Maps each dbo.tkategorieShop row, which links a category to a shop with sync text fields and an
 * in-progress flag, and marks the table as having an id. The static helpers work on these link
 * rows. DeleteAllKategorie clears one shop's links. GetFull turns a shop's links into its
 * categories with their newest timestamps. SetFinish stamps chosen links as "OK" and saves each
 * one through Update.
 */
using System.Collections.Generic;
using System.Data;
using System;
using System.Linq;
using System.Threading.Tasks;
using Draderel.Common.Database;

using Draderel.Interface;

namespace Draderel.Wawi.JTL.NewTable
{
    public sealed partial class TKategorieShop : WawiTable
    {
        public override string TableName
        {
            get
            {
                return "dbo.tkategorieShop";
            }
        }

        public override bool HasId
        {
            get
            {
                return true;
            }
        }

        public int Kategorie
        {
            get;
            set;
        }

        public int Shop
        {
            get;
            set;
        }

        public string Inet
        {
            get;
            set;
        }

        public string DelInet
        {
            get;
            set;
        }

        public bool InBearbeitung
        {
            get;
            set;
        }

        protected override void RegisterColumns()
        {
            base.RegisterColumn<int>("kKategorie", (TKategorieShop kategorieShop) => kategorieShop.Kategorie, delegate (TKategorieShop kategorieShop, int kategorie)
            {
                kategorieShop.Kategorie = kategorie;
            });
            base.RegisterColumn<int>("kShop", (TKategorieShop kategorieShop) => kategorieShop.Shop, delegate (TKategorieShop kategorieShop, int shop)
            {
                kategorieShop.Shop = shop;
            });
            base.RegisterColumn<string>("cInet", (TKategorieShop kategorieShop) => kategorieShop.Inet, delegate (TKategorieShop kategorieShop, string inet)
            {
                kategorieShop.Inet = inet;
            });
            base.RegisterColumn<string>("cDelInet", (TKategorieShop kategorieShop) => kategorieShop.DelInet, delegate (TKategorieShop kategorieShop, string delInet)
            {
                kategorieShop.DelInet = delInet;
            });
            // The in-progress flag is stored in a column named nInBearbeitung but is read and
            // written as bool.
            base.RegisterColumn<bool>("nInBearbeitung", (TKategorieShop kategorieShop) => kategorieShop.InBearbeitung, delegate (TKategorieShop kategorieShop, bool inBearbeitung)
            {
                kategorieShop.InBearbeitung = inBearbeitung;
            });
        }

        public static void DeleteAllKategorie(DatabaseConnector wawi, TShop tShop)
        {
            // The delete runs on KaFanStart.ggf when the shop is a demo shop and on
            // KaFanStart.eComm otherwise.
            var db = (!tShop.IsDemo ? KaFanStart.eComm : KaFanStart.ggf);
			// GetData executes the DELETE with the shop id bound to @shop; the result is disposed
			// as soon as the empty using block ends.
			using (var tRes = db.GetData("DELETE tkategorieShop FROM tkategorieShop WHERE kShop = @shop", (c, p) => 
			{
				c.AddParameter("@shop", tShop.Id);
			})) { }
        }

        /// <summary>
        /// Reads the shop's link rows to get category ids, then loads those categories together
        /// with their children. The result holds one entry per category id, keyed by the Kategorie
        /// object, with the newest Timestamp seen for it.
        /// </summary>
        public static Dictionary<Kategorie, ActionValue> GetFull(DatabaseConnector wawi, WawiShop wawiShop)
        {
            List<long> kategorieIds = new List<long>();
            // The body runs on several threads, so each Add is locked; the order of ids in the
            // list is not fixed.
            Parallel.ForEach(GetAsList(wawi, "kShop = " + wawiShop.WawiShopId), delegate (TKategorieShop tKategorieShop)
            {
                lock (kategorieIds)
                {
                    kategorieIds.Add(tKategorieShop.Kategorie);
                }
            });
            Dictionary<Kategorie, ActionValue> dictionary = new Dictionary<Kategorie, ActionValue>();
            // Returning early avoids building an empty "ID IN ()" filter.
            if (kategorieIds.Count == 0)
            {
                return dictionary;
            }
            // The loaded set may contain the same category id more than once, for example a
            // category that is also a child of another listed one.
            Parallel.ForEach(TKategorie.GetByAndRespectChildren(wawi, "ID IN (" + string.Join(", ", kategorieIds) + ")"), delegate (TKategorie tKategorie)
            {
                DateTime dateTimeKategorie = tKategorie.Timestamp;
                lock (dictionary)
                {
                    // Duplicates are found by Id with a linear scan, not by key equality. If id 5
                    // arrives at 10:00 and then at 11:00, the 10:00 entry is replaced; in the
                    // reverse order, the 10:00 arrival is skipped.
                    if (!dictionary.Where((KeyValuePair<Kategorie, ActionValue> dictItem) => dictItem.Key.Id == tKategorie.Id).Any())
                    {
                        dictionary.Add((Kategorie)tKategorie, new ActionValue(dateTimeKategorie));
                    }
                    else if (dictionary.Where((KeyValuePair<Kategorie, ActionValue> dictItem) => dictItem.Key.Id == tKategorie.Id).First().Value.timestamp < dateTimeKategorie)
                    {
                        KeyValuePair<Kategorie, ActionValue> item = (from dictItem in dictionary
                                                                     where dictItem.Key.Id == tKategorie.Id
                                                                     select dictItem).First();
                        // The old entry is removed before the new object is added, so only one
                        // entry per id remains.
                        dictionary.Remove(item.Key);
                        dictionary.Add((Kategorie)tKategorie, new ActionValue(dateTimeKategorie));
                    }
                }
            });
            return dictionary;
        }

        public static void SetFinish(DatabaseConnector wawi, List<long> idList, WawiShop wawiShop)
        {
            // Ids whose link in this shop is missing give a null Inet and are kept, so they are
            // still processed; ids whose link in this shop is already "OK" are dropped.
            List<long> unsyncedIds = idList.Where((long id) => !"OK".Equals(ReadObjects<TKategorieShop>(wawi, "kKategorie = @id AND kShop = @shop", new Dictionary<string, object> { { "id", id }, { "shop", wawiShop.WawiShopId } }).FirstOrDefault()?.Inet)).ToList();
            // Returns with nothing written when idList is empty or every id is already "OK" in
            // this shop.
            if (unsyncedIds.Count <= 0)
            {
                return;
            }
            // Keeps only this shop's rows whose Kategorie is among the unsynced ids; an id with no
            // link row here passes the first filter but matches nothing.
            List<TKategorieShop> kategorieShops = (from k in wawi.GetList<TKategorieShop>(delegate (TKategorieShop k)
                                                                                    {
                                                                                        var isShop = k.Shop == wawiShop.WawiShopId;

                                                                                        var isKategory = unsyncedIds.Contains(k.Kategorie);

                                                                                        return isShop && isKategory;
                                                                                    })
                                   select k).ToList();

            // Rows are updated in parallel, each with its own Update call. DateTime.Now is read
            // per row, so the stamps can differ slightly.
            kategorieShops.AsParallel().ForAll(delegate (TKategorieShop k)
            {
                k.Inet = "OK";
                k.Timestamp = DateTime.Now;
                k.Update();
            });

        }
    }
}
