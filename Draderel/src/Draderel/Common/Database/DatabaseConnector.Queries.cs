using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Reflection;
using Draderel.Common.Database.MsSql;
using MySqlConnector;

namespace Draderel.Common.Database
{
    /// <summary>
    /// The queries and writes that the Wawi table classes call on a connector. Values always travel as
    /// parameters; SQL text that the code gives is run as written (on a Wawi login through SqlServerDialect).
    /// </summary>
    public partial class DatabaseConnector
    {
        private ConnectorSettings settings;

        /// <summary>Set when the rows are written through Dapper; then a table's own pre-insert step runs.</summary>
        public bool UseDapper { get; set; }

        public DatabaseType Type => Login is WawiLogin ? DatabaseType.JTL : DatabaseType.MySql;

        public ConnectorSettings Settings =>
            settings ?? (settings = new ConnectorSettings { Databasename = new MySqlConnectionStringBuilder(ConnectionString).Database });

        /// <summary>The user (kBenutzer) that works through this connector.</summary>
        public int User { get; set; }

        public DatabaseConnector WawiDb => this;

        public DatabaseConnector Wawi_Backend => this;

        public DataController DataController => new DataController(this);

        /// <summary>A connection of the given kind for single statements (each opens and closes its own connection).</summary>
        public static QueryConnector Create(DatabaseType type)
        {
            return new QueryConnector(type == DatabaseType.JTL ? (DatabaseLogin)new WawiLogin() : new UnicornLogin());
        }

        public QueryCommand CreateQuery(string sql)
        {
            return new QueryCommand(ReadTable(sql));
        }

        /// <summary>The rows of T's table for which the filter holds; q[name] is the row's property of that name.</summary>
        public List<T> Query<T>(Func<QueryFilterRow, bool> filter)
        {
            return TableObject.ReadSql<T>(this, "SELECT * FROM " + TableObject.Quote(TableObject.TableOf(typeof(T))))
                .Where(row => filter(new QueryFilterRow(row))).ToList();
        }

        /// <summary>Runs the SQL and hands its records to the reader (Count, Read, and the current record as IDataRecord).</summary>
        public TResult Query<TResult>(string sql, Func<QueryRecords, TResult> read)
        {
            using (var records = new QueryRecords(ReadTable(sql)))
            {
                return read(records);
            }
        }

        /// <summary>The T1 rows that meet a T2 row for which both conditions hold (once per such T2 row), each as a JoinedRow.</summary>
        public List<dynamic> JoinQuery<T1, T2>(Func<T1, T2, bool> on, Func<T1, T2, bool> where)
        {
            var right = Query<T2>(q => true);
            return Query<T1>(q => true).SelectMany(a => right.Where(b => on(a, b) && where(a, b)).Select(b => (dynamic)new JoinedRow(a))).ToList();
        }

        public List<dynamic> JoinQuery<T1, T2, T3>(Func<T1, T2, T3, bool> on, Func<T1, T2, T3, bool> where)
        {
            var second = Query<T2>(q => true);
            var third = Query<T3>(q => true);
            return Query<T1>(q => true)
                .SelectMany(a => second.SelectMany(b => third.Where(c => on(a, b, c) && where(a, b, c))).Select(c => (dynamic)new JoinedRow(a))).ToList();
        }

        /// <summary>
        /// Runs the SQL: a list gets one element per record, any other type the first record (a value type or
        /// string: its first field). False when there is no record.
        /// </summary>
        public bool Read<T>(string sql, out T result)
        {
            var element = TableObject.ListElement(typeof(T));
            if (element != null)
            {
                var list = (System.Collections.IList)Activator.CreateInstance(typeof(T));
                using (var command = CreateCommand(sql))
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        list.Add(TableObject.FromRecord(element, reader, this));
                    }
                }
                result = (T)list;
                return list.Count > 0;
            }
            result = TableObject.ReadSql<T>(this, sql).FirstOrDefault();
            return result != null;
        }

        /// <summary>The rows of T that fit every condition.</summary>
        public List<T> Read<T>(params WhereCondition[] conditions) where T : TableObject, new()
        {
            var template = new T();
            var values = new Dictionary<string, object>();
            var where = string.Join(" AND ", conditions.Select((c, i) => c.ToSql(template, i, values)));
            return TableObject.ReadRows<T>(this, where, values);
        }

        public IEnumerable<T> ReadList<T>(string sql)
        {
            return TableObject.ReadSql<T>(this, sql);
        }

        /// <summary>The database server's own value of type T (for Version: the server's version).</summary>
        public T ReadValue<T>()
        {
            var text = Scalar("SELECT VERSION()")?.ToString() ?? "";
            if (typeof(T) == typeof(Version))
            {
                return (T)(object)new Version(new string(text.TakeWhile(c => char.IsDigit(c) || c == '.').ToArray()));
            }
            return (T)TableObject.ChangeType(text, typeof(T));
        }

        /// <summary>The rows of T's table that fit the condition (SQL text).</summary>
        public IEnumerable<T> SelectEntries<T>(string where)
        {
            return TableObject.ReadSql<T>(this, $"SELECT * FROM {TableObject.Quote(TableObject.TableOf(typeof(T)))} WHERE {where}");
        }

        /// <summary>The rows of T's table that fit the query's conditions, at most its limit.</summary>
        public IEnumerable<T> GetData<T>(QObject query)
        {
            var values = new Dictionary<string, object>();
            return TableObject.ReadSql<T>(this, $"SELECT * FROM {TableObject.Quote(TableObject.TableOf(typeof(T)))}" + query.ToSql(values), values);
        }

        public void Insert(TableObject row)
        {
            row.InsertRow(this);
            row.SourceConnector = this;
        }

        /// <summary>Inserts the row with further column values (name -> value) that the action sets.</summary>
        public void Insert(TableObject row, Action<IDictionary<string, object>> setValues)
        {
            var extra = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            setValues(extra);
            var maps = row.ColumnMaps;
            var registered = maps.ToList();
            try
            {
                foreach (var value in extra)
                {
                    var content = value.Value;
                    row.MapColumn(value.Key, content?.GetType(), () => content, null);
                }
                Insert(row);
            }
            finally
            {
                maps.Clear();
                registered.ForEach(maps.Add);
            }
        }

        /// <summary>Sets the columns that the SET clause names on the row with the row's key.</summary>
        public int Update(TableObject row, string setClause)
        {
            var key = row.KeyColumn ?? throw new DatabaseException($"{row.GetType().Name} has no key column");
            return Execute($"UPDATE {TableObject.Quote(row.TableName)} SET {setClause} WHERE {TableObject.Quote(key.Name)} = @key",
                new Dictionary<string, object> { { "key", row.KeyValue } });
        }

        public int Update(string sql)
        {
            return Execute(sql);
        }

        /// <summary>Writes the row: updates the row with its key if there is one, else inserts it.</summary>
        public void Save(object row)
        {
            var table = (TableObject)row;
            var key = table.KeyColumn;
            var saved = table.KeyValue > 0 && (table.ColumnMaps.Any(c => c != key && c.Getter != null)
                ? table.UpdateRow(this) > 0
                : Convert.ToInt64(Scalar($"SELECT COUNT(*) FROM {TableObject.Quote(table.TableName)} WHERE {TableObject.Quote(key.Name)} = @key",
                    new Dictionary<string, object> { { "key", table.KeyValue } })) > 0);
            if (!saved)
            {
                table.InsertRow(this);
            }
            table.SourceConnector = this;
        }

        /// <summary>Runs a statement (a batch may hold several), with the values its @names stand for.</summary>
        public int ExecuteNonQueryText(string sql, Dictionary<string, object> values = null)
        {
            return Execute(sql, values);
        }

        public object ExecuteScalarText(string sql)
        {
            return Scalar(sql);
        }

        public DataTable QueryRows(string sql, Dictionary<string, object> values = null)
        {
            return ReadTable(sql, values);
        }

        /// <summary>The row as the table class it is assigned to.</summary>
        public dynamic CreateObject(DataRow row)
        {
            return new RowObject(row, this);
        }

        /// <summary>Every row of T's table.</summary>
        public T[] ExecuteTable<T>() where T : TableObject, new()
        {
            return TableObject.ReadRows<T>(this).ToArray();
        }

        /// <summary>Runs the action in one transaction: committed when it ends, rolled back when it throws.</summary>
        public void RunInTransaction(Action action)
        {
            Execute("START TRANSACTION");
            try
            {
                action();
                Execute("COMMIT");
            }
            catch
            {
                Execute("ROLLBACK");
                throw;
            }
        }
    }

    public partial class ConnectorSettings
    {
        public string Databasename { get; set; }
        public CatfishSettings Catfish { get; } = new CatfishSettings();
    }

    public partial class CatfishSettings
    {
        public CatfishAddresses Addresses { get; } = new CatfishAddresses();
    }

    public partial class CatfishAddresses
    {
        /// <summary>The shop's main web address.</summary>
        public string primary { get; set; }
    }

    /// <summary>A record that becomes a table class on conversion to that class.</summary>
    public class RowObject : DynamicObject
    {
        private readonly DataRow row;
        private readonly DatabaseConnector connector;

        public RowObject(DataRow row, DatabaseConnector connector)
        {
            this.row = row;
            this.connector = connector;
        }

        public override bool TryConvert(ConvertBinder binder, out object result)
        {
            var table = (TableObject)Activator.CreateInstance(binder.Type);
            table.FillFrom(row);
            table.SourceConnector = connector;
            result = table;
            return true;
        }
    }

    public partial class DataController
    {
        public DataController(DatabaseConnector connector)
        {
            Current = new DataContext { UserId = connector.User };
        }

        public DataContext Current { get; }
    }

    public partial class DataContext
    {
        public int UserId { get; set; }
    }

    /// <summary>Single statements on a login of their own.</summary>
    public partial class QueryConnector
    {
        private readonly DatabaseLogin login;

        public QueryConnector(DatabaseLogin login)
        {
            this.login = login;
        }

        public QueryResult Execute(string sql, Dictionary<string, object> values)
        {
            using (var databaseConnector = new DatabaseConnector(login))
            {
                var table = databaseConnector.ReadTable(sql, values);
                return new QueryResult
                {
                    Rows = table.Rows.Cast<DataRow>()
                        .Select(r => (IDictionary<string, object>)table.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName, c => r[c]))
                        .ToList()
                };
            }
        }
    }

    public partial class QueryResult
    {
        public List<IDictionary<string, object>> Rows { get; set; }
    }

    public partial class QueryCommand : IDisposable
    {
        private readonly DataTable table;

        public QueryCommand(DataTable table)
        {
            this.table = table;
        }

        public IEnumerable<DataRow> Result => table.Rows.Cast<DataRow>();

        public void Dispose()
        {
            table.Dispose();
        }
    }

    /// <summary>A row in a query filter: q[name] is the value of the row's property of that name.</summary>
    public partial class QueryFilterRow
    {
        private readonly object row;

        public QueryFilterRow(object row)
        {
            this.row = row;
        }

        public dynamic this[string name]
        {
            get
            {
                var property = TableObject.MostDerivedProperty(row.GetType(), name) ?? TableObject.MostDerivedProperty(row.GetType(), name, BindingFlags.IgnoreCase);
                if (property != null)
                {
                    return property.GetValue(row);
                }
                var column = (row as TableObject)?.ColumnMaps.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
                if (column?.Getter == null)
                {
                    throw new DatabaseException($"{row.GetType().Name} has no {name}");
                }
                return column.Getter();
            }
        }
    }

    /// <summary>The records of a query; while Read runs, this is the current record.</summary>
    public partial class QueryRecords : IDataRecord, IDisposable
    {
        private readonly DataTable table;
        private DataTableReader reader;

        public QueryRecords(DataTable table)
        {
            this.table = table;
            reader = table.CreateDataReader();
        }

        public int Count => table.Rows.Count;

        /// <summary>Calls read once per record, with this positioned on that record.</summary>
        public IEnumerable<T> Read<T>(Func<T> read)
        {
            var results = new List<T>();
            reader = table.CreateDataReader();
            while (reader.Read())
            {
                results.Add(read());
            }
            return results;
        }

        public void Dispose()
        {
            reader.Dispose();
            table.Dispose();
        }

        public int FieldCount => reader.FieldCount;
        public object this[int i] => reader[i];
        public object this[string name] => reader[name];
        public bool GetBoolean(int i) => reader.GetBoolean(i);
        public byte GetByte(int i) => reader.GetByte(i);
        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length) => reader.GetBytes(i, fieldOffset, buffer, bufferoffset, length);
        public char GetChar(int i) => reader.GetChar(i);
        public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length) => reader.GetChars(i, fieldoffset, buffer, bufferoffset, length);
        public IDataReader GetData(int i) => reader.GetData(i);
        public string GetDataTypeName(int i) => reader.GetDataTypeName(i);
        public DateTime GetDateTime(int i) => reader.GetDateTime(i);
        public decimal GetDecimal(int i) => reader.GetDecimal(i);
        public double GetDouble(int i) => reader.GetDouble(i);
        public Type GetFieldType(int i) => reader.GetFieldType(i);
        public float GetFloat(int i) => reader.GetFloat(i);
        public Guid GetGuid(int i) => reader.GetGuid(i);
        public short GetInt16(int i) => reader.GetInt16(i);
        public int GetInt32(int i) => reader.GetInt32(i);
        public long GetInt64(int i) => reader.GetInt64(i);
        public string GetName(int i) => reader.GetName(i);
        public int GetOrdinal(string name) => reader.GetOrdinal(name);
        public string GetString(int i) => reader.GetString(i);
        public object GetValue(int i) => reader.GetValue(i);
        public int GetValues(object[] values) => reader.GetValues(values);
        public bool IsDBNull(int i) => reader.IsDBNull(i);
    }
}
