/*
 * Maps tQueue rows and provides static helpers over a shop's pending article and category actions;
 * each row names a shop, a platform, an action code in nAktion and an item id in nWert. The Delete
 * methods send DELETE statements straight to the database, filtered by action, platform and shop,
 * plus nWert for a single item. GetArtikelDeletions and GetKategorieDeletions load the queue rows,
 * keep one shop's rows within an action range, and resolve nWert against the WawiShop's lists into
 * one action per item. ClearUnusedQueueEntries removes rows whose item cannot be found in those
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Draderel.Common.Database;
using Draderel.Common.Database.Extentions;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.NewTable
{
    public sealed class TQueue : WawiTable
    {
        public override string TableName { get { return "tQueue"; } }
        public override bool HasId { get { return true; } }

        //Columns
        public int Shop { get { return Columns.gi("kShop"); } set { Columns["kShop"] = value; } } //kShop
        public int Plattform { get { return Columns.gi("kPlattform"); } set { Columns["kPlattform"] = value; } } //kPlattform
        public string Name { get { return Columns.gs("cName"); } set { Columns["cName"] = value; } } //cName
        public int Wert { get { return Columns.gi("nWert"); } set { Columns["nWert"] = value; } } //nWert
        public int Action { get { return Columns.gi("nAktion"); } set { Columns["nAktion"] = value; } } //nAktion
        public int Option1 { get { return Columns.gi("nOption1"); } set { Columns["nOption1"] = value; } } //nOption1
        public int Option2 { get { return Columns.gi("nOption2"); } set { Columns["nOption2"] = value; } } //nOption2
        public byte InBearbeitung { get { return Columns.gby("nInBearbeitung"); } set { Columns["nInBearbeitung"] = value; } } //nInBearbeitung

        protected override void RegisterColumns()
        {
            Columns.RegisterIntField("kShop", 0, 11);
            Columns.RegisterIntField("kPlattform", 0, 11);
            Columns.RegisterTextField("cName", 0, 255);
            Columns.RegisterIntField("nWert", 0, 11);
            Columns.RegisterIntField("nAktion", 0, 11);
            Columns.RegisterIntField("nOption1", 0, 11);
            Columns.RegisterIntField("nOption2", 0, 11);
            // nInBearbeitung is registered as a bool field, but the property reads it as a byte
            // through gby.
            Columns.RegisterBoolField("nInBearbeitung", 0, 11);
        }

        //Methods
        public static void DeleteAllArtikel(Draderel.Common.Database.DatabaseConnector wawi, TShop tShop)
        {
            // Only this shop's and platform's rows with the DeleteArticle action are removed, not
            // every queued action. The table name is written into the SQL, so it must change
            // together with TableName.
            wawi.Execute("DELETE FROM tQueue WHERE nAktion = @action AND kPlattform = @plattform AND kShop = @shop",
                new Dictionary<string, object>(){
                    {"action", (int)ActionValue.DeleteArticle},
                    {"plattform",tShop.Plattform},
                    {"shop",tShop.Id}
                });
        }

        /// <summary>
        /// Same filter as DeleteAllArtikel, narrowed to one article by matching nWert to
        /// artikel.Id.
        /// </summary>
        public static void DeleteArtikel(Draderel.Common.Database.DatabaseConnector wawi, TShop tShop, Draderel.Interface.Artikel artikel)
        {
            wawi.Execute("DELETE FROM tQueue WHERE nAktion = @action AND kPlattform = @plattform AND kShop = @shop AND nWert = @item",
                new Dictionary<string, object>(){
                    {"action", (int)ActionValue.DeleteArticle},
                    {"plattform",tShop.Plattform},
                    {"shop",tShop.Id},
                    {"item",artikel.Id}
                });
        }

        /// <summary>
        /// Category counterpart of DeleteAllArtikel: only DeleteCategory rows of the shop's
        /// platform and id are removed.
        /// </summary>
        public static void DeleteAllKategorie(Draderel.Common.Database.DatabaseConnector wawi, TShop tShop)
        {
            wawi.Execute("DELETE FROM tQueue WHERE nAktion = @action AND kPlattform = @plattform AND kShop = @shop",
                new Dictionary<string, object>(){
                    {"action", (int)ActionValue.DeleteCategory},
                    {"plattform",tShop.Plattform},
                    {"shop",tShop.Id}
                });
        }

        public static void DeleteKategorie(Draderel.Common.Database.DatabaseConnector wawi, TShop tShop, Draderel.Interface.Kategorie kategorie)
        {
            wawi.Execute("DELETE FROM tQueue WHERE nAktion = @action AND kPlattform = @plattform AND kShop = @shop AND nWert = @item",
                new Dictionary<string, object>(){
                    {"action", (int)ActionValue.DeleteCategory},
                    {"plattform",tShop.Plattform},
                    {"shop",tShop.Id},
                    {"item",kategorie.Id}
                });
        }

        /// <summary>
        /// Builds one action per article from the shop's article rows of the queue. Rows whose
        /// nWert matches no article in wawiShop make First throw and are skipped by the empty
        /// catch.
        /// </summary>
        public static Dictionary<Draderel.Interface.Artikel, Draderel.Interface.ActionValue> GetArtikelDeletions(Draderel.Common.Database.DatabaseConnector wawi, Draderel.Interface.WawiShop wawiShop)
        {
            Dictionary<Draderel.Interface.Artikel, Draderel.Interface.ActionValue> result = new Dictionary<Draderel.Interface.Artikel, Draderel.Interface.ActionValue>();

            // Rows are matched by kShop against WawiShopId alone, without kPlattform, unlike the
            // Delete methods. The action test is a numeric range, so every ActionValue whose
            // number lies between DeleteArticle and DropAllArticles counts, and reordering the
            // enum changes which rows are read.
            foreach (TQueue queue in wawi.Objects<TQueue>().Where(q => q.Shop == wawiShop.WawiShopId && q.Action >= (int)Draderel.Interface.ActionValue.DeleteArticle && q.Action <= (int)Draderel.Interface.ActionValue.DropAllArticles))
            {
                // The empty catch swallows any exception in this block, not only the one First
                // throws when no article matches, so any failure drops the row without notice.
                try
                {
                    Draderel.Interface.Artikel artikel = wawiShop.Artikel.First(a => a.Id == queue.Wert);

                    // The first row for an article sets its action; a later row replaces it only
                    // when that row is DeleteArticle and differs, so DeleteArticle wins regardless
                    // of order. Example: for article 7, rows X then DeleteArticle give
                    // DeleteArticle, and DeleteArticle then X also leave DeleteArticle, where X is
                    // any other action in range.
                    if (!result.ContainsKey(artikel) || (result[artikel] != (Draderel.Interface.ActionValue)queue.Action && queue.Action == (int)Draderel.Interface.ActionValue.DeleteArticle))
                    {
                        result[artikel] = (Draderel.Interface.ActionValue)queue.Action;
                    }
                }
                catch { }
            }

            // Empty when the shop has no matching rows, or when none of their nWert values name an
            // article.
            return result;
        }


        /// <summary>
        /// Category counterpart of GetArtikelDeletions: only the shop's category rows are read, rows
        /// whose nWert matches no category are skipped, and DeleteCategory overrides any other
        /// action already recorded.
        /// </summary>
        public static Dictionary<Draderel.Interface.Kategorie, Draderel.Interface.ActionValue> GetKategorieDeletions(Draderel.Common.Database.DatabaseConnector wawi, Draderel.Interface.WawiShop wawiShop)
        {
            Dictionary<Draderel.Interface.Kategorie, Draderel.Interface.ActionValue> result = new Dictionary<Draderel.Interface.Kategorie, Draderel.Interface.ActionValue>();

            // Same shop-only filter and numeric range as the article version, here from
            // DeleteCategory to DropAllCategories.
            foreach (TQueue queue in wawi.Objects<TQueue>().Where(q => q.Shop == wawiShop.WawiShopId && q.Action >= (int)Draderel.Interface.ActionValue.DeleteCategory && q.Action <= (int)Draderel.Interface.ActionValue.DropAllCategories))
            {
                try
                {
                    Draderel.Interface.Kategorie kategorie = wawiShop.Kategorien.First(k => k.Id == queue.Wert);

                    // Same rule as for articles: rows X then DeleteCategory, or DeleteCategory
                    // then X, both leave DeleteCategory for that category.
                    if (!result.ContainsKey(kategorie) || (result[kategorie] != (Draderel.Interface.ActionValue)queue.Action && queue.Action == (int)Draderel.Interface.ActionValue.DeleteCategory))
                    {
                        result[kategorie] = (Draderel.Interface.ActionValue)queue.Action;
                    }
                }
                catch { }
            }

            return result;
        }

        /// <summary>
        /// Deletes the shop's article and category queue rows whose nWert no longer names an item in
        /// wawiShop. Rows of other shops and rows with any other action are left alone.
        /// </summary>
        public static void ClearUnusedQueueEntries(Draderel.Common.Database.DatabaseConnector wawi, Draderel.Interface.WawiShop wawiShop)
        {
            foreach (TQueue queue in wawi.Objects<TQueue>().Where(q => q.Shop == wawiShop.WawiShopId))
            {
                var action = (Draderel.Interface.ActionValue)queue.Action;
                // Unlike the Get methods, the article and category actions here are listed by name
                // rather than taken as a numeric range.
                if (action == Draderel.Interface.ActionValue.DeleteArticle || action == Draderel.Interface.ActionValue.InsertArticle || action == Draderel.Interface.ActionValue.UpdateArticle ||
                    action == Draderel.Interface.ActionValue.CreateArticleImage || action == Draderel.Interface.ActionValue.DeleteArticleImage || action == Draderel.Interface.ActionValue.DropAllArticles)
                {
                    // Starts as null, so a failed lookup caught below leaves it null and marks the
                    // row as orphaned.
                    Artikel artikel = null;
                    try
                    {
                        artikel = wawiShop.Artikel.First(a => a.Id == queue.Wert);
                    }
                    catch { }

                    // DropAllArticles rows are kept even when nWert names no article; every other
                    // listed article action is deleted through the row's own Delete.
                    if (artikel == null && action != Interface.ActionValue.DropAllArticles)
                        queue.Delete();
                }
                else if (action == Draderel.Interface.ActionValue.DeleteCategory || action == Draderel.Interface.ActionValue.InsertCategory || action == Draderel.Interface.ActionValue.UpdateCategory || action == ActionValue.DropAllCategories)
                {
                    Kategorie kategorie = null;
                    try
                    {
                        kategorie = wawiShop.Kategorien.First(k => k.Id == queue.Wert);
                    }
                    catch { }

                    // Likewise, DropAllCategories rows survive a failed lookup, while the other
                    // category actions are deleted.
                    if (kategorie == null && action != Interface.ActionValue.DropAllCategories)
                        queue.Delete();
                }
            }
        }
    }
}
