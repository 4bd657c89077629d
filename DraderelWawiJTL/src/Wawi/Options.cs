using System;
using System.Collections.Concurrent;
using System.IO;

namespace Draderel.Wawi.JTL
{
    /// <summary>The Wawi's languages by their key (kSprache).</summary>
    public enum OBTATEC_WAWI_LANGUAGE
    {
        GERMAN = 1
    }
}

namespace Draderel.Wawi.JTL.Options
{
    public static class Options
    {
        /// <summary>The folder of the Wawi's own files (import folders below it).</summary>
        public static Uri WawiDirectory { get; set; } = new Uri(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "JTL-Software", "JTL-Wawi") + Path.DirectorySeparatorChar);
    }

    /// <summary>An option of the interface and its value.</summary>
    public abstract class OptionEntry
    {
        public object Value { get; private set; }

        public void SetValue(object value)
        {
            Value = value;
        }
    }

    public static class EntryHandling
    {
        private static readonly ConcurrentDictionary<Type, OptionEntry> Entries = new ConcurrentDictionary<Type, OptionEntry>();

        /// <summary>The option of that type (the same one each time).</summary>
        public static T GetEntry<T>() where T : OptionEntry, new()
        {
            return (T)Entries.GetOrAdd(typeof(T), _ => new T());
        }
    }

    public static class EntryData
    {
        /// <summary>The key of the Wawi export template of the WMS order import.</summary>
        public sealed class OExportVorlage_XmlId : OptionEntry
        {
        }
    }
}
