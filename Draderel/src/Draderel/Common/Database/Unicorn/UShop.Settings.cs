using System;
using System.Collections.Generic;

namespace Draderel.Common.Database.Unicorn
{
    /// <summary>What the Wawi table classes read of a Unicorn shop.</summary>
    public partial class UShop
    {
        public int Id { get; set; }

        /// <summary>Unicorn categories that stand for special offers, topsellers and new products.</summary>
        public int SpecialOfferRootId { get; set; }
        public int TopsellerRootId { get; set; }
        public int NewProductRootId { get; set; }

        /// <summary>Which Wawi customer groups the shop takes, and in which order.</summary>
        public GroupMapping GroupMapping { get; set; } = new GroupMapping();

        /// <summary>The shop's setting values by name.</summary>
        public Dictionary<UShopSettingName, string> SettingValues { get; } = new Dictionary<UShopSettingName, string>();

        public ShopSettingValue GetSetting(UShopSettingName name)
        {
            SettingValues.TryGetValue(name, out var value);
            return new ShopSettingValue(value);
        }
    }

    public enum UShopSettingName
    {
        WawiImageFolder,
        WawiImagesAdd,
        WawiPdfAdd,
        WawiVideoAdd
    }

    /// <summary>A shop setting as text; "" when it is not set.</summary>
    public partial class ShopSettingValue
    {
        private readonly string value;

        public ShopSettingValue(string value)
        {
            this.value = value;
        }

        public bool ToBool()
        {
            return value == "1" || "true".Equals(value, StringComparison.OrdinalIgnoreCase) || "Y".Equals(value, StringComparison.OrdinalIgnoreCase);
        }

        public override string ToString()
        {
            return value ?? "";
        }
    }

    /// <summary>Customer groups of a shop: the groups in Values are taken (Exclude false) or left out (Exclude true).</summary>
    public partial class GroupMapping
    {
        public global::Utils.Tribool Exclude { get; set; }
        public List<int> Values { get; set; } = new List<int>();
        public string OrderBy { get; set; } = "kKundengruppe";

        /// <summary>
        /// Values as the inside of an SQL IN list. SQL has no empty IN list: no values give an empty subquery, which
        /// takes no group (IN) and leaves none out (NOT IN).
        /// </summary>
        public string ValuesSql => Values.Count > 0 ? string.Join(",", Values) : "SELECT kKundengruppe FROM tkundengruppe WHERE 1 = 0";
    }
}
