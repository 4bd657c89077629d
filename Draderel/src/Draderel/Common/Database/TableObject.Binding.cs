using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Draderel.Interface;
using Draderel.Tools.Database;

namespace Draderel.Common.Database
{
    /// <summary>
    /// The API the NewTable generation of table classes (Draderel.Wawi.JTL.NewTable, CYLATRO) declares on its base:
    /// a value store for the column-keyed property styles, the registration styles (each ends in MapColumn), and
    /// rows read, inserted, updated and deleted through a connector. Names given as property names or without the
    /// table's column prefix (kArtikel, cName, ...) are matched to the table's real columns when the row meets its
    /// database (Bind); a class that registers nothing maps every column of its table.
    /// </summary>
    public abstract partial class TableObject
    {
        private static readonly ConcurrentDictionary<string, TableSchema> Schemas = new ConcurrentDictionary<string, TableSchema>();
        private Dictionary<string, object> values;
        private DatabaseConnector boundConnector;
        private List<Dictionary<string, object>> results;
        private int resultIndex;
        private List<Tuple<string, object, char>> conditions = new List<Tuple<string, object, char>>();
        private Dictionary<string, TableColumnMap> propertyMaps = new Dictionary<string, TableColumnMap>(StringComparer.OrdinalIgnoreCase);
        private HashSet<TableColumnMap> storeMaps = new HashSet<TableColumnMap>();
        private ColumnCollection columnCollection;

        /// <summary>Length of a registered string column when none is given.</summary>
        protected const int LimitString = 255;

        public DateTime Timestamp { get; set; }

        /// <summary>The row as column/value pairs (what a query's DataContainer hands out).</summary>
        public IDictionary<string, object> Row
        {
            get => Values;
            set
            {
                SetValues(value);
                foreach (var column in ColumnMaps.Where(c => c.Setter != null && value != null))
                {
                    // the column itself, else one with its name behind a prefix (cName for Name)
                    var name = value.Keys.FirstOrDefault(k => string.Equals(k, column.Name, StringComparison.OrdinalIgnoreCase))
                               ?? value.Keys.FirstOrDefault(k => IsPrefixed(k, column.Name));
                    if (name != null)
                    {
                        // the value store keeps the value as read (NULL stays null); its getters convert
                        column.Setter(storeMaps.Contains(column) ? value[name] : ChangeType(value[name], column.Type));
                    }
                }
            }
        }

        /// <summary>Takes the values into the value store only (the registered columns are not touched).</summary>
        protected internal void SetValues(IDictionary<string, object> record)
        {
            foreach (var pair in record ?? new Dictionary<string, object>())
            {
                Values[pair.Key] = pair.Value;
            }
        }

        private Dictionary<string, object> Values => values ?? (values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase));

        /// <summary>The value of a column, or of a property keyed by its name.</summary>
        public object this[string column]
        {
            get => Values.TryGetValue(column, out var value) ? value : null;
            set => Values[column] = value;
        }

        private T Stored<T>(string column) => (T)ChangeType(this[column], typeof(T));

        #region column-keyed properties
        protected string GetValueString(string column) => Stored<string>(column);
        protected int GetValueInt(string column) => Stored<int>(column);
        protected bool GetValueBool(string column) => Stored<bool>(column);

        public TableObject SetProperty(string column, object value)
        {
            this[column] = value;
            return this;
        }

        protected int GetInt(string column) => Stored<int>(column);
        protected string GetString(string column) => Stored<string>(column);
        protected decimal GetDecimal(string column) => Stored<decimal>(column);
        protected byte GetByte(string column) => Stored<byte>(column);
        protected DateTime? GetDateTimeNullable(string column) => Stored<DateTime?>(column);
        protected void SetValue(string column, object value) => this[column] = value;

        protected T ReadField<T>(TField<T> field, string column) => Stored<T>(column);
        protected void WriteField<T>(TField<T> field, string column, T value) => this[column] = value;

        protected ColumnCollection Columns => columnCollection ?? (columnCollection = new ColumnCollection(this));
        #endregion

        #region registration styles
        /// <summary>Maps a column to the value store.</summary>
        protected internal TableColumnMap MapStored(string column, Type type, bool isKey = false)
        {
            var name = column.Trim();
            var map = MapColumn(name.Trim('[', ']'), type, () => this[name], v => this[name] = v, isKey);
            storeMaps.Add(map);
            return map;
        }

        private TableColumnMap MapProperty(string column, PropertyInfo property, bool isKey = false)
        {
            return propertyMaps[property.Name] = MapColumn(column, property.PropertyType, () => property.GetValue(this),
                v => property.SetValue(this, ChangeType(v, property.PropertyType)), isKey);
        }

        /// <summary>The key column, mapped to Id.</summary>
        protected internal TableColumnMap MapId(string column) => MapColumn(column, typeof(int), () => Id, v => Id = v == null ? 0 : System.Convert.ToInt32(v, CultureInfo.InvariantCulture), true);

        private IEnumerable<PropertyInfo> RowProperties => GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
            .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && typeof(TableObject).IsAssignableFrom(p.DeclaringType) && p.DeclaringType != typeof(TableObject));

        /// <summary>The property a column or property name stands for: same name, or the name without its column prefix.</summary>
        private PropertyInfo PropertyFor(string name)
        {
            var properties = RowProperties.ToList();
            return properties.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))
                   ?? (name.Length > 1 && char.IsLower(name[0]) ? properties.FirstOrDefault(p => string.Equals(p.Name, name.Substring(1), StringComparison.OrdinalIgnoreCase))
                       ?? properties.FirstOrDefault(p => p.Name.EndsWith(name, StringComparison.OrdinalIgnoreCase)) : null);
        }

        /// <summary>A column named as the name behind a prefix of one or two small letters (nSort for Sort, tKunde_kKunde for Kunde_kKunde).</summary>
        private static bool IsPrefixed(string column, string name) =>
            column.Length > name.Length && column.Length <= name.Length + 2 && column.EndsWith(name, StringComparison.OrdinalIgnoreCase) &&
            column.Take(column.Length - name.Length).All(char.IsLower);

        /// <summary>The key column JTL gives a table: k + its name without the t (tlieferschein: klieferschein).</summary>
        private string OwnKeyName
        {
            get
            {
                var table = Quote(TableName).Trim('`');
                return "k" + (table.StartsWith("t", StringComparison.OrdinalIgnoreCase) || table.StartsWith("v", StringComparison.OrdinalIgnoreCase) ? table.Substring(1) : table);
            }
        }

        /// <summary>Maps a name given as a property's or a column's: to that property, to Id for the table's own key, else to the value store.</summary>
        protected internal TableColumnMap MapByName(string name, Type type = null, bool isKey = false)
        {
            if (string.Equals(name, OwnKeyName, StringComparison.OrdinalIgnoreCase) && RowProperties.All(p => !string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)))
            {
                return MapId(name);
            }
            var property = PropertyFor(name);
            return property != null ? MapProperty(name, property, isKey) : MapStored(name, type ?? typeof(object), isKey);
        }

        /// <summary>The table's id column (k + table name), mapped to Id.</summary>
        protected ColumnInfo RegisterId => GetIdColumn(IdColumnType.Integer, OwnKeyName);

        protected void AddColumn(string propertyName) => MapByName(propertyName);

        protected void AddColumn(ColumnInfo column)
        {
            if (column.IsId)
            {
                MapId(column.Name);
            }
            else
            {
                MapByName(column.Name, null, column.ColumnType == ColumnType.Key);
            }
        }

        protected void AddColumn(TableColumn column) => MapByName(column.Property);

        protected ColumnInfo GetIdColumn(IdColumnType type, string column) => new ColumnInfo { Name = column, IsId = true, ColumnType = ColumnType.Key };

        /// <summary>A column with a getter (TDerived → T) and a setter (TDerived, T).</summary>
        protected void RegisterColumn<TValue>(string column, Delegate getter, Delegate setter)
        {
            MapColumn(column, typeof(TValue), () => getter.DynamicInvoke(this), v => setter.DynamicInvoke(this, ChangeType(v, typeof(TValue))));
        }

        /// <summary>A column read through the named property and written by a setter that takes the column's text.</summary>
        protected void RegisterColumn(string column, string property, CKFlags flags, Action<dynamic, string> setter)
        {
            var info = GetType().GetProperty(property);
            MapColumn(column, typeof(string), () => info?.GetValue(this),
                v => setter(this, v == null ? null : System.Convert.ToString(v, CultureInfo.InvariantCulture)));
        }

        protected void RegisterColumn(string column, string property, string type, CKFlags flags, Action<dynamic, string> setter) =>
            RegisterColumn(column, property, flags, setter);

        /// <summary>A column named by its property's name or by its own.</summary>
        protected void RegisterColumn(string name) => MapByName(name);

        /// <summary>A column kept in the value store.</summary>
        protected TableColumnMap NewColumn(Type type, string column) => MapStored(column, type);

        protected void PrimaryKeyColumn(TableColumnMap column) => column.IsKey = true;
        #endregion

        #region binding to the table's columns
        /// <summary>The connector the row was read from or last written with.</summary>
        protected DatabaseConnector Connector => boundConnector ?? throw new DatabaseException($"{GetType().Name} is not bound to a database");

        /// <summary>
        /// Matches the registered names to the table's columns on this database (a name without its prefix finds the
        /// prefixed column), maps every column when nothing is registered, and maps an unregistered auto-increment key to Id.
        /// </summary>
        public void Bind(DatabaseConnector databaseConnector)
        {
            boundConnector = databaseConnector;
            var schema = SchemaOf(databaseConnector, TableName);
            if (schema == null)
            {
                return;
            }
            var maps = ColumnMaps;
            if (maps.Count == 0)
            {
                foreach (var column in schema.Columns)
                {
                    var property = PropertyFor(column);
                    if (property != null && !propertyMaps.ContainsKey(property.Name))
                    {
                        MapProperty(column, property, string.Equals(column, schema.AutoIncrement, StringComparison.OrdinalIgnoreCase));
                    }
                    else if (string.Equals(column, schema.AutoIncrement, StringComparison.OrdinalIgnoreCase))
                    {
                        MapId(column);
                    }
                    else
                    {
                        MapStored(column, typeof(object));
                    }
                }
                return;
            }
            foreach (var map in maps.Where(m => !schema.Columns.Contains(m.Name)))
            {
                map.Name = schema.Columns.FirstOrDefault(c => IsPrefixed(c, map.Name)) ?? map.Name;
            }
            if (KeyColumn == null && schema.AutoIncrement != null)
            {
                var key = maps.FirstOrDefault(m => string.Equals(m.Name, schema.AutoIncrement, StringComparison.OrdinalIgnoreCase));
                if (key != null)
                {
                    key.IsKey = true;
                }
                else
                {
                    MapId(schema.AutoIncrement);
                }
            }
        }

        /// <summary>Resolves a name (property or column) to the column it stands for in this row's mapping.</summary>
        protected internal string ColumnOf(string name)
        {
            var map = ColumnMaps.FirstOrDefault(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase));
            if (map != null)
            {
                return map.Name;
            }
            var property = PropertyFor(name);
            return property != null && propertyMaps.TryGetValue(property.Name, out map) ? map.Name : name;
        }

        private static TableSchema SchemaOf(DatabaseConnector databaseConnector, string tableName)
        {
            var table = Quote(tableName).Trim('`');
            var cacheKey = databaseConnector.ConnectionString + "|" + table.ToLowerInvariant();
            if (Schemas.TryGetValue(cacheKey, out var schema))
            {
                return schema;
            }
            var rows = databaseConnector.Locked(() => databaseConnector.ReadTable(
                "SELECT COLUMN_NAME, COLUMN_KEY, EXTRA FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND LOWER(TABLE_NAME) = LOWER(@table) ORDER BY ORDINAL_POSITION",
                new Dictionary<string, object> { { "table", table } }));
            if (rows.Rows.Count == 0)
            {
                return null;
            }
            schema = new TableSchema();
            foreach (System.Data.DataRow row in rows.Rows)
            {
                var name = row[0].ToString();
                if (row[2].ToString().IndexOf("GENERATED", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    continue; // computed by the database, never written
                }
                schema.Columns.Add(name);
                if (row[2].ToString().IndexOf("auto_increment", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    schema.AutoIncrement = name;
                }
                if (row[1].ToString() == "PRI")
                {
                    schema.PrimaryKey.Add(name);
                }
            }
            return Schemas.GetOrAdd(cacheKey, schema);
        }

        private class TableSchema
        {
            public readonly HashSet<string> Columns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            public readonly List<string> PrimaryKey = new List<string>();
            public string AutoIncrement;
        }
        #endregion

        #region reading
        /// <summary>Reads the rows of T's table (where: SQL after WHERE, with or without the word; values bound as @name).</summary>
        protected internal static List<T> ReadObjects<T>(DatabaseConnector databaseConnector, string where = null, IDictionary<string, object> parameters = null, string orderAndLimit = null)
            where T : TableObject, new()
        {
            var template = new T();
            template.Bind(databaseConnector);
            where = where?.Trim();
            if (!string.IsNullOrEmpty(where) && !where.StartsWith("WHERE ", StringComparison.OrdinalIgnoreCase))
            {
                where = "WHERE " + where;
            }
            var sql = $"SELECT * FROM {Quote(template.TableName)} {where} {orderAndLimit}";
            var rows = new List<T>();
            foreach (var record in databaseConnector.Records(sql, parameters))
            {
                var row = new T();
                row.Bind(databaseConnector);
                row.Load(record);
                rows.Add(row);
            }
            return rows;
        }

        /// <summary>Takes the values of a result row into the value store and the mapped properties.</summary>
        protected internal void Load(Dictionary<string, object> record)
        {
            Row = record;
            var key = KeyColumn;
            if (key != null && record.TryGetValue(key.Name, out var id) && id != null)
            {
                Id = System.Convert.ToInt32(id, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>Every row of T's table.</summary>
        public static List<T> Load<T>(DatabaseConnector databaseConnector) where T : TableObject, new() => ReadObjects<T>(databaseConnector);

        /// <summary>A new row of T, bound to the connector (Save writes it there).</summary>
        public static T Create<T>(DatabaseConnector databaseConnector) where T : TableObject, new()
        {
            var row = new T();
            row.Bind(databaseConnector);
            return row;
        }

        /// <summary>Rows of T that meet every condition (names as properties or columns).</summary>
        public static IEnumerable<T> Get<T>(DatabaseConnector databaseConnector, Condition condition) where T : TableObject, new() =>
            Get<T>(databaseConnector, condition, null, 0);

        public static IEnumerable<T> Get<T>(DatabaseConnector databaseConnector, Condition condition, SortDefinition sort, int limit) where T : TableObject, new()
        {
            var template = Create<T>(databaseConnector);
            var parameters = new Dictionary<string, object>();
            var where = string.Join(" AND ", (condition ?? new Condition()).Select((c, i) =>
                template.ConditionSql(template.ColumnOf(c.Column), c.Comparison == Tools.Database.Comparison.NotEqual ? "<>" : "=", c.Value, "c" + i, parameters)));
            var order = sort == null || sort.Count == 0 ? "" : "ORDER BY " + string.Join(", ", sort.Select(s => Quote(template.ColumnOf(s.Column)) + (s.Order == SortOrder.Descending ? " DESC" : "")));
            return ReadObjects<T>(databaseConnector, where, parameters, order + (limit > 0 ? " LIMIT " + limit : ""));
        }

        /// <summary>One condition; a null value compares with IS [NOT] NULL, and NotEqual lets NULL columns through.</summary>
        private string ConditionSql(string column, string op, object value, string parameter, IDictionary<string, object> parameters)
        {
            var name = column.All(ch => char.IsLetterOrDigit(ch) || ch == '_') ? Quote(column) : column;
            if (value == null)
            {
                return name + (op == "=" ? " IS NULL" : " IS NOT NULL");
            }
            parameters[parameter] = value;
            return op == "<>" || op == "!" ? $"({name} <> @{parameter} OR {name} IS NULL)" : $"{name} {op} @{parameter}";
        }

        /// <summary>Adds a condition for Get(connector, this): column (or expression), value, operator (=, &lt;, &gt;, !).</summary>
        public TableObject AddCondition(string column, object value, char op)
        {
            conditions.Add(Tuple.Create(column, value, op));
            return this;
        }

        /// <summary>
        /// Runs the template's conditions (or the given SQL) and loads the first result row into it; GetNextResult
        /// moves on. False when nothing came back.
        /// </summary>
        public static bool Get(DatabaseConnector databaseConnector, TableObject template) => Get(databaseConnector, template, null);

        public static bool Get(DatabaseConnector databaseConnector, TableObject template, string sql)
        {
            template.Bind(databaseConnector);
            var parameters = new Dictionary<string, object>();
            if (sql == null)
            {
                var where = string.Join(" AND ", template.conditions.Select((c, i) =>
                    template.ConditionSql(template.ColumnOf(c.Item1), c.Item3 == '!' ? "<>" : c.Item3.ToString(), c.Item2, "c" + i, parameters)));
                sql = $"SELECT * FROM {Quote(template.TableName)}" + (where == "" ? "" : " WHERE " + where);
            }
            template.results = databaseConnector.Records(sql, parameters).ToList();
            template.resultIndex = -1;
            return template.GetNextResult();
        }

        public bool GetNextResult()
        {
            if (results == null || ++resultIndex >= results.Count)
            {
                return false;
            }
            Load(results[resultIndex]);
            return true;
        }

        /// <summary>True when a row has these two column values.</summary>
        public bool ExistsCustom(DatabaseConnector databaseConnector, string column1, object value1, string column2, object value2) =>
            FindCustom(databaseConnector, column1, value1, column2, value2) != null;

        /// <summary>Loads the row that has these two column values into this one; false when there is none.</summary>
        public bool GetCustom(DatabaseConnector databaseConnector, string column1, object value1, string column2, object value2)
        {
            var record = FindCustom(databaseConnector, column1, value1, column2, value2);
            if (record != null)
            {
                Load(record);
            }
            return record != null;
        }

        private Dictionary<string, object> FindCustom(DatabaseConnector databaseConnector, string column1, object value1, string column2, object value2)
        {
            Bind(databaseConnector);
            var parameters = new Dictionary<string, object>();
            var where = ConditionSql(ColumnOf(column1), "=", value1, "v1", parameters) + " AND " + ConditionSql(ColumnOf(column2), "=", value2, "v2", parameters);
            return databaseConnector.Records($"SELECT * FROM {Quote(TableName)} WHERE {where} LIMIT 1", parameters).FirstOrDefault();
        }
        #endregion

        #region writing
        /// <summary>Inserts the row; a generated key comes back into Id (and the key column).</summary>
        public void Insert(DatabaseConnector databaseConnector)
        {
            Bind(databaseConnector);
            databaseConnector.Locked(() => InsertRow(databaseConnector));
        }

        /// <summary>Inserts the row; an error is kept in the connector's LastException, the key in its LastInsertId.</summary>
        public void InsertDatabase(DatabaseConnector databaseConnector)
        {
            databaseConnector.LastException = null;
            try
            {
                Insert(databaseConnector);
                databaseConnector.LastInsertId = KeyValue;
            }
            catch (System.Exception exception)
            {
                databaseConnector.LastException = exception;
            }
        }

        /// <summary>The key this row got on its insert.</summary>
        public int GetNewlyInsertedId(DatabaseConnector databaseConnector) => (int)KeyValue;

        /// <summary>Updates the row when it has a key value, else inserts it.</summary>
        public void Save()
        {
            if (KeyColumn != null && KeyValue > 0)
            {
                Update();
            }
            else
            {
                Insert(Connector);
            }
        }

        /// <summary>Writes the columns into the row with this key (the key columns, else the table's primary key).</summary>
        public void Update()
        {
            var keys = KeyColumns();
            var parameters = new Dictionary<string, object>();
            var set = string.Join(", ", ColumnMaps.Where(c => c.Getter != null && !keys.Contains(c)).Select((c, i) =>
            {
                parameters["p" + i] = c.Getter();
                return $"{Quote(c.Name)} = @p{i}";
            }));
            if (set != "")
            {
                Connector.Locked(() => Connector.Execute($"UPDATE {Quote(TableName)} SET {set} WHERE {KeyCondition(keys, parameters)}", parameters));
            }
        }

        public void Delete()
        {
            var parameters = new Dictionary<string, object>();
            Connector.Locked(() => Connector.Execute($"DELETE FROM {Quote(TableName)} WHERE {KeyCondition(KeyColumns(), parameters)}", parameters));
        }

        // ReSharper disable once InconsistentNaming
        public void delete() => Delete();

        private List<TableColumnMap> KeyColumns()
        {
            var keys = ColumnMaps.Where(c => c.IsKey).ToList();
            if (keys.Count == 0 && boundConnector != null)
            {
                var primary = SchemaOf(boundConnector, TableName)?.PrimaryKey ?? new List<string>();
                keys = ColumnMaps.Where(c => primary.Contains(c.Name, StringComparer.OrdinalIgnoreCase)).ToList();
            }
            return keys.Count > 0 ? keys : throw new DatabaseException($"{GetType().Name} has no key column");
        }

        private string KeyCondition(List<TableColumnMap> keys, IDictionary<string, object> parameters) =>
            string.Join(" AND ", keys.Select((k, i) =>
            {
                parameters["k" + i] = k.Getter() ?? (k.IsKey ? (object)KeyValue : null);
                return $"{Quote(k.Name)} = @k{i}";
            }));

        /// <summary>A new list for statements that TryTransaction runs together.</summary>
        protected static List<string> CommandList => new List<string>();

        /// <summary>Runs the statements in one transaction; false (and rolled back) when one fails.</summary>
        protected static bool TryTransaction(DatabaseConnector databaseConnector, string command) => TryTransaction(databaseConnector, new List<string> { command });

        protected static bool TryTransaction(DatabaseConnector databaseConnector, List<string> commands) => TryTransaction(databaseConnector, commands, out _);

        protected static bool TryTransaction(DatabaseConnector databaseConnector, string command, out ActionInterface failure) =>
            TryTransaction(databaseConnector, new List<string> { command }, out failure);

        private static bool TryTransaction(DatabaseConnector databaseConnector, List<string> commands, out ActionInterface failure)
        {
            failure = null;
            lock (databaseConnector)
            {
                using (var transaction = databaseConnector.Connection.BeginTransaction())
                {
                    try
                    {
                        foreach (var command in commands)
                        {
                            using (var sql = databaseConnector.CreateCommand(command))
                            {
                                sql.Transaction = transaction;
                                sql.ExecuteNonQuery();
                            }
                        }
                        transaction.Commit();
                        return true;
                    }
                    catch (System.Exception exception)
                    {
                        transaction.Rollback();
                        failure = new ActionInterface { Message = exception.Message, Exception = exception };
                        return false;
                    }
                }
            }
        }
        #endregion

        /// <summary>True when every property of the other object that this row also has holds the same value.</summary>
        public bool Compare(object other)
        {
            if (other == null)
            {
                return false;
            }
            foreach (var property in other.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0))
            {
                var own = GetType().GetProperty(property.Name);
                if (own != null && own.CanRead && System.Convert.ToString(property.GetValue(other), CultureInfo.InvariantCulture) != System.Convert.ToString(own.GetValue(this), CultureInfo.InvariantCulture))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>A copy of the row with its own value store.</summary>
        protected internal TableObject CopyRow()
        {
            var copy = (TableObject)MemberwiseClone();
            copy.values = values == null ? null : new Dictionary<string, object>(values, StringComparer.OrdinalIgnoreCase);
            copy.columnMaps = null;
            copy.columnCollection = null;
            copy.propertyMaps = new Dictionary<string, TableColumnMap>(StringComparer.OrdinalIgnoreCase);
            copy.storeMaps = new HashSet<TableColumnMap>();
            copy.conditions = new List<Tuple<string, object, char>>();
            if (boundConnector != null)
            {
                copy.Bind(boundConnector);
            }
            return copy;
        }
    }

    /// <summary>The registered columns of a row and their values (Columns["x"], Columns.gi("x"), ...).</summary>
    public partial class ColumnCollection
    {
        private readonly TableObject owner;

        public ColumnCollection(TableObject owner)
        {
            this.owner = owner;
        }

        public object this[string column]
        {
            get => owner[column];
            set => owner[column] = value;
        }

        public void RegisterIntField(string column, int minimum = 0, int length = 0) => owner.MapStored(column, typeof(int));
        public void RegisterVarcharField(string column, int length = 255, bool notNull = false, string defaultValue = null) => owner.MapStored(column, typeof(string));
        public void RegisterLongTextField(string column, string type, bool notNull, string defaultValue) => owner.MapStored(column, typeof(string));
        public void RegisterBoolField(string column, int defaultValue = 0, int length = 0) => owner.MapStored(column, typeof(bool));
        public void RegisterTextField(string column, int minimum = 0, int length = 0) => owner.MapStored(column, typeof(string));
        public void RegisterDoubleField(string column) => owner.MapStored(column, typeof(double));
    }
}
