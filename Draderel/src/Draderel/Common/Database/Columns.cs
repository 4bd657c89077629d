using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace Draderel.Common.Database
{
    /// <summary>Column kinds of the AddColumn registration; Nullable marks a column that may hold NULL.</summary>
    [Flags]
    public enum ColumnFlag
    {
        Int = 1,
        VarChar = 2,
        Text = 4,
        Double = 8,
        TinyInt = 16,
        SmallInt = 32,
        Nullable = 64
    }

    /// <summary>Ignore: a column without a value is left out of inserts and updates (the table keeps its own value).</summary>
    public enum NullHandling
    {
        Include,
        Ignore
    }

    /// <summary>The kind of database behind a connector: the JTL-Wawi database or one of the product's own.</summary>
    public enum DatabaseType
    {
        MySql,
        JTL
    }

    public enum ComparisonOperator
    {
        Equals,
        GreaterOrEqualThan,
        IsEmptyOrNull
    }

    /// <summary>Column types of the Add registration (its SQL definition says the rest).</summary>
    public enum WawiTableColumnType
    {
        Long,
        String
    }

    /// <summary>A condition on the column that a column enum member names (Id: the key column).</summary>
    public partial class WhereCondition
    {
        public WhereCondition(System.Enum column, ComparisonOperator comparison, object value)
        {
            Column = column;
            Comparison = comparison;
            Value = value;
        }

        public System.Enum Column { get; }
        public ComparisonOperator Comparison { get; }
        public object Value { get; }

        /// <summary>The condition as SQL on the template's table; its value goes into values as @w{index}.</summary>
        public string ToSql(TableObject template, int index, IDictionary<string, object> values)
        {
            var column = TableObject.Quote(template.ColumnOfProperty(Column.ToString()));
            values["w" + index] = Value;
            switch (Comparison)
            {
                case ComparisonOperator.GreaterOrEqualThan:
                    return $"{column} >= @w{index}";
                case ComparisonOperator.IsEmptyOrNull:
                    return $"({column} IS NULL OR {column} = '')";
                default:
                    return $"{column} = @w{index}";
            }
        }
    }

    /// <summary>The row that a select fills (TableObject.ColumnFilter).</summary>
    public partial class RowFilter
    {
        public RowFilter(TableObject row)
        {
            Row = row;
        }

        public TableObject Row { get; }
    }

    public static partial class SelectExecuteMethod
    {
        /// <summary>
        /// Reads the row at the given index of those that fit the condition into the filter's row; each ? of the
        /// condition takes the value of the next argument, bound as a parameter. False when there is no such row.
        /// </summary>
        public static bool GetResult(DatabaseConnector databaseConnector, string table, RowFilter filter, string where, int index, params Func<object>[] args)
        {
            var values = new Dictionary<string, object>();
            var parts = where.Split('?');
            var condition = parts[0];
            for (var i = 1; i < parts.Length; i++)
            {
                values["a" + i] = args[i - 1]();
                condition += "@a" + i + parts[i];
            }
            var sql = $"SELECT * FROM {TableObject.Quote(table)} WHERE {condition} LIMIT {index}, 1";
            using (var command = databaseConnector.CreateCommand(sql, values))
            using (var reader = command.ExecuteReader())
            {
                if (!reader.Read())
                {
                    return false;
                }
                filter.Row.FillFrom(reader);
                filter.Row.SourceConnector = databaseConnector;
                return true;
            }
        }
    }

    /// <summary>Column names of the Wawi tables that code names by constant.</summary>
    public static partial class Column
    {
        public static class Pk
        {
            public const string Nr = "cNr";
        }
    }

    public static partial class DatabaseExtensions
    {
        public static string ToMySqlFormat(this DateTime value)
        {
            return value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public static DateTime? ReadMySqlFormat(this string value)
        {
            return string.IsNullOrWhiteSpace(value) ? (DateTime?)null : DateTime.ParseExact(value, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>The column's value as T; as text in the current culture, the one its callers parse it back with.</summary>
        public static T Fetch<T>(this DataRow row, string column)
        {
            return typeof(T) == typeof(string) && row[column] is IFormattable value ? (T)(object)value.ToString(null, CultureInfo.CurrentCulture) : (T)TableObject.ChangeType(row[column], typeof(T));
        }

        /// <summary>The row of T whose key is this id (null if there is none).</summary>
        public static T QueryFirst<T>(this long id, DatabaseConnector databaseConnector) where T : TableObject, new()
        {
            return TableObject.ReadById<T>(databaseConnector, id);
        }

        /// <summary>The rows of TRow with this key (and the filter's column values), as key -> value.</summary>
        public static Dictionary<TKey, string> Query<TRow, TKey>(this long id, DatabaseConnector databaseConnector, object filter,
            Func<TRow, string> key, Func<string, TKey> keyOf, Func<TRow, string> value) where TRow : TableObject, new()
        {
            var values = new Dictionary<string, object> { { "id", id } };
            var where = TableObject.Quote(new TRow().KeyColumn.Name) + " = @id" + string.Concat(Conditions(filter, values).Select(c => " AND " + c));
            return TableObject.ReadRows<TRow>(databaseConnector, where, values).ToDictionary(row => keyOf(key(row)), value);
        }

        /// <summary>One "column = @value" condition per property of an object such as new { kMerkmal = 5 }.</summary>
        public static IEnumerable<string> Conditions(object filter, IDictionary<string, object> values)
        {
            if (filter == null)
            {
                yield break;
            }
            foreach (var property in filter.GetType().GetProperties())
            {
                var name = "q" + values.Count;
                values[name] = property.GetValue(filter);
                yield return $"{TableObject.Quote(property.Name)} = @{name}";
            }
        }
    }
}
