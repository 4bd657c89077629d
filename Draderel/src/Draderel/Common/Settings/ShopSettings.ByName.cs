using System.Collections.Generic;

namespace Draderel.Common.Settings
{
    /// <summary>A shop's settings by name.</summary>
    public partial class ShopSettings
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public string this[string name]
        {
            get => values.TryGetValue(name, out var value) ? value : null;
            set => values[name] = value;
        }
    }

    /// <summary>Names of shop settings.</summary>
    public static partial class Setting
    {
        /// <summary>The main shipping method (kVersandArt).</summary>
        public const string MainShippingId = "MainShippingId";

        /// <summary>Followed by a customer's shipping id: the shipping method for that customer.</summary>
        public const string CustomerShippingPrefix = "CustomerShipping";
    }
}
