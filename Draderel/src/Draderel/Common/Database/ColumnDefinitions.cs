using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Draderel.Utils.Database;

namespace Draderel.Common.Database
{
    /// <summary>The type a field is read and written as (ReadField(TField.NInt, "kPreis")).</summary>
    public partial class TField<T>
    {
    }

    public static partial class TField
    {
        public static readonly TField<int> NInt = new TField<int>();
        public static readonly TField<long?> NLong = new TField<long?>();
        public static readonly TField<decimal> NDecimal = new TField<decimal>();
        public static readonly TField<string> NString = new TField<string>();
        public static readonly TField<DateTime?> NDateTime = new TField<DateTime?>();
        public static readonly TField<bool> Bool = new TField<bool>();
        public static readonly TField<byte> Byte = new TField<byte>();
    }

    public enum ComparisonType
    {
        INT_VALUE,
        STRING_VALUE
    }

    public enum CKFlags
    {
        None,
        NotNull
    }

    public enum IdColumnType
    {
        Integer
    }

    public enum ColumnType
    {
        None,
        Key,
        Foreign
    }

    /// <summary>A property of a table class as a column; the further arguments describe the column (type, key, default).</summary>
    public partial class TableColumn
    {
        public TableColumn(TableObject owner, string property, params object[] attributes)
        {
            Owner = owner;
            Property = property;
            Attributes = attributes;
        }

        public TableObject Owner { get; }
        public string Property { get; }
        public object[] Attributes { get; }
    }

    /// <summary>A column described by hand (name, type, size, key or foreign key, MySQL definition).</summary>
    public partial class ColumnInfo
    {
        public string Name { get; set; }
        public DataType DataType { get; set; }
        public int Size { get; set; }
        public ColumnType ColumnType { get; set; }
        public string MySqlDefinition { get; set; }
        public byte[] Default { get; set; }
        public bool IsId { get; set; }

        public static ColumnInfo FromManual(string name, DataType dataType, int size = 0, int precision = 0, ColumnType columnType = ColumnType.None, string mySqlDefinition = null) =>
            new ColumnInfo { Name = name, DataType = dataType, Size = size, ColumnType = columnType, MySqlDefinition = mySqlDefinition };

        public static ColumnInfo FromManual(string name, DataType dataType, int size, bool nullable, byte[] defaultValue = null) =>
            new ColumnInfo { Name = name, DataType = dataType, Size = size, Default = defaultValue };

        public ColumnInfo SetMySQLDefinition(string definition)
        {
            MySqlDefinition = definition;
            return this;
        }
    }

    /// <summary>Extensions of the table classes that give back the receiver's own type.</summary>
    public static partial class TableObjectExtensions
    {
        /// <summary>A copy of the row with its own values.</summary>
        public static T Copy<T>(this T row) where T : TableObject => (T)row.CopyRow();

        /// <summary>The row read by its key, into a new row of the same class; null when there is none.</summary>
        public static T GetById<T>(this T row, DatabaseConnector databaseConnector, int id) where T : TableObject, new()
        {
            var template = TableObject.Create<T>(databaseConnector);
            var key = template.KeyColumn ?? throw new DatabaseException($"{typeof(T).Name} has no key column");
            return TableObject.ReadObjects<T>(databaseConnector, $"{TableObject.Quote(key.Name)} = @id", new Dictionary<string, object> { { "id", id } }).FirstOrDefault();
        }

        /// <summary>The row with the current row of the connector's last ExecuteQuery.</summary>
        public static T WithQuery<T>(this T row, DatabaseConnector databaseConnector) where T : TableObject
        {
            row.Bind(databaseConnector);
            row.Row = databaseConnector.LastQueryRow ?? throw new DatabaseException("The last query found no row");
            return row;
        }

        /// <summary>The row with the values of a JSON object, read into a dictionary.</summary>
        public static T FromJsonData<T>(this T row, object data) where T : TableObject
        {
            row.SetValues(data as IDictionary<string, object>);
            return row;
        }
    }
}

namespace Draderel.Utils.Database
{
    public enum DataType
    {
        Int32,
        VarChar,
        Float,
        Byte,
        Text,
        DateTime,
        String
    }
}

namespace Draderel.Common.Database.Extentions
{
    /// <summary>Typed reads of a row's columns.</summary>
    public static partial class ColumnExtentions
    {
        public static int gi(this ColumnCollection columns, string column) => (int)TableObject.ChangeType(columns[column], typeof(int));
        public static string gs(this ColumnCollection columns, string column) => (string)TableObject.ChangeType(columns[column], typeof(string));
        public static byte gby(this ColumnCollection columns, string column) => (byte)TableObject.ChangeType(columns[column], typeof(byte));
        public static decimal gc(this ColumnCollection columns, string column) => (decimal)TableObject.ChangeType(columns[column], typeof(decimal));
        public static bool db(this ColumnCollection columns, string column) => (bool)TableObject.ChangeType(columns[column], typeof(bool));
    }
}

namespace Draderel.Tools.Database
{
    public enum Comparison
    {
        Equal,
        NotEqual
    }

    public enum SortOrder
    {
        Ascending,
        Descending
    }

    /// <summary>Conditions on columns (given by property or column name), all of which a row must meet.</summary>
    public partial class Condition : List<Condition.Item>
    {
        public void Add(string column, object value, Comparison comparison = Comparison.Equal) => Add(new Item { Column = column, Value = value, Comparison = comparison });

        public partial class Item
        {
            public string Column { get; set; }
            public object Value { get; set; }
            public Comparison Comparison { get; set; }
        }
    }

    public partial class SortDefinition : List<SortDefinition.Item>
    {
        public void Add(string column, SortOrder order) => Add(new Item { Column = column, Order = order });

        public partial class Item
        {
            public string Column { get; set; }
            public SortOrder Order { get; set; }
        }
    }
}

namespace Draderel.Tools.LanguageExtensions
{
    public static partial class LanguageExtensions
    {
        /// <summary>The value as T; null (or DBNull) as T's default.</summary>
        public static T NotNullCast<T>(this object value) => (T)Common.Database.TableObject.ChangeType(value, typeof(T));
    }
}
