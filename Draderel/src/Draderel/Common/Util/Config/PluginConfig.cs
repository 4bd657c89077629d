using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Draderel.Common.Database;
using Newtonsoft.Json.Linq;

namespace Draderel.Common.Util.Config
{
    public enum PluginConfigOptions
    {
        VersandDienstleister
    }

    /// <summary>
    /// A shop's plugin configuration, kept in the Unicorn database (pluginconfig: per shop and option a JSON object of
    /// named entries, e.g. the shipping carriers by name with their tracking URLs).
    /// </summary>
    public partial class PluginConfig
    {
        public Dictionary<PluginConfigOptions, Dictionary<string, object>> Options { get; } = new Dictionary<PluginConfigOptions, Dictionary<string, object>>();

        /// <summary>The shop's stored configuration; without one an empty configuration when create is set, else null.</summary>
        public static PluginConfig GetDefault(object plugin, object user, int shopId, bool create)
        {
            var config = new PluginConfig();
            DatabaseConnector.DoWith(unicorn =>
            {
                var rows = unicorn.ReadTable("SELECT Name, Value FROM pluginconfig WHERE ShopId = @shopId", new Dictionary<string, object> { { "shopId", shopId } });
                foreach (DataRow row in rows.Rows)
                {
                    if (Enum.TryParse(row[0].ToString(), out PluginConfigOptions option))
                    {
                        config.Options[option] = JObject.Parse(row[1] as string ?? "{}").Properties().ToDictionary(p => p.Name, p => (object)p.Value);
                    }
                }
            }, new UnicornLogin());
            return config.Options.Count > 0 || create ? config : null;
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

        /// <summary>The entries by name, each as a T (its JSON fields and properties filled).</summary>
        public Dictionary<string, T> CreateInstance<T>()
        {
            return entries.ToDictionary(e => e.Key, e => e.Value is T value ? value : JToken.FromObject(e.Value).ToObject<T>());
        }
    }
}
