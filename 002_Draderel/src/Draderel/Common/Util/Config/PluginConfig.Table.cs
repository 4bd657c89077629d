using System.Collections.Generic;
using System.Linq;

namespace Draderel.Common.Util.Config
{
    public enum PluginConfigOptions
    {
        VersandDienstleister
    }

    /// <summary>A shop's plugin configuration: per option, named entries (e.g. the shipping carriers by code).</summary>
    public partial class PluginConfig
    {
        private static readonly Dictionary<int, PluginConfig> Shops = new Dictionary<int, PluginConfig>();

        public Dictionary<PluginConfigOptions, Dictionary<string, object>> Options { get; } = new Dictionary<PluginConfigOptions, Dictionary<string, object>>();

        /// <summary>The configuration of the shop (created empty the first time when create is set).</summary>
        public static PluginConfig GetDefault(object plugin, object user, int shopId, bool create)
        {
            lock (Shops)
            {
                if (!Shops.TryGetValue(shopId, out var config) && create)
                {
                    Shops[shopId] = config = new PluginConfig();
                }
                return config;
            }
        }

        public PluginConfigEntry Get(PluginConfigOptions option)
        {
            if (!Options.TryGetValue(option, out var entries))
            {
                Options[option] = entries = new Dictionary<string, object>();
            }
            return new PluginConfigEntry(entries);
        }
    }

    public partial class PluginConfigEntry
    {
        private readonly Dictionary<string, object> entries;

        public PluginConfigEntry(Dictionary<string, object> entries)
        {
            this.entries = entries;
        }

        /// <summary>The entries of type T by name.</summary>
        public Dictionary<string, T> CreateInstance<T>()
        {
            return entries.Where(e => e.Value is T).ToDictionary(e => e.Key, e => (T)e.Value);
        }
    }
}
