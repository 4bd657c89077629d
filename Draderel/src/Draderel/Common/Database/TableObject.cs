/*
 * Maps a row class to a database table through registered columns, each pairing a name and type
 * with a getter and setter over the object's own property. ColumnMaps registers the columns on
 * first access. The read, insert, update and delete methods build backtick-quoted SQL from those
 * maps and run it through a DatabaseConnector with @-named parameters. Values coming back from the
 * database pass through ChangeType to reach the property's type. The key column decides which row
 * an update or delete touches, and Id mirrors it as an int.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace Draderel.Common.Database
{
    /// <summary>
    /// A row of a database table. A table class registers its columns in RegisterColumns (each style of
    /// registration ends in MapColumn); the row is then read, inserted, updated and deleted through them.
    /// </summary>
    public abstract partial class TableObject
    {
        /// <summary>
        /// Null until ColumnMaps or MapColumn first runs. If MapColumn is called before ColumnMaps
        /// is first read, the list is no longer null and RegisterColumns is not run afterwards.
        /// </summary>
        private List<TableColumnMap> columnMaps;

        public abstract string TableName { get; }

        public int Id { get; set; }

        /// <summary>
        /// Zero or a negative Id counts as no row yet.
        /// </summary>
        public virtual bool HasId => Id > 0;

        public virtual bool AutoIncrement => true;

        /// <summary>
        /// Runs first in InsertRow, before any getter is read, so property changes made here are
        /// what gets inserted.
        /// </summary>
        public virtual void PreInsert(DatabaseConnector databaseConnector)
        {
        }

        protected virtual void RegisterColumns()
        {
        }

        /// <summary>The registered columns, in the order of registration.</summary>
        public IList<TableColumnMap> ColumnMaps
        {
            get
            {
                // Registration runs on the first read only, and ColumnsRegistered follows
                // RegisterColumns so it sees every column registered there.
                if (columnMaps == null)
                {
                    columnMaps = new List<TableColumnMap>();
                    RegisterColumns();
                    ColumnsRegistered();
                }
                return columnMaps;
            }
        }

        /// <summary>
        /// The first column registered with isKey. When there is none, ReadById, UpdateRow and
        /// DeleteRow throw DatabaseException.
        /// </summary>
        public TableColumnMap KeyColumn => ColumnMaps.FirstOrDefault(c => c.IsKey);

        /// <summary>Registers a column; a second registration under the same name replaces the first.</summary>
        protected internal TableColumnMap MapColumn(string name, Type type, Func<object> getter, Action<object> setter, bool isKey = false)
        {
            if (columnMaps == null)
            {
                columnMaps = new List<TableColumnMap>();
            }
            var map = new TableColumnMap { Name = name.Trim(), Type = type, Getter = getter, Setter = setter, IsKey = isKey };
            // The name is trimmed and compared ignoring case, so "Name " and "name" hit the same
            // entry, and a replacement keeps the first entry's position.
            var index = columnMaps.FindIndex(c => string.Equals(c.Name, map.Name, StringComparison.OrdinalIgnoreCase));
            if (index >= 0)
            {
                columnMaps[index] = map;
            }
            else
            {
                columnMaps.Add(map);
            }
            return map;
        }

        /// <summary>The key's value: the key column's, else Id.</summary>
        public long KeyValue
        {
            get
            {
                var key = KeyColumn;
                var value = key?.Getter?.Invoke();
                // A missing key column or a null key value falls back to Id. Otherwise an int 42
                // or the string "42" both become 42L.
                return value == null ? Id : System.Convert.ToInt64(value, CultureInfo.InvariantCulture);
            }
        }

        private void SetKey(long value)
        {
            // Id is set first, then the key property, converted by ChangeType to the key column's
            // type, e.g. a long 7 into an int property.
            Id = (int)value;
            KeyColumn?.Setter?.Invoke(ChangeType(value, KeyColumn.Type));
        }

        /// <summary>Sets every registered column that the record holds.</summary>
        public void FillFrom(IDataRecord record)
        {
            // Field names map to ordinals ignoring case. ToDictionary throws when two fields'
            // names differ only by case.
            var names = Enumerable.Range(0, record.FieldCount).ToDictionary(record.GetName, i => i, StringComparer.OrdinalIgnoreCase);
            foreach (var column in ColumnMaps)
            {
                if (column.Setter != null && names.TryGetValue(column.Name, out var index))
                {
                    // A DBNull field is passed as null, which ChangeType turns into null or the
                    // value type's default (0 for int).
                    column.Setter(ChangeType(record.IsDBNull(index) ? null : record.GetValue(index), column.Type));
                }
            }
            // Id follows the key field apart from the setter loop, so it is set even for a key
            // without a setter. A NULL key leaves Id as it was.
            var key = KeyColumn;
            if (key != null && names.TryGetValue(key.Name, out var keyIndex) && !record.IsDBNull(keyIndex))
            {
                Id = System.Convert.ToInt32(record.GetValue(keyIndex), CultureInfo.InvariantCulture);
            }
        }

        public void FillFrom(DataRow row)
        {
            // The row is copied into a one-row table with the same column names and types, so the
            // IDataRecord overload does all the mapping.
            var table = new DataTable();
            foreach (DataColumn column in row.Table.Columns)
            {
                table.Columns.Add(column.ColumnName, column.DataType);
            }
            table.Rows.Add(row.ItemArray);
            using (var reader = table.CreateDataReader())
            {
                // Positions the reader on its only row; before Read there is no current record.
                reader.Read();
                FillFrom(reader);
            }
        }

        /// <summary>Reads the rows of T's table that fit the condition (SQL with @name values), all rows without one.</summary>
        public static List<T> ReadRows<T>(DatabaseConnector databaseConnector, string where = null, Dictionary<string, object> values = null, string orderAndLimit = null)
            where T : TableObject, new()
        {
            var template = new T();
            // The where text and orderAndLimit go into the SQL as given, and only the values
            // travel as parameters. A null or blank where reads every row.
            var sql = $"SELECT * FROM {Quote(template.TableName)}" + (string.IsNullOrWhiteSpace(where) ? "" : " WHERE " + where) +
                      (orderAndLimit == null ? "" : " " + orderAndLimit);
            var rows = new List<T>();
            using (var command = databaseConnector.CreateCommand(sql, values))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var row = new T();
                    row.FillFrom(reader);
                    rows.Add(row);
                }
            }
            return rows;
        }

        public static T ReadRow<T>(DatabaseConnector databaseConnector, string where, Dictionary<string, object> values = null)
            where T : TableObject, new()
        {
            // Asks for at most one row and returns null when none fits.
            return ReadRows<T>(databaseConnector, where, values, "LIMIT 1").FirstOrDefault();
        }

        public static T ReadById<T>(DatabaseConnector databaseConnector, long id) where T : TableObject, new()
        {
            // A throwaway T supplies the key column's name. The id goes in as the @id parameter.
            var key = new T().KeyColumn ?? throw new DatabaseException($"{typeof(T).Name} has no key column");
            return ReadRow<T>(databaseConnector, $"{Quote(key.Name)} = @id", new Dictionary<string, object> { { "id", id } });
        }

        /// <summary>Inserts the row; a column without a value keeps its default; an auto-increment key comes back into the key column and Id.</summary>
        public long InsertRow(DatabaseConnector databaseConnector)
        {
            PreInsert(databaseConnector);
            var key = KeyColumn;
            // The key is left out only when AutoIncrement is on and KeyValue is not positive. For
            // example, a key of 0 lets the database pick it, while a key of 15 is written as
            // given.
            var columns = ColumnMaps.Where(c => c.Getter != null && (c != key || !AutoIncrement || KeyValue > 0))
                .Select(c => new { c.Name, Value = c.Getter() }).Where(c => c.Value != null).ToList();
            // Columns whose getter returned null were dropped just before, so the table default
            // applies. The rest are numbered @p0, @p1… in list order, matching the column list
            // built next.
            var values = columns.Select((c, i) => new { c, i }).ToDictionary(x => "p" + x.i, x => x.c.Value);
            var sql = $"INSERT INTO {Quote(TableName)} ({string.Join(", ", columns.Select(c => Quote(c.Name)))}) " +
                      $"VALUES ({string.Join(", ", values.Keys.Select(k => "@" + k))})";
            using (var command = databaseConnector.CreateCommand(sql, values))
            {
                command.ExecuteNonQuery();
                // KeyValue is read again after the insert. A key that is still not positive is
                // taken from LastInsertedId; otherwise Id is set from the key that was written.
                if (key != null && AutoIncrement && KeyValue <= 0)
                {
                    SetKey(command.LastInsertedId);
                }
                else if (key != null)
                {
                    Id = (int)KeyValue;
                }
                return command.LastInsertedId;
            }
        }

        /// <summary>Writes every column but the key into the row with this key.</summary>
        public int UpdateRow(DatabaseConnector databaseConnector)
        {
            var key = KeyColumn ?? throw new DatabaseException($"{GetType().Name} has no key column");
            // Null values are not dropped as in InsertRow, so every non-key column with a getter
            // is in the SET list.
            var columns = ColumnMaps.Where(c => c.Getter != null && c != key).ToList();
            var values = columns.Select((c, i) => new { c, i }).ToDictionary(x => "p" + x.i, x => x.c.Getter());
            values["key"] = KeyValue;
            var sql = $"UPDATE {Quote(TableName)} SET {string.Join(", ", columns.Select((c, i) => $"{Quote(c.Name)} = @p{i}"))} WHERE {Quote(key.Name)} = @key";
            return databaseConnector.Execute(sql, values);
        }

        public int DeleteRow(DatabaseConnector databaseConnector)
        {
            var key = KeyColumn ?? throw new DatabaseException($"{GetType().Name} has no key column");
            return databaseConnector.Execute($"DELETE FROM {Quote(TableName)} WHERE {Quote(key.Name)} = @key",
                new Dictionary<string, object> { { "key", KeyValue } });
        }

        /// <summary>A table or column name for MariaDB: SQL Server's schema prefix dropped, quoted.</summary>
        public static string Quote(string name)
        {
            // Strips spaces and outer brackets, then keeps what follows the last dot:
            // "[dbo].[tArtikel]" becomes "dbo].[tArtikel", then "[tArtikel", and the result is
            // `tArtikel`.
            var plain = name.Trim().Trim('[', ']');
            var dot = plain.LastIndexOf('.');
            return "`" + (dot >= 0 ? plain.Substring(dot + 1).Trim('[', ']') : plain) + "`";
        }

        /// <summary>A database value as the property's type (null and DBNull as its default).</summary>
        public static object ChangeType(object value, Type type)
        {
            // Without a type, or for object, the value passes through unchanged except DBNull,
            // which becomes null.
            if (type == null || type == typeof(object))
            {
                return value == DBNull.Value ? null : value;
            }
            // For Nullable<T> the underlying type is the target, so an int? property converts
            // values as int.
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value == DBNull.Value)
            {
                // Null gives null for nullable and reference types and a new default for other
                // value types: int gives 0, int? gives null.
                return target != type || !type.IsValueType ? null : Activator.CreateInstance(type);
            }
            if (target.IsInstanceOfType(value))
            {
                return value;
            }
            if (target.IsEnum)
            {
                // Enums are built from the number, so a stored 2 or "2" becomes the member with
                // value 2.
                return Enum.ToObject(target, System.Convert.ToInt64(value, CultureInfo.InvariantCulture));
            }
            if (target == typeof(bool) && value is string text)
            {
                // Text is true only for "1", "true" or "Y" in any case; anything else, "0"
                // included, is false.
                return text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase) || text.Equals("Y", StringComparison.OrdinalIgnoreCase);
            }
            if (target == typeof(string) && value is byte[] bytes)
            {
                return System.Text.Encoding.UTF8.GetString(bytes);
            }
            // Everything else goes through Convert.ChangeType with invariant culture, so "1.5"
            // becomes 1.5 as a double on any machine. It throws when no conversion exists.
            return System.Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>One registered column: its name in the table, the property's type and accessors.</summary>
    public class TableColumnMap
    {
        public string Name { get; set; }
        public Type Type { get; set; }
        public Func<object> Getter { get; set; }
        /// <summary>
        /// With a null setter FillFrom skips the column; with a null getter InsertRow and UpdateRow
        /// skip it.
        /// </summary>
        public Action<object> Setter { get; set; }
        public bool IsKey { get; set; }
    }
}
