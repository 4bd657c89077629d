/*
 * Maps the article-to-shop link table and holds the static operations that read and change it.
 * Each row pairs an article with a shop and carries an Aktion code for pending work. GetQuick and
 * GetFull select rows by those codes and turn them into Artikel-to-ActionValue maps in Waiting
 * status. SetFinish and the delete, add and reschedule methods change the codes or the
 * InBearbeitung flag with concatenated SQL run through TryTransaction. The add and reschedule
 * methods update existing rows first and then insert rows for active articles that have no
 * attribute rows and no link to the shop yet, so the new rows stay at Normal.
 */
using System.Collections.Generic;
using System.Linq;
using Draderel.Common.Database;
using Draderel.Interface;
using Draderel.Utils;

namespace Draderel.Wawi.JTL.NewTable
{
    /// <summary>
    /// Wawitable für Artikel im Weshop
    /// 
    /// </summary>
    public sealed partial class TArtikelShop : WawiTable
    {
        public override string TableName { get; } = Table.ArtikelShop;

        public override bool HasId { get; } = true;

        public int Artikel { get; set; }
        public int Shop { get; set; }
        public string Inet { get; set; }
        public string DelInet { get; set; }
        public int Aktion { get; set; }
        public bool InBearbeitung { get; set; }

        /// <summary>
        /// Aktion codes read by GetQuick; joined with FullActions they form the set that the
        /// reschedule methods reset to Normal.
        /// </summary>
        private static readonly int[] QuickActions = { 2, 4, 6 };

        protected override void RegisterColumns()
        {
            // Artikel and Shop together form the key; Aktion holds the codes the readers filter
            // on, and InBearbeitung is the flag that SetFinish clears.
            AddColumn(new TableColumn(this, nameof(Artikel), Column.Key + Column.Unsigned));
            AddColumn(new TableColumn(this, nameof(Shop), Column.Key + Column.Unsigned));
            AddColumn(new TableColumn(this, nameof(Inet), Column.VarChar, Column.NotNull, Column.Default0));
            AddColumn(new TableColumn(this, nameof(DelInet), Column.VarChar, Column.NotNull, Column.Default0));
            AddColumn(new TableColumn(this, nameof(Aktion), Column.Unsigned, Column.NotNull, Column.Default0));
            AddColumn(new TableColumn(this, nameof(InBearbeitung), Column.Boolean, Column.NotNull, Column.Default0));
        }


        /// <summary>
        /// Collects the shops where the article has a row with Inet null or 0 and loads their data
        /// in a single TShop.GetShopData call on a comma list of shop ids; an empty list is
        /// returned when no row matches.
        /// </summary>
        public static List<WawiShop> GetShops(DatabaseConnector wawi, Artikel artikel)
        {
            var ret = new List<WawiShop>();
            var artShopWawi = new TArtikelShop();
            // IFNULL makes rows whose Inet is NULL count as 0 as well.
            artShopWawi.AddCondition(nameof(Artikel), artikel.ArtikelId, '=')
                    .AddCondition("IFNULL(" + nameof(Inet) + ",0)", 0, '=');

            if (!Get(wawi, artShopWawi)) return ret;

            var lastShopId = 0;
            var shopIds = string.Empty;
            do
            {
                var shopId = artShopWawi.GetInt(nameof(Shop));
                // In a do-while, continue jumps to the GetNextResult condition, so a skipped row
                // still advances the cursor; only a repeat of the directly preceding id is
                // dropped, and shop id 0 is never added because lastShopId starts at 0.
                if (lastShopId == shopId) continue;

                // Example: rows with shop ids 3, 3, 5 give "3", then the second 3 is skipped, then
                // "3,5".
                shopIds += (shopIds != string.Empty ? "," : string.Empty) + shopId;
                lastShopId = shopId;
            } while (artShopWawi.GetNextResult());

            return TShop.GetShopData(wawi, shopIds);
        }

        /// <summary>
        /// Loads each row of the shop whose Aktion is in QuickActions, loads that article from the
        /// Wawi, and maps it to an ActionValue in Waiting status with the row's Aktion cast to
        /// Action.
        /// </summary>
        public static Dictionary<Artikel, ActionValue> GetQuick(DatabaseConnector wawi, WawiShop wawiShop)
        {
            var ret = new Dictionary<Artikel, ActionValue>();
            var artShopWawi = new TArtikelShop();

            string aktCols = string.Empty;
            // With QuickActions as declared, this builds the IN list "2,4,6".
            foreach (var aktion in QuickActions)
                aktCols += (aktCols != string.Empty ? "," : string.Empty) + aktion;

            var cmd = @" 
                SELECT A." + nameof(Artikel) + ", A." + nameof(Shop) + ", A." + nameof(Aktion) + @" 
                FROM  `" + Table.ArtikelShop + @"` AS A
                WHERE  A." + nameof(Aktion) + @" IN(" + aktCols + @")  AND A." + nameof(Shop) + "=" + wawiShop.WawiShopId;
            // When the query yields no rows, the empty dictionary is returned.
            if (!Get(wawi, artShopWawi, cmd)) return ret;
            do
            {
                var art = new Artikel();
                art.GetWawiArtikel(wawi, artShopWawi.GetInt(nameof(Artikel)));
                var actionValue = new ActionValue
                {
                    Action = (Action)artShopWawi.GetInt(nameof(Aktion)),
                    Shop = wawiShop,
                    Status = ActionStatus.Waiting
                };
                // Dictionary.Add throws ArgumentException if an Artikel that compares equal is
                // already a key.
                ret.Add(art, actionValue);
            }
            while (artShopWawi.GetNextResult());
            return ret;
        }

        /// <summary>
        /// Counts all rows linked to the shop, whatever their Aktion, and returns 0 when the query
        /// gives no result; the count is read through GetInt by the column name COUNT(*) and
        /// widened to long.
        /// </summary>
        public static long GetArtikelCount(DatabaseConnector wawi, WawiShop wawiShop)
        {
            var artShopWawi = new TArtikelShop();
            var cmd = @"SELECT COUNT(*) FROM  `" + Table.ArtikelShop + @"` AS A WHERE A." + nameof(Shop) + "=" + wawiShop.WawiShopId;
            if (!Get(wawi, artShopWawi, cmd)) return 0;

            return System.Convert.ToInt64(artShopWawi.GetInt("COUNT(*)"));
        }

        /// <summary>
        /// Same mapping as GetQuick, but for the Aktion codes in FullActions, with rows read in
        /// kAuftragPosition order.
        /// </summary>
        public static Dictionary<Artikel, ActionValue> GetFull(DatabaseConnector wawi, WawiShop wawiShop)
        {
            var ret = new Dictionary<Artikel, ActionValue>();
            var artShopWawi = new TArtikelShop();

            string aktCols = string.Empty;
            foreach (var aktion in FullActions)
                aktCols += (aktCols != string.Empty ? "," : string.Empty) + aktion;

            var cmd = @" 
                SELECT A." + nameof(Artikel) + ", A." + nameof(Shop) + ", A." + nameof(Aktion) + @" 
                FROM  `" + Table.ArtikelShop + @"` AS A
                WHERE  A." + nameof(Aktion) + @" IN(" + aktCols + @")  AND A." + nameof(Shop) + "=" + wawiShop.WawiShopId
                   + " ORDER BY A.kAuftragPosition ";
            if (!Get(wawi, artShopWawi, cmd)) return ret;
            do
            {
                var art = new Artikel();
                art.GetWawiArtikel(wawi, artShopWawi.GetInt(nameof(Artikel)));
                var actionValue = new ActionValue
                {
                    Action = (Action)artShopWawi.GetInt(nameof(Aktion)),
                    Shop = wawiShop,
                    Status = ActionStatus.Waiting
                };
                ret.Add(art, actionValue);
            }
            while (artShopWawi.GetNextResult());
            return ret;
        }

        /// <summary>
        /// Clears InBearbeitung for the given article ids in the shop, splitting them over several
        /// UPDATE ... IN (...) statements that all run in one TryTransaction call; a list that
        /// IsNullOrEmpty reports as empty returns at once.
        /// </summary>
        public static void SetFinish(DatabaseConnector wawi, List<long> idList, WawiShop wawiShop)
        {
            if (idList.IsNullOrEmpty()) return;
            var cmdList = CommandList;
            using (var enumList = idList.GetEnumerator())

                while (enumList.MoveNext())
                {
                    // Each statement starts with a fresh budget from MaxStatementLength; the
                    // budget drops by the full current statement length after the opening part and
                    // again after each appended id.
                    var strLength = Draderel.Common.Database.Unicorn.UShop.MaxStatementLength;
                    var cmd = @"UPDATE `" + Table.ArtikelShop + "` SET " +
                    nameof(InBearbeitung) + "=0 WHERE `" + nameof(Shop) + "` = " + wawiShop.WawiShopId +
                    " AND `" + nameof(Artikel) + "` IN (" + enumList.Current;
                    strLength -= cmd.Length;

                    // When the budget is used up, the short-circuit && skips MoveNext, so the
                    // outer loop's MoveNext moves on to the next id and none is lost; when the ids
                    // run out, the outer MoveNext also returns false and batching ends.
                    while (strLength > 0 && enumList.MoveNext())
                    {
                        cmd += "," + enumList.Current;
                        strLength -= cmd.Length;
                    }
                    // Example: ids 7 and 8 within one budget give a single statement ending in IN
                    // (7,8);.
                    cmdList.Add(cmd + ");");
                }
            TryTransaction(wawi, cmdList);
        }


        #region Shop delete article

        /// <summary>
        /// Marks every row of the shop with the Delete action instead of removing rows; the shop id
        /// comes from tShop.Shop rather than a WawiShop.
        /// </summary>
        public static void DeleteAllArtikel(DatabaseConnector wawi, TShop tShop)
        {
            var cmd = @"UPDATE `" + Table.ArtikelShop + "` SET Aktion = " + (int)Action.Delete +
                @" WHERE `Shop` = " + tShop.Shop;

            TryTransaction(wawi, cmd);
        }

        /// <summary>
        /// Same marking for one article; a null article or an id of 0 or less is ignored.
        /// </summary>
        public static void DeleteArtikel(DatabaseConnector wawi, TShop tShop, Artikel artikel)
        {
            if (artikel == null || artikel.ArtikelId <= 0) return;

            var cmd = @"UPDATE `" + Table.ArtikelShop + "` SET Aktion = " + (int)Action.Delete +
                @" WHERE `Shop` = " + tShop.Shop + " AND `Artikel` = " + artikel.ArtikelId + ";";
            TryTransaction(wawi, cmd);
        }
        #endregion

        #region Shop add article

        /// <summary>
        /// Links one article to the shop with Aktion Normal: an existing row gets its Aktion set
        /// back to Normal, and otherwise the prepared object is inserted. A null article or an id
        /// of 0 or less is ignored.
        /// </summary>
        public static void AddArtikelToShop(DatabaseConnector wawi, WawiShop wawiShop, Artikel artikel)
        {
            if (artikel == null || artikel.ArtikelId <= 0) return;

            var tArtShop = new TArtikelShop
            {
                Artikel = artikel.ArtikelId,
                Shop = wawiShop.WawiShopId
            };
            var cmd = "SELECT `Shop` FROM `" + Table.ArtikelShop + "` WHERE `" + nameof(Shop) + "`="
                + wawiShop.WawiShopId + " AND `" + nameof(Artikel) + "`=" + artikel.ArtikelId + ";";
            tArtShop.Aktion = (int)Action.Normal;

            // Neu einstellen oder Update
            if (Get(wawi, tArtShop, cmd))
            {
                cmd = @"UPDATE `" + Table.ArtikelShop + "` SET " + nameof(Aktion) + "=" + (int)Action.Normal +
                    " WHERE `" + nameof(Artikel) + "`=" + artikel.ArtikelId + " AND `" + nameof(Shop) + "`=" +
                    wawiShop.WawiShopId + ";";
                TryTransaction(wawi, cmd);
            }
            else
                tArtShop.Insert(wawi);
        }
        /// <summary>
        /// Queues the whole catalogue for the shop in two steps that must keep this order.
        /// </summary>
        public static void AddAllArtikelToShop(DatabaseConnector wawi, WawiShop wawiShop)
        {
            // Step one moves rows at Normal to Update and leaves rows with Inet -2 untouched;
            // running it before the insert keeps the newly inserted rows at Normal.
            var cmd = "UPDATE `" + Table.ArtikelShop + "` SET " + nameof(Aktion) + "=" + (int)Action.Update +
                      " WHERE `Aktion`=" + (int)Action.Normal + " AND `Shop`=" + wawiShop.WawiShopId + " AND `Inet`!=-2;";
            TryTransaction(wawi, cmd);

            // Step two inserts a Normal row with empty Inet and DelInet for each active article
            // (cAktiv not 'N') that has no row in this shop and no tartikelattribut row; each LEFT
            // JOIN combined with IS NULL keeps only articles missing from that joined table.
            cmd = @"INSERT INTO `" + Table.ArtikelShop + @"`(" + nameof(Artikel) + @", " + nameof(Shop) +
                  @", " + nameof(Inet) + @", " + nameof(DelInet) + @", " + nameof(Aktion) + @") 
            SELECT tArtikel.kArtikel, " + wawiShop.WawiShopId + ", '', '', " + (int)Action.Normal + @" 
            FROM tArtikel 
            LEFT JOIN " + Table.ArtikelShop + @" ON " + Table.ArtikelShop + "." + nameof(Shop) + "=" +
                wawiShop.WawiShopId + @" AND " + Table.ArtikelShop + "." + nameof(Artikel) + @"=tArtikel.kArtikel 
            LEFT JOIN tartikelattribut ON tArtikel.kArtikel=tartikelattribut.kArtikel 
            WHERE tartikelattribut.kArtikelAttribut IS NULL AND " +
            Table.ArtikelShop + @".kArtikel IS NULL AND tArtikel.cAktiv!='N';";

            TryTransaction(wawi, cmd);
        }
        /// <summary>
        /// Same two steps as the overload above; only the insert's failure is handed to log, and a
        /// null log is allowed.
        /// </summary>
        public static void AddAllArtikelToShop(DatabaseConnector wawi, WawiShop wawiShop, System.Action<ActionInterface> log)
        {
            var cmd = "UPDATE `" + Table.ArtikelShop + "` SET " + nameof(Aktion) + "=" + (int)Action.Update +
                      " WHERE `Aktion`=" + (int)Action.Normal + " AND `Shop`=" + wawiShop.WawiShopId + " AND `Inet`!=-2;";
            TryTransaction(wawi, cmd);

            cmd = @"INSERT INTO `" + Table.ArtikelShop + @"`(" + nameof(Artikel) + @", " + nameof(Shop) +
                  @", " + nameof(Inet) + @", " + nameof(DelInet) + @", " + nameof(Aktion) + @") 
            SELECT tArtikel.kArtikel, " + wawiShop.WawiShopId + ", '', '', " + (int)Action.Normal + @" 
            FROM tArtikel 
            LEFT JOIN " + Table.ArtikelShop + @" ON " + Table.ArtikelShop + "." + nameof(Shop) + "=" +
                wawiShop.WawiShopId + @" AND " + Table.ArtikelShop + "." + nameof(Artikel) + @"=tArtikel.kArtikel 
            LEFT JOIN tartikelattribut ON tArtikel.kArtikel=tartikelattribut.kArtikel 
            WHERE tartikelattribut.kArtikelAttribut IS NULL AND " +
            Table.ArtikelShop + @".kArtikel IS NULL AND tArtikel.cAktiv!='N';";
            if (!TryTransaction(wawi, cmd, out var failure))
                log?.Invoke(failure);
        }
        /// <summary>
        /// Copies the source shop's articles whose Inet is -2 into the target shop as Normal rows,
        /// after moving the target's Normal rows, except those with Inet -2, to Update. Nothing
        /// changes when either shop is null or both have the same id.
        /// </summary>
        public static void AddAllShopArtikelToAnotherShop(DatabaseConnector wawi, WawiShop wawiShopSource, WawiShop wawiShopTarget)
        {
            if (wawiShopSource == null || wawiShopTarget == null || wawiShopSource.WawiShopId == wawiShopTarget.WawiShopId) return;

            var cmd = "UPDATE `" + Table.ArtikelShop + "` SET " + nameof(Aktion) + "=" + (int)Action.Update +
                      " WHERE `" + nameof(Aktion) + "`=" + (int)Action.Normal + " AND `Shop`=" + wawiShopTarget.WawiShopId +
                      " AND `Inet`!=-2;";
            TryTransaction(wawi, cmd);

            // shTarget is a second alias of the same table: shTarget.kArtikel IS NULL keeps only
            // articles not yet linked to the target, and the tartikelattribut join drops articles
            // that have attribute rows.
            cmd = @"INSERT INTO `" + Table.ArtikelShop + @"`(" + nameof(Artikel) + @", " + nameof(Shop) + @", " + nameof(Inet) + @", " + nameof(DelInet) + @", " + nameof(Aktion) + @") 
            SELECT " + Table.ArtikelShop + "." + nameof(Artikel) + ", " + wawiShopTarget.WawiShopId + ", '', '', " + (int)Action.Normal + @" 
            FROM " + Table.ArtikelShop + @" 
            LEFT JOIN tartikelattribut ON " + Table.ArtikelShop + @"." + nameof(Artikel) + @"=tartikelattribut." + nameof(Artikel) + @" 
            LEFT JOIN " + Table.ArtikelShop + @" AS shTarget ON shTarget." + nameof(Shop) + "=" + wawiShopTarget.WawiShopId + @" 
            AND shTarget." + nameof(Artikel) + "=" + Table.ArtikelShop + "." + nameof(Artikel) + @" 
            WHERE tartikelattribut.kArtikelAttribut IS NULL AND shTarget.kArtikel IS NULL AND " + Table.ArtikelShop + "." +
            nameof(Shop) + "=" + wawiShopSource.WawiShopId + " AND " + Table.ArtikelShop + "." + nameof(Inet) + "=-2;";

            TryTransaction(wawi, cmd);
        }
        /// <summary>
        /// Same as the overload above, except that an insert failure is passed to log when log is
        /// not null.
        /// </summary>
        public static void AddAllShopArtikelToAnotherShop(DatabaseConnector wawi, WawiShop wawiShopSource, WawiShop wawiShopTarget, System.Action<ActionInterface> log)
        {
            if (wawiShopSource == null || wawiShopTarget == null || wawiShopSource.WawiShopId == wawiShopTarget.WawiShopId) return;

            var cmd = "UPDATE `" + Table.ArtikelShop + "` SET " + nameof(Aktion) + "=" + (int)Action.Update +
                      " WHERE `" + nameof(Aktion) + "`=" + (int)Action.Normal + " AND `Shop`=" + wawiShopTarget.WawiShopId +
                      " AND `Inet`!=-2;";
            TryTransaction(wawi, cmd);

            cmd = @"INSERT INTO `" + Table.ArtikelShop + @"`(" + nameof(Artikel) + @", " + nameof(Shop) + @", " + nameof(Inet) + @", " + nameof(DelInet) + @", " + nameof(Aktion) + @") 
            SELECT " + Table.ArtikelShop + "." + nameof(Artikel) + ", " + wawiShopTarget.WawiShopId + ", '', '', " + (int)Action.Normal + @" 
            FROM " + Table.ArtikelShop + @" 
            LEFT JOIN tartikelattribut ON " + Table.ArtikelShop + @"." + nameof(Artikel) + @"=tartikelattribut." + nameof(Artikel) + @" 
            LEFT JOIN " + Table.ArtikelShop + @" AS shTarget ON shTarget." + nameof(Shop) + "=" + wawiShopTarget.WawiShopId + @" 
            AND shTarget." + nameof(Artikel) + "=" + Table.ArtikelShop + "." + nameof(Artikel) + @" 
            WHERE tartikelattribut.kArtikelAttribut IS NULL AND shTarget.kArtikel IS NULL AND " + Table.ArtikelShop + "." +
            nameof(Shop) + "=" + wawiShopSource.WawiShopId + " AND " + Table.ArtikelShop + "." + nameof(Inet) + "=-2;";
            if (!TryTransaction(wawi, cmd, out var failure))
                log?.Invoke(failure);
        }
        #endregion


        #region reschedule Article and add article prices

        /// <summary>
        /// Resets each row of the shop whose Aktion is a quick or full action to Normal with
        /// InBearbeitung 0, then inserts Normal rows for active articles without attribute rows
        /// that the shop lacks.
        /// </summary>
        public static void ReSheduleShopAllArtikel(DatabaseConnector wawi, WawiShop wawiShop)
        {
            var aktCols = string.Empty;
            // QuickActions come first in the IN list, for example 2,4,6 followed by the
            // FullActions codes.
            foreach (var aktion in QuickActions.Concat(FullActions))
                aktCols += (aktCols != string.Empty ? "," : string.Empty) + aktion;

            var cmd = "UPDATE `" + Table.ArtikelShop + "` SET " + nameof(Aktion) + "=" + (int)Action.Normal +
                      ", " + nameof(InBearbeitung) + "=0 WHERE `" + nameof(Shop) + "`=" + wawiShop.WawiShopId +
                      " AND `" + nameof(Aktion) + @"` IN(" + aktCols + ");";
            TryTransaction(wawi, cmd);

            cmd = @"INSERT INTO `" + Table.ArtikelShop + @"`(" + nameof(Artikel) + @", " + nameof(Shop) + @", " +
                  nameof(Inet) + @", " + nameof(DelInet) + @", " + nameof(Aktion) + @") 
            SELECT tartikel.kArtikel, " + wawiShop.WawiShopId + ", '', '', " + (int)Action.Normal + @" FROM tartikel 
            LEFT JOIN " + Table.ArtikelShop + @" AS trSame ON trSame." + nameof(Artikel) + @"=tartikel.kArtikel AND trSame.kShop=" +
                wawiShop.WawiShopId + @" 
            LEFT JOIN tartikelattribut ON tartikelattribut.kArtikel = tartikel.kArtikel
            WHERE tartikelattribut.kArtikelAttribut IS NULL AND trSame.kArtikel IS NULL  AND tartikel.cAktiv!='N';";
            TryTransaction(wawi, cmd);
        }

        /// <summary>
        /// Applies the same reset to a single article but inserts nothing; a null article or an id
        /// of 0 or less is ignored.
        /// </summary>
        public static void ReSheduleShopSpecificArtikel(DatabaseConnector wawi, WawiShop wawiShop, Artikel artikel)
        {
            if (artikel == null || artikel.ArtikelId <= 0) return;

            var aktCols = string.Empty;
            foreach (var aktion in QuickActions.Concat(FullActions))
                aktCols += (aktCols != string.Empty ? "," : string.Empty) + " " + aktion;

            // The scalar subquery yields NULL only when the article has no tartikelattribut row,
            // so an article that has attributes keeps its Aktion.
            var cmd = "UPDATE `" + Table.ArtikelShop + "` SET " + nameof(Aktion) + "=" + (int)Action.Normal +
                      ", " + nameof(InBearbeitung) + "=0 WHERE " + nameof(Artikel) + "=" + artikel.ArtikelId +
                      " AND " + nameof(Shop) + "=" + wawiShop.WawiShopId + " AND " + nameof(Aktion) + " IN (" +
                      aktCols + @")
            AND (SELECT tartikelattribut.kArtikelAttribut FROM tartikelattribut 
            WHERE tartikelattribut.kArtikel=" + artikel.ArtikelId + " LIMIT 1) IS NULL;";
            TryTransaction(wawi, cmd);
        }

        #endregion
    }
}
