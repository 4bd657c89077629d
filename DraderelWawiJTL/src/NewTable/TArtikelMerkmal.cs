/*
 * Maps the article-characteristic table as a WawiTable with three key columns, and writes
 * characteristic values for one article into the Wawi database. AddMerkmale reads the Wawi's
 * characteristic list and drops each characteristic for which the article has a shop attribute, as
 * selected by IsUnicornAttribute, with a non-empty value. It then inserts one row for each value
 * of the characteristics that remain.
 */
using System.Collections.Generic;
using System.Linq;
using Draderel.Common.Database;
using Draderel.Interface;
using Draderel.Utils;

namespace Draderel.Wawi.JTL.NewTable
{
    /// <summary>
    /// Wawitabelle für Merkmale
    /// 
    /// </summary>
    public sealed partial class TArtikelMerkmal : WawiTable
    {
        public override string TableName { get; } = Table.ArtikelMerkmal;

        public override bool HasId { get; } = true;

        public int Merkmal { get; set; }
        public int MerkmalWert { get; set; }
        public int Artikel { get; set; }

        protected override void RegisterColumns()
        {
            AddColumn(new TableColumn(this, nameof(Merkmal), Column.Key));
            AddColumn(new TableColumn(this, nameof(MerkmalWert), Column.Key));
            AddColumn(new TableColumn(this, nameof(Artikel), Column.Key));
        }


        public static void AddMerkmale(DatabaseConnector wawi, DatabaseConnector unicorn, Draderel.Common.Database.Unicorn.UShop shop, Artikel artikel)
        {
            // GetWawiAttribute returns a dictionary keyed by characteristic id whose values are
            // strings that are later parsed as value ids. Removing keys below narrows it to the
            // characteristics still to be written.
            var attributeList = GetWawiAttribute(wawi);

            var unicornAttri = artikel.Attributes.Where(attribut => attribut.IsUnicornAttribute(shop));
            foreach (var attribut in unicornAttri)
            {
                // Attributes with an empty or null value for this shop leave their characteristic
                // in the list, so that characteristic still gets inserted.
                if (string.IsNullOrEmpty(attribut.GetWert(shop))) continue;
                if (attributeList.ContainsKey(attribut.WawiId))
                    attributeList.Remove(attribut.WawiId);
            }

            foreach (var merkmal in attributeList)
            {
                // One TAttributSprache instance serves every value, and its lookup arguments do
                // not change inside the inner loop, so the same check runs again for each value.
                var attributSprache = new TAttributSprache { AttributSprache = -1 };
                foreach (string value in merkmal.Value)
                {
                    // The language lookup uses the shop language in upper case. A new row is inserted
                    // for each value in the list for as long as both calls succeed.
                    if (attributSprache.ExistsCustom(wawi, "Attribut", merkmal.Key, "Sprache", shop.Language.LanguageIso.ToUpper()) &&
                        attributSprache.GetCustom(wawi, "Attribut", merkmal.Key, "Sprache", shop.Language.LanguageIso.ToUpper()))
                    {
                        // int.Parse throws FormatException for a value that is not an integer,
                        // which ends the method at that value.
                        var artikelMerkmal = new TArtikelMerkmal { Merkmal = merkmal.Key, MerkmalWert = int.Parse(value) };
                        artikelMerkmal.Artikel = artikel.ArtikelId;
                        artikelMerkmal.Insert(wawi);
                    }
                }
            }
        }
    }
}
