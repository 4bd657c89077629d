/*
 * Adds the Wawi side of ShopSettings: the marketplace, the shop referenced by ID, a name-to-int
 * map and an image-matching flag. A new settings object's shop starts as a reference with ID 0.
 */
using System.Collections.Generic;
using Draderel.Interface;

namespace Draderel.Common.Settings
{
    /// <summary>Wawi-side settings of a shop.</summary>
    public partial class ShopSettings
    {
        public Marketplaces marketplace { get; set; }
        public ShopReference shop { get; set; } = new ShopReference();
        public Dictionary<string, int> customerSpecificAttributBilderZuordnung { get; set; }
        public bool onlyMatchingImages { get; set; }
    }

    public partial class ShopReference
    {
        public int ID { get; set; }
    }
}
