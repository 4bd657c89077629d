using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using Draderel.Common.Attributes;
using Draderel.Common.Database;
using Draderel.Common.Database.MsSql;
using Draderel.Common.Database.Unicorn;
using Draderel.Common.Database.Wawi;
using Draderel.Interface;
using Draderel.Interface.ORM;
using Draderel.Wawi.JTL.Columns;

namespace Draderel.Wawi.JTL.Table
{
    /// <summary>
    /// The column registrations of the Wawi table classes. Each style ends in MapColumn (the core column model):
    /// a column maps to the property that the registration names, through a lambda, an expression, a column enum,
    /// the property's position, or its value store. A table's key is the column the class marks as key, else
    /// "k" + the table name without its leading t (tKunde: kKunde), which fills Id.
    /// </summary>
    public abstract partial class WawiTable
    {
        private static readonly ConcurrentDictionary<string, PropertyInfo> ProbedProperties = new ConcurrentDictionary<string, PropertyInfo>();
        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Func<object>> ignoredNulls = new Dictionary<string, Func<object>>();
        private int nextProperty;
        private TableRowDataHandler rowDataHandler;
        private ColumnDictionary columnDictionary;
        private ColumnList columnList;
        private DatabaseConnector unicornConnector;

        /// <summary>The row's key (same as Id).</summary>
        public int ID
        {
            get => Id;
            set => Id = value;
        }

        /// <summary>Whether the table's keys come from the Wawi's key procedure (with Dapper) instead of auto-increment.</summary>
        public virtual bool UsePkProcedure => false;

        /// <summary>Loads the row with this key from the Wawi database into this object.</summary>
        public object Load
        {
            set
            {
                var key = KeyColumn ?? throw new DatabaseException($"{GetType().Name} has no key column");
                var sql = $"SELECT * FROM {Quote(TableName)} WHERE {Quote(key.Name)} = @key";
                using (var command = wawi.CreateCommand(sql, new Dictionary<string, object> { { "key", value } }))
                using (var reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        FillFrom(reader);
                    }
                }
            }
        }

        /// <summary>The key column that the table has when its class names none: "k" + the table name without its leading t.</summary>
        public string ImpliedKeyName
        {
            get
            {
                var name = TableName?.Trim().Trim('[', ']');
                if (string.IsNullOrEmpty(name))
                {
                    return null;
                }
                name = name.Substring(name.LastIndexOf('.') + 1).Trim('[', ']');
                return "k" + (name.Length > 1 && "tTvV".IndexOf(name[0]) >= 0 ? name.Substring(1) : name);
            }
        }

        /// <summary>The connector this row came through (else a new one on the Wawi login).</summary>
        protected DatabaseConnector wawi => SourceConnector ?? (SourceConnector = new DatabaseConnector());

        /// <summary>A connector on the Unicorn login.</summary>
        protected DatabaseConnector unicorn => unicornConnector ?? (unicornConnector = new DatabaseConnector(new UnicornLogin()));

        protected override void ColumnsRegistered()
        {
            var key = ImpliedKeyName;
            if (KeyColumn != null || key == null)
            {
                return;
            }
            var named = ColumnMaps.FirstOrDefault(c => string.Equals(c.Name, key, StringComparison.OrdinalIgnoreCase));
            if (named != null)
            {
                named.IsKey = true;
            }
            else
            {
                MapId(key);
            }
        }

        #region rows

        public void Insert(DatabaseConnector databaseConnector)
        {
            databaseConnector.Insert(this);
        }

        public void Save(DatabaseConnector databaseConnector)
        {
            databaseConnector.Save(this);
        }

        /// <summary>Writes the row through the connector it came from (a new row is inserted).</summary>
        public void Update()
        {
            wawi.Save(this);
        }

        /// <summary>The SQL that reads the Wawi's version row (TVersion's table).</summary>
        protected static string GetSql(DatabaseConnector wawi, UShop shop, bool sameDatabase = false)
        {
            return $"SELECT * FROM {Quote(new TVersion().TableName ?? "")}";
        }

        protected static T CreateNew<T>() where T : TableObject, new()
        {
            return new T();
        }

        protected static RowFilter ColumnFilter(TableObject row)
        {
            return new RowFilter(row);
        }

        /// <summary>Copies every property of the source into the target's property of the same name and type.</summary>
        protected static void CopyProperties(object source, object target)
        {
            foreach (var from in source.GetType().GetProperties().Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                var to = target.GetType().GetProperty(from.Name);
                if (to != null && to.CanWrite && to.PropertyType.IsAssignableFrom(from.PropertyType))
                {
                    to.SetValue(target, from.GetValue(source));
                }
            }
        }

        protected static byte Convert(bool value)
        {
            return value ? (byte)1 : (byte)0;
        }

        protected static bool Convert(byte value)
        {
            return value != 0;
        }

        protected static QObject Where(QCondition condition, object columnValues)
        {
            return new QObject().AddWhere(condition, columnValues);
        }

        protected static QObject Limit(int count)
        {
            return QObject.Limited(count);
        }

        protected void mapAttributesSeo(Hersteller hersteller)
        {
            AddColumnAttributes(hersteller, name => name.IndexOf("Seo", StringComparison.OrdinalIgnoreCase) >= 0);
        }

        protected void MapMetaProps(Hersteller hersteller)
        {
            AddColumnAttributes(hersteller, name => name.StartsWith("cMeta", StringComparison.OrdinalIgnoreCase));
        }

        protected void mapFile(Hersteller hersteller)
        {
            AddColumnAttributes(hersteller, name => name.IndexOf("Bild", StringComparison.OrdinalIgnoreCase) >= 0 || name.IndexOf("Pfad", StringComparison.OrdinalIgnoreCase) >= 0);
        }

        protected void mapAttributesDescriptions(Hersteller hersteller)
        {
            AddColumnAttributes(hersteller, name => name.StartsWith("cBeschreibung", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Each column of the row whose name fits becomes an attribute named like the column (cName: CName).</summary>
        private void AddColumnAttributes(Hersteller hersteller, Func<string, bool> fits)
        {
            foreach (var column in ColumnMaps.Where(c => c.Getter != null && fits(c.Name)))
            {
                hersteller.AddAttribute(char.ToUpperInvariant(column.Name[0]) + column.Name.Substring(1), c => column.Getter());
            }
        }

        #endregion

        #region registration styles

        /// <summary>A column named like the property (with its SQL definition; identifying: part of what identifies the row).</summary>
        protected void Add(string property, WawiTableColumnType type, string sqlDefinition, bool identifying = false)
        {
            MapProperty(property, Property(property));
        }

        protected void AddColumn<T>(string name, ColumnFlag flags, Func<T> getter, Action<T> setter, int length = 0)
        {
            MapColumn(name, typeof(T), () => getter(), v => setter((T)v));
        }

        protected void AddColumn<T>(string name, ColumnFlag flags, int length, Func<T> getter, Action<T> setter)
        {
            AddColumn(name, flags, getter, setter, length);
        }

        /// <summary>The table's own key column (k + table name) as Id; identity: the table generates it (as AutoIncrement says).</summary>
        protected void AddPrimaryColumn(bool identity = false)
        {
            MapId(ImpliedKeyName);
        }

        protected void RegisterColumn<T>(Expression<Func<T>> property, QColumn column)
        {
            var map = MapProperty(column.DbName, PropertyOf(property));
            if (column.IsFlag)
            {
                var getter = map.Getter;
                map.Getter = () => Equals(getter(), true) ? "Y" : "N";
            }
        }

        protected void Register<T>(string name, Action<T> setter, Func<T> getter, bool isIdentifier = false, bool condition = true)
        {
            if (condition)
            {
                MapColumn(name, typeof(T), () => getter(), v => setter((T)v), isIdentifier);
            }
        }

        protected void Register(string name, Action<dynamic> setter)
        {
            MapSetter(name, setter);
        }

        protected PropertyColumn Column(string name)
        {
            return new PropertyColumn(this, name);
        }

        protected PropertyColumn Column(string name, int length)
        {
            return new PropertyColumn(this, name);
        }

        protected PropertyColumn Column(string name, string option)
        {
            return new PropertyColumn(this, name);
        }

        protected void Column(string name, Action<dynamic> setter)
        {
            MapSetter(name, setter);
        }

        /// <summary>A text column (kept as UTF-8 in the Wawi); isLongText: a text beyond varchar length.</summary>
        protected void ColumnWawiUtf8(string name, Action<dynamic> setter, bool isLongText = false)
        {
            MapSetter(name, setter);
        }

        protected void Column(string name, ColumnValueBase value)
        {
            var property = Property(value.PropertyName);
            NameProperty(property.Name, name);
            MapColumn(name, property.PropertyType, () => value.Read(this), v => property.SetValue(this, v));
        }

        protected void RegisterColumn(Column column)
        {
            MapColumn(column.Name, column.Type, () => column.Getter(this), v => column.Setter(this, v), column.ColumnType == ColumnType.Key);
        }

        /// <summary>The values of the properties that read and write through TableRowDataHandler.</summary>
        protected TableRowDataHandler TableRowDataHandler => rowDataHandler ?? (rowDataHandler = new TableRowDataHandler(values));

        protected ColumnDictionary ColumnDictionary => columnDictionary ?? (columnDictionary = new ColumnDictionary(this));

        /// <summary>The value of the calling property (its column is registered by AddColumn).</summary>
        protected T Get<T>([CallerMemberName] string property = null)
        {
            return TableRowDataHandler.Get<T>(property);
        }

        protected void Set<T>(T value, [CallerMemberName] string property = null)
        {
            SetValue(property, value);
        }

        /// <summary>The column of the next property in declaration order; Ignore: written only when it holds a value.</summary>
        protected void AddColumn<T>(string name, NullHandling nullHandling = NullHandling.Include)
        {
            var property = NextProperty();
            var type = Nullable.GetUnderlyingType(property.PropertyType) == typeof(T) ? property.PropertyType : typeof(T);
            Func<object> getter = () => property.GetValue(this);
            NameProperty(property.Name, name);
            var map = MapColumn(name, type, getter, v => SetValue(property.Name, v));
            if (nullHandling == NullHandling.Ignore)
            {
                ignoredNulls[property.Name] = getter;
                map.Getter = values.TryGetValue(property.Name, out var value) && value != null ? getter : null;
            }
        }

        /// <summary>The column of the next property in declaration order.</summary>
        protected void RegisterColumn(string name)
        {
            MapProperty(name, NextProperty());
        }

        /// <summary>The column that the class describes for the enum member (Id: its primary key), mapped to the property of the member's name.</summary>
        protected void RegisterColumn(System.Enum column)
        {
            var member = column.ToString();
            MapProperty(EnumColumn(column), Property(member), member == nameof(Id));
        }

        protected ColumnList mColumns => columnList ?? (columnList = new ColumnList(this));

        #endregion

        #region mapping

        private TableColumnMap MapProperty(string column, PropertyInfo property, bool isKey = false)
        {
            NameProperty(property.Name, column);
            return MapColumn(column, property.PropertyType, () => property.GetValue(this), v => property.SetValue(this, v), isKey);
        }

        /// <summary>A column known by its setter only: its property is the one the setter writes.</summary>
        private void MapSetter(string name, Action<dynamic> setter)
        {
            var property = ProbedProperties.GetOrAdd(GetType().FullName + "." + name, _ => Probe(setter));
            if (property == null)
            {
                MapColumn(name, typeof(object), null, v => setter(v));
                return;
            }
            NameProperty(property.Name, name);
            MapColumn(name, property.PropertyType, () => property.GetValue(this), v => setter(v));
        }

        /// <summary>Finds the property a setter writes: hands it a value unlike the current ones and sees which property takes it.</summary>
        private PropertyInfo Probe(Action<dynamic> setter)
        {
            var properties = GetType().GetProperties().Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0).ToArray();
            for (var pass = 0; pass < 2; pass++)
            {
                var before = properties.Select(p => p.GetValue(this)).ToArray();
                try
                {
                    setter(new ValueProbe(pass));
                }
                catch (System.Exception)
                {
                    return null;
                }
                for (var i = 0; i < properties.Length; i++)
                {
                    if (!Equals(before[i], properties[i].GetValue(this)))
                    {
                        properties[i].SetValue(this, before[i]);
                        return properties[i];
                    }
                }
            }
            return null;
        }

        /// <summary>The next of the settable properties that the registering class declares, in declaration order.</summary>
        private PropertyInfo NextProperty()
        {
            var registering = GetType().GetMethod(nameof(RegisterColumns), BindingFlags.NonPublic | BindingFlags.Instance).DeclaringType;
            var declared = registering.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .Where(p => p.CanWrite).OrderBy(p => p.MetadataToken).ToArray();
            return nextProperty < declared.Length
                ? declared[nextProperty++]
                : throw new DatabaseException($"{GetType().Name} registers more columns than it has properties");
        }

        /// <summary>The property of that name, the most derived one if a class hides another.</summary>
        private PropertyInfo Property(string name)
        {
            return MostDerivedProperty(GetType(), name) ?? throw new DatabaseException($"{GetType().Name} has no property {name}");
        }

        private static PropertyInfo PropertyOf(LambdaExpression expression)
        {
            var body = expression.Body is UnaryExpression unary ? unary.Operand : expression.Body;
            return (PropertyInfo)((MemberExpression)body).Member;
        }

        /// <summary>The member's column: the one its [Description] names, else the [TableColumn] of the member's name (Id: the primary key).</summary>
        private string EnumColumn(System.Enum column)
        {
            var member = column.ToString();
            var description = column.GetType().GetField(member).GetCustomAttribute<DescriptionAttribute>();
            if (description != null)
            {
                return description.Description;
            }
            var described = GetType().GetProperty(nameof(TableName)).GetCustomAttributes<TableColumnAttribute>(true).ToList();
            var match = member == nameof(Id)
                ? described.FirstOrDefault(c => c.IsPrimaryKey)
                : described.FirstOrDefault(c => c.Name.Length > 1 && c.Name.Substring(1).Equals(member, StringComparison.OrdinalIgnoreCase));
            return match?.Name ?? throw new DatabaseException($"{GetType().Name} describes no column for {member}");
        }

        private void SetValue(string property, object value)
        {
            values[property] = value;
            if (ignoredNulls.TryGetValue(property, out var getter))
            {
                var map = ColumnMaps.FirstOrDefault(c => ColumnOfProperty(property).Equals(c.Name, StringComparison.OrdinalIgnoreCase));
                if (map != null)
                {
                    map.Getter = value == null ? null : getter;
                }
            }
        }

        /// <summary>A column of TableRowDataHandler's values with the builder's rules for writing it.</summary>
        internal void MapBuilder(string name, ColumnBuilder builder)
        {
            MapColumn(name, builder.ClrType, () =>
            {
                if (!values.TryGetValue(name, out var value) && builder.IsRequired)
                {
                    throw new DatabaseException($"{TableName}.{name} is required");
                }
                if (value == null && !builder.AllowNull)
                {
                    value = builder.ClrType == typeof(string) ? "" : ChangeType(null, builder.ClrType);
                }
                if (value != null && builder.Validator != null && !builder.Validator(value))
                {
                    throw new DatabaseException($"{TableName}.{name} does not take {value}");
                }
                return value;
            }, v => values[name] = v);
        }

        internal void MapColumnInfo(TableColumnInfo column)
        {
            if (column.IsKey)
            {
                MapProperty(column.Name, Property(nameof(Id)), true);
                return;
            }
            var property = column.Property == null ? null : GetType().GetProperty(column.Property, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (property != null)
            {
                MapProperty(column.Name, property);
            }
        }

        #endregion

        /// <summary>Column("name").As(() => Property).</summary>
        protected sealed class PropertyColumn
        {
            private readonly WawiTable table;
            private readonly string name;

            internal PropertyColumn(WawiTable table, string name)
            {
                this.table = table;
                this.name = name;
            }

            public void As<T>(Expression<Func<T>> property)
            {
                table.MapProperty(name, PropertyOf(property));
            }
        }

        /// <summary>The column list of a table class (mColumns.Add).</summary>
        protected sealed class ColumnList
        {
            private readonly WawiTable table;

            internal ColumnList(WawiTable table)
            {
                this.table = table;
            }

            public void Add(TableColumnInfo column)
            {
                table.MapColumnInfo(column);
            }
        }

        /// <summary>A value handed to a setter to see which property it writes: converts to a value unlike usual ones.</summary>
        private sealed class ValueProbe : DynamicObject
        {
            private readonly int pass;

            public ValueProbe(int pass)
            {
                this.pass = pass;
            }

            public override bool TryConvert(ConvertBinder binder, out object result)
            {
                var type = Nullable.GetUnderlyingType(binder.Type) ?? binder.Type;
                if (type == typeof(string))
                    result = pass == 0 ? "\u0001" : "\u0002";
                else if (type == typeof(bool))
                    result = pass == 0;
                else if (type == typeof(DateTime))
                    result = new DateTime(1901 + pass, 1, 1);
                else if (type == typeof(byte[]))
                    result = new[] { (byte)(pass + 1) };
                else if (type.IsEnum)
                    result = System.Enum.ToObject(type, pass + 1);
                else if (type.IsPrimitive || type == typeof(decimal))
                    result = System.Convert.ChangeType(97 + pass, type);
                else
                    result = null;
                return true;
            }
        }
    }

    /// <summary>The values of a row by column (TableRowDataHandler.GetInt32(column) ...).</summary>
    public class TableRowDataHandler
    {
        private readonly Dictionary<string, object> values;

        public TableRowDataHandler(Dictionary<string, object> values)
        {
            this.values = values;
        }

        public T Get<T>(string column) => values.TryGetValue(column, out var value) ? (T)TableObject.ChangeType(value, typeof(T)) : default(T);
        public long GetInt64(string column) => Get<long>(column);
        public int GetInt32(string column) => Get<int>(column);
        public byte GetByte(string column) => Get<byte>(column);
        public double GetDouble(string column) => Get<double>(column);
        public string GetString(string column) => Get<string>(column);
        public byte[] GetBytes(string column) => Get<byte[]>(column);

        public void Set(string column, object value)
        {
            values[column] = value;
        }
    }

    /// <summary>The columns of TableRowDataHandler's values (ColumnDictionary.Add).</summary>
    public class ColumnDictionary
    {
        private readonly WawiTable table;

        public ColumnDictionary(WawiTable table)
        {
            this.table = table;
        }

        public void Add(string name, ColumnBuilder builder)
        {
            table.MapBuilder(name, builder);
        }
    }

    public enum ColumnType
    {
        Value,
        Key
    }

    /// <summary>A column with its CLR type (name or Type), database type and accessors on the row.</summary>
    public class Column
    {
        private static readonly Dictionary<string, Type> TypeNames = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase)
        {
            { "long", typeof(long) }, { "int", typeof(int) }, { "short", typeof(short) }, { "byte", typeof(byte) },
            { "bool", typeof(bool) }, { "string", typeof(string) }, { "decimal", typeof(decimal) }, { "double", typeof(double) },
            { "float", typeof(float) }, { "datetime", typeof(DateTime?) }
        };

        public Column(string name, string clrType, string dbType, Func<object, object> getter, Action<object, dynamic> setter)
            : this(name, ClrType(clrType), dbType, getter, setter)
        {
        }

        public Column(string name, Type clrType, string dbType, Func<object, object> getter, Action<object, dynamic> setter, ColumnType columnType = ColumnType.Value)
        {
            Name = name;
            Type = clrType;
            DbType = dbType;
            Getter = getter;
            Setter = setter;
            ColumnType = columnType;
        }

        public string Name { get; }
        public Type Type { get; }
        public string DbType { get; }
        public Func<object, object> Getter { get; }
        public Action<object, dynamic> Setter { get; }
        public ColumnType ColumnType { get; }

        /// <summary>The type of a C# or System type name ("long", "Int64", "DateTime?"); others are taken as they come.</summary>
        private static Type ClrType(string name)
        {
            var nullable = name.EndsWith("?");
            var plain = name.TrimEnd('?');
            var type = TypeNames.TryGetValue(plain, out var known) ? known : System.Type.GetType("System." + plain);
            return type == null ? typeof(object) : nullable && type.IsValueType && Nullable.GetUnderlyingType(type) == null ? typeof(Nullable<>).MakeGenericType(type) : type;
        }
    }
}
