using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Draderel.Common.Database;
using Draderel.Common.Database.MsSql;

namespace Draderel.Wawi.SQL
{
    /// <summary>
    /// A SELECT built step by step. ToList runs it with the values bound as parameters; ToMySQLString gives the
    /// statement as text (values as escaped literals) to embed as a sub-select.
    /// </summary>
    public partial class MySQLSelect
    {
        private readonly List<KeyValuePair<string, string>> columnConditions = new List<KeyValuePair<string, string>>();
        private readonly List<string> conditions = new List<string>();
        private string columns = "*";
        private string table;

        public MySQLSelect Select(string selectColumns)
        {
            columns = selectColumns;
            return this;
        }

        public MySQLSelect From(string tableName)
        {
            table = tableName;
            return this;
        }

        /// <summary>The column must hold the value (NULL: be NULL).</summary>
        public MySQLSelect Where(string column, string value)
        {
            columnConditions.Add(new KeyValuePair<string, string>(column, value));
            return this;
        }

        /// <summary>A condition as SQL text.</summary>
        public MySQLSelect Where(string condition)
        {
            conditions.Add(condition);
            return this;
        }

        public string ToMySQLString()
        {
            return Build(c => c.Value == null ? null : "'" + SchutzSql.SqlEscapeInurious(c.Value) + "'");
        }

        public List<T> ToList<T>(DatabaseConnector databaseConnector)
        {
            var values = new Dictionary<string, object>();
            return TableObject.ReadSql<T>(databaseConnector, ToSql(values), values);
        }

        /// <summary>The statement with its values as @parameters, which go into values.</summary>
        public string ToSql(IDictionary<string, object> values)
        {
            return Build(c =>
            {
                if (c.Value == null)
                {
                    return null;
                }
                var name = "s" + values.Count;
                values[name] = c.Value;
                return "@" + name;
            });
        }

        private string Build(System.Func<KeyValuePair<string, string>, string> valueOf)
        {
            var where = columnConditions.Select(c => valueOf(c) is string value ? $"{TableObject.Quote(c.Key)} = {value}" : $"{TableObject.Quote(c.Key)} IS NULL")
                .Concat(conditions).ToList();
            return $"SELECT {columns} FROM {TableObject.Quote(table)}" + (where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "");
        }
    }

    public static partial class Function
    {
        /// <summary>The number after the one the select reads (the first one: 1).</summary>
        public static long GetNextID(DatabaseConnector databaseConnector, long id, MySQLSelect select)
        {
            var values = new Dictionary<string, object>();
            var current = databaseConnector.Scalar(select.ToSql(values), values);
            return (current == null ? 0 : System.Convert.ToInt64(current)) + 1;
        }

        /// <summary>GetNextID on a connection of its own to the Wawi database with this connection string.</summary>
        public static Task<long> GetJTLNextID(string connectionString, long id, MySQLSelect select)
        {
            return Task.Run(() =>
            {
                using (var databaseConnector = new DatabaseConnector(new WawiLogin()) { ConnectionString = connectionString })
                {
                    return GetNextID(databaseConnector, id, select);
                }
            });
        }
    }

    public static partial class JTLDefaults
    {
        /// <summary>The kind of database the Wawi runs on.</summary>
        public const DatabaseType WawiType = DatabaseType.JTL;
    }
}
