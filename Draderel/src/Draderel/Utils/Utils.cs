/*
 * Gathers small helpers: the documents folder, a data record as a typed object, a stand-alone
 * flag, a negated substring test, one shared logger that puts the topic before the message, and a
 * three-valued bool.
 */
using System;
using System.Data;
using Draderel.Common.Database;
using Draderel.Common.Logging;

namespace Draderel.Utils
{
    public static partial class NativeDllLoader
    {
        /// <summary>The user's documents folder.</summary>
        public static string FindMyDocumentsDirectory()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        }
    }

    public static partial class Convert
    {
        /// <summary>The record as T (a table class through its columns, else through its properties).</summary>
        public static T GetRecord<T>(IDataRecord record)
        {
            // The cast throws InvalidCastException when FromRecord's object isn't a T.
            return (T)TableObject.FromRecord(typeof(T), record);
        }
    }

    public static partial class StartUpHelper
    {
        /// <summary>Whether the program runs on its own, without the service around it.</summary>
        public static bool IsRunningStandAlone { get; set; }
    }

    public static partial class StringExtensions
    {
        public static bool NotContains(this string text, string value)
        {
            // A null text throws NullReferenceException.
            return !text.Contains(value);
        }
    }

    public partial class LogHelper
    {
        /// <summary>
        /// Created once with the type, so Instance always returns this same object.
        /// </summary>
        private static readonly LogHelper Log = new LogHelper();

        public static LogHelper Instance()
        {
            return Log;
        }

        public void Info(string message, string topic)
        {
            // Example: Info("started", "Sync") logs "Sync: started".
            LogCreator.Instance.Info(topic + ": " + message);
        }
    }
}

namespace Utils
{
    public enum Tribool
    {
        /// <summary>
        /// False is 0, so default(Tribool) is False, not Unknown.
        /// </summary>
        False,
        True,
        Unknown
    }

    public static partial class TriboolConverter
    {
        public static Tribool FromBool(bool value)
        {
            // Never yields Unknown.
            return value ? Tribool.True : Tribool.False;
        }
    }
}
