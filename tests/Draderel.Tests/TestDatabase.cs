using System;
using System.Collections.Generic;
using System.Linq;
using Draderel.Common.Database;

namespace Draderel.Tests
{
    /// <summary>
    /// The setup helpers the database tests share (imported with using static): unique names and keys for rows of
    /// their own, values as positional parameters, a row put in from an object's properties, shadowed tables.
    /// </summary>
    internal static class TestDatabase
    {
        private static readonly Random Random = new Random();

        /// <summary>The prefix and the first digits (8 unless told) of a new Guid.</summary>
        public static string Unique(string prefix = "", int length = 8) => prefix + Guid.NewGuid().ToString("N").Substring(0, length);

        /// <summary>A random key from the minimum up to (not including) the maximum.</summary>
        public static int Key(int minimum, int maximum = int.MaxValue) => Random.Next(minimum, maximum);

        /// <summary>The values as the parameters @p0, @p1, ...</summary>
        public static Dictionary<string, object> Parameters(params object[] values) =>
            values.Select((v, i) => new { v, i }).ToDictionary(x => "p" + x.i, x => x.v);

        /// <summary>The object's properties as column/value pairs.</summary>
        public static Dictionary<string, object> Columns(object row) => row.GetType().GetProperties().ToDictionary(p => p.Name, p => p.GetValue(row));

        /// <summary>Inserts a row of the table with the object's properties as columns; gives the key column's value among them, else the generated key.</summary>
        public static int Insert(DatabaseConnector db, string table, object row, string key = null)
        {
            var values = Columns(row);
            db.Execute($"INSERT INTO {table} ({string.Join(", ", values.Keys)}) VALUES ({string.Join(", ", values.Keys.Select(k => "@" + k))})", values);
            return Convert.ToInt32(key != null && values.TryGetValue(key, out var given) ? given : db.Scalar("SELECT LAST_INSERT_ID()"));
        }

        /// <summary>Empty temporary tables that stand for these tables on this connection until it closes.</summary>
        public static void Shadow(DatabaseConnector db, params string[] tables)
        {
            foreach (var table in tables)
            {
                db.Execute($"CREATE TEMPORARY TABLE shadow_{table} LIKE {table}");
                db.Execute($"ALTER TABLE shadow_{table} RENAME TO {table}");
            }
        }
    }
}
