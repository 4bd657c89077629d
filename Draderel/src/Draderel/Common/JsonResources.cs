/*
 * Reads a JSON object embedded in this assembly and returns its top-level properties with keys
 * that match regardless of case.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Draderel.Common
{
    public partial class JsonResources
    {
        /// <summary>The JSON object of the resource NAME.json as column/value pairs (names in any case).</summary>
        private static IDictionary<string, object> Load(string name)
        {
            // The name must be the full manifest name without ".json". A missing resource throws
            // InvalidOperationException instead of yielding a null stream.
            using (var stream = typeof(JsonResources).Assembly.GetManifestResourceStream(name + ".json")
                                ?? throw new InvalidOperationException($"No resource {name}.json"))
            using (var reader = new StreamReader(stream))
            {
                // Copying with OrdinalIgnoreCase makes "ID" and "id" the same key, so JSON keys
                // that differ only in case make this copy throw ArgumentException.
                return new Dictionary<string, object>(JsonConvert.DeserializeObject<Dictionary<string, object>>(reader.ReadToEnd()), StringComparer.OrdinalIgnoreCase);
            }
        }
    }
}
