/*
 * Maps the tKundenGruppe customer-group table and picks a group for an article. Get narrows the
 * groups linked to the article in tartikelkundengruppe by the shop's group mapping, takes the
 * first in the mapping's order, and falls back to GetStandard. Convert then turns the chosen row
 * into a Kundengruppe exchange object.
 */
using System;
using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;
using Draderel.Common.Exchange;
using Draderel.Interface;
using Draderel.Utils.Database;
using Draderel.Utils.Database.Query;
using Draderel.Utils.Service.Sync.Interface;
using Utils;
using ColumnInfo = Draderel.Common.Database.ColumnInfo;

namespace Draderel.Wawi.JTL.NewTable
{
    public sealed partial class TKundenGruppe : WawiTable, ITransformable<Kundengruppe>
    {
        public override string TableName => "tKundenGruppe";

        public string Name { get; set; }
        public byte Standard { get; set; }
        public byte ShopLogin { get; set; }
        public byte NettoPreise { get; set; }
        public decimal Rabatt { get; set; }
        public int KundenDrucktext { get; set; }

        protected override void RegisterColumns()
        {
            // The integer id column kKundenGruppe is registered before the named columns.
            AddColumn(GetIdColumn(IdColumnType.Integer, "kKundenGruppe"));

            AddColumn(ColumnInfo.FromManual(nameof(Name), DataType.VarChar, 255));
            AddColumn(ColumnInfo.FromManual(nameof(Standard), DataType.Byte, 3,0,ColumnType.None));
            AddColumn(ColumnInfo.FromManual(nameof(ShopLogin), DataType.Byte, 3,0,ColumnType.None));
            AddColumn(ColumnInfo.FromManual(nameof(NettoPreise), DataType.Byte, 3,0,ColumnType.None));
            AddColumn(ColumnInfo.FromManual(nameof(Rabatt), DataType.Float,0,0,ColumnType.None));
            AddColumn(ColumnInfo.FromManual(nameof(KundenDrucktext), DataType.Int32, 10,0,ColumnType.None));
        }
        public static void AddKundenGruppen(DatabaseConnector wawi, Artikel artikel)
        {
            wawi.Insert(() => new TKundenGruppe()
            {
            });
            wawi.Insert(() => new TKundenGruppe()
            {
            });

            wawi.Insert(() => new TKundenGruppe()
            {
            });
        }
        /// <summary>
        /// The first of the article's groups that the shop's group mapping takes (in its order), else the standard group.
        /// </summary>
        public static TKundenGruppe Get(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Artikel artikel)
        {
            var mapping = shop.GroupMapping;
            // An Exclude equal to false yields IN; any other value yields NOT IN. For example,
            // with Exclude false, ValuesSql 1,3 and the article linked to groups 2 and 3, only
            // group 3 remains; with Exclude true, only group 2 remains. Whichever row comes first
            // by mapping.OrderBy wins.
            QueryResults wawiResults = wawi.Query("tKundenGruppe",
                $"kKundenGruppe {(mapping.Exclude == TriboolConverter.FromBool(false) ? "IN" : "NOT IN")} ({mapping.ValuesSql}) " +
                $"AND kKundenGruppe IN (SELECT kKundenGruppe FROM tartikelkundengruppe WHERE kArtikel = {artikel.Id}) ORDER BY {mapping.OrderBy}");
            // With no matching row the method falls back to the standard group, so the result can
            // still be null when no standard row exists.
            return wawiResults.Count > 0 ? CreateUsing(wawiResults[0]) : GetStandard(wawi, unicorn);
        }

        public static TKundenGruppe GetStandard(DatabaseConnector wawi, DatabaseConnector unicorn)
        {
            // When several rows have nStandard = 1, only the first one returned is used.
            QueryResults wawiResults = wawi.Query("tKundenGruppe", "nStandard = 1");
            if (wawiResults.Count == 0)
                return null;

            return CreateUsing(wawiResults[0]);
        }

        /// <summary>
        /// Only Id, Name and the three byte flags are carried over. Each flag is true only for the
        /// value 1, so 0 or any other byte becomes false. Rabatt and KundenDrucktext are not passed
        /// on.
        /// </summary>
        public Kundengruppe Convert()
        {
            return new Kundengruppe
            {
                Id = Id,
                Name = Name,
                Standard = TriboolConverter.FromBool(Standard == 1),
                Shoplogin = TriboolConverter.FromBool(ShopLogin == 1),
                Netto = TriboolConverter.FromBool(NettoPreise == 1)
            };
        }        
    }
}
