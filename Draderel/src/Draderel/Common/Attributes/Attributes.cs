/*
 * Attribute types that record on table classes the table name and, for each property or field, the
 * SQL Server column shape: type, length or precision and scale, identity and nullability, plus the
 * values that columns of a type may not take. The attributes only keep what their constructors and
 * named arguments receive and make no checks of their own.
 */
using System;

namespace Draderel.Common.Attributes
{
    /// <summary>The table that a table class maps.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public partial class TableAttribute : Attribute
    {
        public TableAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>One column of the table as SQL Server declares it (stacked on the table class's TableName).</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public partial class TableColumnAttribute : Attribute
    {
        /// <summary>
        /// Identity form: Length and Scale stay 0.
        /// </summary>
        public TableColumnAttribute(string name, SqlServerTypes type, bool isIdentity, bool isNullable)
        {
            Name = name;
            Type = type;
            IsIdentity = isIdentity;
            IsNullable = isNullable;
        }

        /// <summary>
        /// Sized form, e.g. NVarChar with 50 gives Length 50, while IsIdentity stays false and
        /// Scale 0.
        /// </summary>
        public TableColumnAttribute(string name, SqlServerTypes type, int length, bool isNullable)
        {
            Name = name;
            Type = type;
            Length = length;
            IsNullable = isNullable;
        }

        /// <summary>
        /// Precision is kept in Length, so Decimal with 18 and 4 gives Length 18 and Scale 4;
        /// IsIdentity stays false.
        /// </summary>
        public TableColumnAttribute(string name, SqlServerTypes type, int precision, int scale, bool isNullable)
        {
            Name = name;
            Type = type;
            Length = precision;
            Scale = scale;
            IsNullable = isNullable;
        }

        public string Name { get; }
        public SqlServerTypes Type { get; }
        public bool IsIdentity { get; }
        public bool IsNullable { get; }
        public int Length { get; }
        public int Scale { get; }
        /// <summary>
        /// These two are set only as named arguments, e.g. IsPrimaryKey = true, and otherwise stay
        /// false and 0.
        /// </summary>
        public bool IsPrimaryKey { get; set; }
        public long MinimumValue { get; set; }
    }

    /// <summary>Values that columns of the given SQL Server type may not take.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public partial class SqlServerConstraintAttribute : Attribute
    {
        /// <summary>
        /// Type is NVarChar when the caller leaves it out.
        /// </summary>
        public SqlServerConstraintAttribute(string[] values, SqlServerTypes type = SqlServerTypes.NVarChar)
        {
            Values = values;
            Type = type;
        }

        public string[] Values { get; }
        public SqlServerTypes Type { get; }
    }

    public enum SqlServerTypes
    {
        Int,
        NVarChar,
        TinyInt,
        VarChar,
        DateTime,
        Decimal,
        Float
    }
}
