using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Draderel.Common.Database.MsSql
{
    /// <summary>A column of a table class: its name in the table (padding is trimmed) and its name in the exchange.</summary>
    public partial class QColumn
    {
        /// <param name="isFlag">the column holds 'Y'/'N' for a bool property</param>
        /// <param name="isNullable">the column may hold NULL</param>
        public QColumn(string dbName, string exchangeName, bool isFlag = false, bool isNullable = true)
        {
            DbName = dbName.Trim();
            ExchangeName = exchangeName;
            IsFlag = isFlag;
            IsNullable = isNullable;
        }

        public string DbName { get; }
        public string ExchangeName { get; }
        public bool IsFlag { get; }
        public bool IsNullable { get; }
    }

    public enum QCondition
    {
        Equal
    }

    /// <summary>A query: column conditions (from objects such as new { kMerkmal = 5 }) and a limit; parts add up.</summary>
    public partial class QObject : IEnumerable<QObject>
    {
        private readonly List<KeyValuePair<QCondition, object>> conditions = new List<KeyValuePair<QCondition, object>>();
        private int? limit;

        public QObject()
        {
        }

        public QObject(QObject other)
        {
            Add(other);
        }

        public static QObject Limited(int count)
        {
            return new QObject { limit = count };
        }

        public void Add(QObject part)
        {
            conditions.AddRange(part.conditions);
            limit = part.limit ?? limit;
        }

        public QObject AddWhere(QCondition condition, object values)
        {
            conditions.Add(new KeyValuePair<QCondition, object>(condition, values));
            return this;
        }

        public QObject Copy()
        {
            return new QObject(this);
        }

        /// <summary>" WHERE ... LIMIT n" with the values bound as parameters.</summary>
        public string ToSql(IDictionary<string, object> values)
        {
            var where = conditions.SelectMany(c => DatabaseExtensions.Conditions(c.Value, values)).ToList();
            return (where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "") + (limit.HasValue ? " LIMIT " + limit.Value : "");
        }

        public IEnumerator<QObject> GetEnumerator()
        {
            yield return this;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public static partial class SchutzSql
    {
        /// <summary>Text made safe inside a quoted SQL literal: quotes doubled, backslashes escaped.</summary>
        public static string SqlEscapeInurious(string text)
        {
            return text?.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
