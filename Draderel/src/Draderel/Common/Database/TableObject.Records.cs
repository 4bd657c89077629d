using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace Draderel.Common.Database
{
    /// <summary>
    /// What the Wawi table classes need of the base beyond the core column model: the connector a row came
    /// through, the property behind each column, and rows read from any SQL into table classes or plain types.
    /// </summary>
    public abstract partial class TableObject
    {
        private Dictionary<string, string> propertyColumns;

        /// <summary>The connector the row was read through; null for a row built in code.</summary>
        public DatabaseConnector SourceConnector { get; set; }

        /// <summary>Runs once RegisterColumns is done; a generation's base class completes the column model here.</summary>
        protected virtual void ColumnsRegistered()
        {
        }

        /// <summary>Notes the property that a registered column stands for.</summary>
        protected internal void NameProperty(string property, string column)
        {
            (propertyColumns ?? (propertyColumns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)))[property] = column.Trim();
        }

        /// <summary>The column of a property: Id is the key column, else the column registered for it, else the name itself.</summary>
        public string ColumnOfProperty(string property)
        {
            var key = KeyColumn; // registers the columns
            if (property == nameof(Id) && key != null)
            {
                return key.Name;
            }
            return propertyColumns != null && propertyColumns.TryGetValue(property, out var column) ? column : property;
        }

        /// <summary>The type's property of that name (caseFlag: BindingFlags.IgnoreCase to ignore case), the most derived one where a class hides another (Id before ID); null when there is none.</summary>
        protected internal static PropertyInfo MostDerivedProperty(Type type, string name, BindingFlags caseFlag = BindingFlags.Default)
        {
            for (; type != null; type = type.BaseType)
            {
                var property = type.GetProperty(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly | caseFlag);
                if (property != null)
                {
                    return property;
                }
            }
            return null;
        }

        /// <summary>The table a type reads from: a table class's TableName, else the type's name.</summary>
        public static string TableOf(Type type)
        {
            return typeof(TableObject).IsAssignableFrom(type) ? ((TableObject)Activator.CreateInstance(type)).TableName : type.Name;
        }

        /// <summary>Runs the SQL (values bound as @name parameters) and builds one T per record.</summary>
        public static List<T> ReadSql<T>(DatabaseConnector databaseConnector, string sql, IDictionary<string, object> values = null)
        {
            var rows = new List<T>();
            using (var command = databaseConnector.CreateCommand(sql, values))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    rows.Add((T)FromRecord(typeof(T), reader, databaseConnector));
                }
            }
            return rows;
        }

        /// <summary>
        /// One record as the given type: a table class filled through its columns, a Tuple from the fields in
        /// order, a plain value from the first field, any other class through its properties named like the fields.
        /// </summary>
        public static object FromRecord(Type type, IDataRecord record, DatabaseConnector databaseConnector = null)
        {
            if (typeof(TableObject).IsAssignableFrom(type))
            {
                var row = (TableObject)Activator.CreateInstance(type);
                row.FillFrom(record);
                row.SourceConnector = databaseConnector;
                return row;
            }
            if (type.FullName != null && type.FullName.StartsWith("System.Tuple`"))
            {
                var types = type.GetGenericArguments();
                return Activator.CreateInstance(type, types.Select((t, i) => ChangeType(record.IsDBNull(i) ? null : record.GetValue(i), t)).ToArray());
            }
            if (type.IsValueType || type == typeof(string) || type == typeof(Version))
            {
                var value = record.IsDBNull(0) ? null : record.GetValue(0);
                return type == typeof(Version) ? (value == null ? null : new Version(value.ToString())) : ChangeType(value, type);
            }
            var target = Activator.CreateInstance(type);
            for (var i = 0; i < record.FieldCount; i++)
            {
                var property = type.GetProperty(record.GetName(i), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property != null && property.CanWrite)
                {
                    property.SetValue(target, ChangeType(record.IsDBNull(i) ? null : record.GetValue(i), property.PropertyType));
                }
            }
            return target;
        }

        /// <summary>The element type when T is a list (List&lt;X&gt; reads every record), else null.</summary>
        internal static Type ListElement(Type type)
        {
            return type.IsGenericType && typeof(IList).IsAssignableFrom(type) ? type.GetGenericArguments()[0] : null;
        }
    }
}
