using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Draderel.Tools.Database;
using Draderel.Utils.Database.Query;
using MySqlConnector;

namespace Draderel.Common.Database
{
    /// <summary>
    /// The query members the NewTable generation calls: each runs the given SQL with its values bound as parameters
    /// ({0} placeholders and name/value pairs become @parameters). A connector runs one command at a time.
    /// </summary>
    public partial class DatabaseConnector
    {
        private QueryState lastQuery;

        /// <summary>The error of the last InsertDatabase, null when it succeeded.</summary>
        public System.Exception LastException { get; set; }

        /// <summary>The key the last InsertDatabase generated.</summary>
        public long LastInsertId { get; set; }

        public DatabaseConnector Executer() => this;

        public DatabaseConnector Database => this;

        internal T Locked<T>(Func<T> action)
        {
            lock (this)
            {
                return action();
            }
        }

        /// <summary>The result rows as column/value pairs (NULL as null).</summary>
        public List<Dictionary<string, object>> Records(string sql, IDictionary<string, object> values = null)
        {
            lock (this)
            {
                var rows = new List<Dictionary<string, object>>();
                using (var command = CreateCommand(sql, values))
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                        for (var i = 0; i < reader.FieldCount; i++)
                        {
                            row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                        }
                        rows.Add(row);
                    }
                }
                return rows;
            }
        }

        /// <summary>Name/value pairs ("@name", value, ...) as parameters.</summary>
        private static Dictionary<string, object> Pairs(object[] nameValuePairs)
        {
            var values = new Dictionary<string, object>();
            for (var i = 0; i + 1 < nameValuePairs.Length; i += 2)
            {
                values[nameValuePairs[i].ToString()] = nameValuePairs[i + 1];
            }
            return values;
        }

        /// <summary>A text with {0}, {1}, ... placeholders, the arguments bound in their place.</summary>
        internal static string Placeholders(string format, object[] args, Dictionary<string, object> values)
        {
            return Regex.Replace(format, @"\{(\d+)\}", m =>
            {
                values["f" + m.Groups[1].Value] = args[int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture)];
                return "@f" + m.Groups[1].Value;
            });
        }

        public string ColumnString(string sql, Dictionary<string, object> values) => Locked(() => Scalar(sql, values))?.ToString();

        public List<object[]> GetValues(string format, params object[] args)
        {
            var values = new Dictionary<string, object>();
            var sql = Placeholders(format, args, values);
            return Records(sql, values).Select(r => r.Values.ToArray()).ToList();
        }

        public string ExecuteScalarString(string sql, params object[] nameValuePairs) => Locked(() => Scalar(sql, Pairs(nameValuePairs)))?.ToString();

        public int ExecuteScalarInt(string sql, params object[] nameValuePairs) =>
            System.Convert.ToInt32(Locked(() => Scalar(sql, Pairs(nameValuePairs))) ?? 0, CultureInfo.InvariantCulture);

        public int ExecuteNonQuery(string sql, params object[] nameValuePairs) => Locked(() => Execute(sql, Pairs(nameValuePairs)));

        public object ExecuteScalar(string sql, params SqlParameter[] parameters) =>
            Locked(() => Scalar(sql, parameters.ToDictionary(p => p.ParameterName, p => p.Value)));

        /// <summary>A command with its parameters filled by the caller; ExecuteScalar and the like run it.</summary>
        public MySqlCommand Command(string sql, Action<MySqlParameterCollection> parameters)
        {
            var command = CreateCommand(sql);
            parameters?.Invoke(command.Parameters);
            return command;
        }

        /// <summary>Runs the statement with the parameters the callback adds; its rows come back as a table.</summary>
        public DataTable GetData(string sql, Action<CommandWithParameters, DataParameter> parameters)
        {
            var command = new CommandWithParameters();
            parameters?.Invoke(command, new DataParameter());
            return Locked(() => ReadTable(sql, command.Values));
        }

        /// <summary>The id of the company (tFirma) this Wawi works for: its first.</summary>
        public int GetCompanyId() => System.Convert.ToInt32(Locked(() => Scalar("SELECT MIN(kFirma) FROM tFirma")) ?? 0, CultureInfo.InvariantCulture);

        /// <summary>The row of the table class whose column has the value, null when there is none.</summary>
        public object SelectRow(Type type, ComparisonType comparison, string column, object value)
        {
            var row = (TableObject)Activator.CreateInstance(type);
            row.Bind(this);
            var record = Records($"SELECT * FROM {TableObject.Quote(row.TableName)} WHERE {TableObject.Quote(row.ColumnOf(column))} = @value LIMIT 1",
                new Dictionary<string, object> { { "value", comparison == ComparisonType.INT_VALUE ? (object)System.Convert.ToInt64(value, CultureInfo.InvariantCulture) : value } }).FirstOrDefault();
            if (record == null)
            {
                return null;
            }
            row.Load(record);
            return row;
        }

        public void Insert<T>(Func<T> create) where T : TableObject => create().Insert(this);

        /// <summary>CYLATRO: inserts the row and gives its generated key.</summary>
        public int InsertAndGetId(TableObject row)
        {
            row.Insert(this);
            return (int)row.KeyValue;
        }

        /// <summary>CYLATRO: the int in the column of the first row that meets the criteria, -1 when there is none.</summary>
        public int GetIntByCriteria(string column, string table, string criteria)
        {
            var value = Locked(() => Scalar($"SELECT {TableObject.Quote(column)} FROM {TableObject.Quote(table)} WHERE {criteria} LIMIT 1"));
            return value == null ? -1 : System.Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        /// <summary>The rows of the table that meet the condition (SQL).</summary>
        public QueryResults Query(string table, string where) =>
            new QueryResults(Records($"SELECT * FROM {TableObject.Quote(table)}" + (string.IsNullOrWhiteSpace(where) ? "" : " WHERE " + where)));

        public IEnumerable<T> Objects<T>() where T : TableObject, new() => TableObject.ReadObjects<T>(this);

        public IEnumerable<T> GetList<T>(Func<T, bool> predicate) where T : TableObject, new() => Objects<T>().Where(predicate).ToList();

        /// <summary>Rows of the template's table; where is SQL (with WHERE) whose @names come as name/value pairs.</summary>
        public List<T> ExecuteList<T>(T template, string where, params object[] nameValuePairs) where T : TableObject, new() =>
            TableObject.ReadObjects<T>(this, where, Pairs(nameValuePairs));

        /// <summary>Runs the query; its rows stay here as the last query, for the query's own DataContainer and WithQuery.</summary>
        public QueryState ExecuteQuery(string table, string where, params object[] nameValuePairs)
        {
            var sql = $"SELECT * FROM {TableObject.Quote(table)} {where}";
            return lastQuery = new QueryState(Records(sql, Pairs(nameValuePairs)));
        }

        /// <summary>The current row of the last ExecuteQuery, null when it found none.</summary>
        internal IDictionary<string, object> LastQueryRow => lastQuery?.DataContainer.GetRow(lastQuery.Index);

        /// <summary>Conditions on the columns of a table class's table: Row()["col"].EQ(value), then ReadAll/ReadSingle.</summary>
        public RowQuery Row() => new RowQuery(this);

        /// <summary>The first row that meets the condition; Result is the value of its column at the given position.</summary>
        public QueryDataResult QueryDataRow<T>(Condition condition, int number) where T : TableObject, new()
        {
            var row = TableObject.Get<T>(this, condition, null, 1).FirstOrDefault();
            if (row == null)
            {
                return null;
            }
            var values = row.Row.Values.ToList();
            return new QueryDataResult { Result = number < values.Count ? values[number]?.ToString() : null };
        }
    }

    public partial class QueryDataResult
    {
        public string Result { get; set; }
    }

    /// <summary>The rows of an ExecuteQuery and the position of the current one.</summary>
    public partial class QueryState
    {
        public QueryState(List<Dictionary<string, object>> rows)
        {
            DataContainer = new DataContainer(rows);
        }

        public DataContainer DataContainer { get; }

        public int Index { get; set; }
    }

    public partial class DataContainer
    {
        private readonly List<Dictionary<string, object>> rows;

        public DataContainer(List<Dictionary<string, object>> rows)
        {
            this.rows = rows;
        }

        public int Count => rows.Count;

        public IDictionary<string, object> GetRow(int index) => index >= 0 && index < rows.Count ? rows[index] : null;
    }

    /// <summary>Equality conditions on columns, then the rows of a table class that meet them all.</summary>
    public partial class RowQuery
    {
        private readonly DatabaseConnector databaseConnector;
        private readonly Condition condition = new Condition();

        public RowQuery(DatabaseConnector databaseConnector)
        {
            this.databaseConnector = databaseConnector;
        }

        public RowCondition this[string column] => new RowCondition(condition, column);

        public List<T> ReadAll<T>() where T : TableObject, new() => TableObject.Get<T>(databaseConnector, condition).ToList();

        public T ReadSingle<T>() where T : TableObject, new() => TableObject.Get<T>(databaseConnector, condition, null, 1).FirstOrDefault();
    }

    public partial class RowCondition
    {
        private readonly Condition condition;
        private readonly string column;

        public RowCondition(Condition condition, string column)
        {
            this.condition = condition;
            this.column = column;
        }

        public void EQ(object value) => condition.Add(column, value);
    }

    /// <summary>Collects the parameters GetData's callback adds.</summary>
    public partial class CommandWithParameters
    {
        public Dictionary<string, object> Values { get; } = new Dictionary<string, object>();

        public void AddParameter(string name, object value) => Values[name] = value;
    }

    public partial class DataParameter
    {
    }

    /// <summary>The rows of a table class's table, queried with SQL conditions.</summary>
    public partial class DataStore<T> where T : TableObject, new()
    {
        private readonly DatabaseConnector databaseConnector;

        public DataStore(DatabaseConnector databaseConnector)
        {
            this.databaseConnector = databaseConnector;
        }

        public List<T> Find(string where) => TableObject.ReadObjects<T>(databaseConnector, where);

        /// <summary>The first row that meets the condition; its {0}, {1}, ... are the arguments, bound as parameters.</summary>
        public T FirstOrDefault(string format, params object[] args)
        {
            var values = new Dictionary<string, object>();
            var where = DatabaseConnector.Placeholders(format, args, values);
            return TableObject.ReadObjects<T>(databaseConnector, where, values, "LIMIT 1").FirstOrDefault();
        }
    }

    public static partial class TestConnect
    {
        public static DataStore<T> GetStore<T>(DatabaseConnector databaseConnector) where T : TableObject, new() => new DataStore<T>(databaseConnector);
    }
}
