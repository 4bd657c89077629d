/*
 * Reads rows of the category attribute table and turns one category's rows into a name/value
 * dictionary for a marketplace. GetAttributes first takes the marketplace's attribute mapping,
 * then keeps only attributes whose names start with that mapping's prefix, storing each under its
 * name with the prefix removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Draderel.Common.Database;
using Draderel.Interface;
using Draderel.Wawi.JTL.Connection;

namespace Draderel.Wawi.JTL.Table
{
    /// <summary>
    /// Holds free-form name/value attributes per category.
    /// </summary>
    public sealed class TKategorieAttribute : WawiTable
    {
        public override string TableName => "tkategorieAttribut";

        public int Kategorie { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }

        protected override void RegisterColumns()
        {
            Column("kKategorie", c => Kategorie = c);
            Column("cName", c => Name = c);
            Column("cWert", c => Value = c);
        }

        public static Dictionary<string, string> GetAttributes(DatabaseConnector wawi, Marketplaces marketplace,
            TKategorie2 tKategorie)
        {
            var result = new Dictionary<string, string>();

            // Only the first mapping for the marketplace is used; without one the result is empty.
            KategorieAttributeMapping mapping =
                wawi.Query<KategorieAttributeMapping>(q => q[nameof(KategorieAttributeMapping.Marketplace)] == (int) marketplace).FirstOrDefault();
            if (mapping == null)
                return result;

            // With prefix "x_", an attribute "x_Farbe" is stored under "Farbe"; two attributes
            // that reduce to the same key make Dictionary.Add throw ArgumentException.
            foreach (TKategorieAttribute attribute in wawi.Query<TKategorieAttribute>(q => q[nameof(Kategorie)] == tKategorie.Id))
                if (attribute.Name.StartsWith(mapping.Prefix))
                    result.Add(attribute.Name.Substring(mapping.Prefix.Length), attribute.Value);
            return result;
        }
    }
}
