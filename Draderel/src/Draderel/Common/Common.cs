/*
 * Small shared helpers for the database layer: text cleaning, condition building through
 * TableObject.Quote, exception wrapping, attributes that map properties to order or customer
 * fields and to column values, a wrapper over query rows, and tolerant conversions from text and
 * database values to numbers. Number parsing uses the invariant culture, so results do not depend
 * on the machine's regional settings. QueryResults keeps the rows it is given and hands each one
 * out as a case-insensitive QueryRow.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using Draderel.Common.Database;
using Draderel.Interface;

namespace Draderel.Common.Exchange
{
    public partial interface ILogistiker
    {
    }
}

namespace Draderel.Common.Exchange.Wawi
{
    public enum EVersandSchnittstelle
    {
        Keine
    }

    public enum EDruckvorlage
    {
        Keine
    }

    public enum EEtikettenDruckenBeimVersand
    {
        Automatisch,
        Immer
    }
}

namespace Draderel.Common.Utils
{
    public static partial class StringUtils
    {
        /// <summary>The text without control characters and surrounding blanks, cut to the length.</summary>
        public static string Clean(string text, int length)
        {
            // Null counts as empty, and control characters are removed before trimming, so inner
            // tabs and line breaks vanish too: "  ab\ncd  " cleans to "abcd", and with length 3
            // the result is "abc".
            var clean = new string((text ?? "").Where(c => !char.IsControl(c)).ToArray()).Trim();
            return clean.Length > length ? clean.Substring(0, length) : clean;
        }
    }
}

namespace Draderel.Common.Util
{
    public static partial class StringUtil
    {
        /// <summary>Column = 'value' conditions joined with AND (quotes in values doubled).</summary>
        public static string BuildCriteria(Dictionary<string, string> criteria) =>
            string.Join(" AND ", criteria.Select(c => $"{TableObject.Quote(c.Key)} = '{(c.Value ?? "").Replace("\\", "\\\\").Replace("'", "''")}'"));
    }
}

namespace Draderel.Common.Helper
{
    public static partial class NewTableHelper
    {
        /// <summary>A column name quoted for the database.</summary>
        public static string Quoted(this string column) => TableObject.Quote(column);

        /// <summary>Writes the exception to the debug output.</summary>
        public static void DebugOutput(this System.Exception exception) => Debug.WriteLine(exception);
    }
}

namespace Draderel.Common.Exceptions
{
    public partial class WawiException : System.Exception
    {
        /// <summary>
        /// The wrapper carries the inner exception's message; with a null inner exception it passes
        /// a null message and has no inner exception.
        /// </summary>
        public WawiException(System.Exception inner) : base(inner?.Message, inner)
        {
        }
    }
}

namespace Draderel.Common.Mapping
{
    public enum TargetType
    {
        Order,
        Customer
    }

    /// <summary>Names the field of an order or customer a property goes to.</summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public partial class MapToAttribute : Attribute
    {
        /// <summary>
        /// The single target is stored twice, so Targets always has two entries: Order with "x"
        /// gives Targets {Order, Order}.
        /// </summary>
        public MapToAttribute(TargetType target, string name) : this(target, target, name, null)
        {
        }

        public MapToAttribute(TargetType target, TargetType second, string name) : this(target, second, name, null)
        {
        }

        /// <summary>
        /// Column may be null, which is what both shorter constructors pass.
        /// </summary>
        public MapToAttribute(TargetType target, TargetType second, string name, string column)
        {
            Targets = new[] { target, second };
            Name = name;
            Column = column;
        }

        public TargetType[] Targets { get; }
        public string Name { get; }
        public string Column { get; }
    }
}

namespace Draderel.Shared.Attribute
{
    /// <summary>A value of a column and what it means.</summary>
    [System.AttributeUsage(System.AttributeTargets.Property, AllowMultiple = true)]
    public partial class EnumAttribute : System.Attribute
    {
        public EnumAttribute(int value, string description)
        {
            Value = value;
            Description = description;
        }

        public int Value { get; }
        public string Description { get; }
    }
}

namespace Draderel.Utils.Database.Query
{
    /// <summary>The rows a DatabaseConnector.Query found.</summary>
    public partial class QueryResults
    {
        /// <summary>
        /// The list is kept as given, so Count follows later changes to it.
        /// </summary>
        private readonly List<Dictionary<string, object>> rows;

        public QueryResults(List<Dictionary<string, object>> rows)
        {
            this.rows = rows;
        }

        public int Count => rows.Count;

        /// <summary>
        /// Each access builds a new QueryRow that copies the row, so edits to a returned row do not
        /// reach the stored one. Keys that differ only in case make the copy throw an
        /// ArgumentException.
        /// </summary>
        public QueryRow this[int index] => new QueryRow(rows[index]);
    }

    public partial class QueryRow : Dictionary<string, object>
    {
        /// <summary>
        /// Keys are compared without regard to case, so row["KARTIKEL"] and row["kArtikel"] reach
        /// the same value.
        /// </summary>
        public QueryRow(IDictionary<string, object> values) : base(values, StringComparer.OrdinalIgnoreCase)
        {
        }
    }
}

namespace Draderel.Common.Database
{
    public static partial class ValueExtensions
    {
        /// <summary>The text as an int, the fallback when it is none.</summary>
        public static int ToInt(this string text, int fallback) =>
            int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value :
            decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out var number) ? (int)number : fallback;

        /// <summary>
        /// Thousands separators and exponents are accepted: "1,234.5" gives 1234.5 and "1e3" gives
        /// 1000, while null or text that does not parse gives the fallback.
        /// </summary>
        public static decimal ToDecimal(this string text, decimal fallback = 0m) =>
            decimal.TryParse(text, NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.InvariantCulture, out var value) ? value : fallback;

        /// <summary>
        /// The cast truncates toward zero, so 2.9 gives 2 and -2.9 gives -2. A value outside the
        /// int range throws an OverflowException.
        /// </summary>
        public static int ToInt(this decimal value) => (int)value;

        public static double ToDouble(this decimal value) => (double)value;

        /// <summary>
        /// Null and DBNull give null. Other values go through Convert, which rounds: "42" gives 42
        /// and the double 3.6 gives 4.
        /// </summary>
        public static long? ToInt64(this object value) => value == null || value == DBNull.Value ? (long?)null : System.Convert.ToInt64(value, CultureInfo.InvariantCulture);

        /// <summary>
        /// A null sequence counts as empty. Any reads at most the first element.
        /// </summary>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> items) => items == null || !items.Any();
    }
}
