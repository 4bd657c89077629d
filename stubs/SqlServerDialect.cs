// STAND-IN: JTL-Wawi runs on Microsoft SQL Server, which cannot be had here; MariaDB stands in for it.
// This adapts the T-SQL that the given statements use and MariaDB lacks, just before MariaDB runs them
// (top N, isnull(a,b), WITH(NOLOCK), dbo./JTLWawi.dbo. prefixes, [names], "delete X where", SQL Server's conversions
// in the WHERE of a data-changing statement, where strict MariaDB fails on '' compared with a number; batches of
// statements without ";", top N of sub-selects and -- comments: SqlServerDialect.Table.cs).
// It is not part of the product; the statements themselves stay as written.
using System.Text.RegularExpressions;

namespace Draderel.Common.Database
{
    public static partial class SqlServerDialect
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

        public static string ToMariaDb(string sql)
        {
            if (string.IsNullOrEmpty(sql))
            {
                return sql;
            }
            var batch = Batch(sql);
            if (batch != null)
            {
                return string.Join(";\n", batch.ConvertAll(ToMariaDb));
            }
            sql = SubSelects(sql);
            sql = Regex.Replace(sql, @"\bWITH\s*\(\s*NOLOCK\s*\)", "", Options);
            sql = Regex.Replace(sql, @"(\[?JTLWawi\]?\.)?\[?dbo\]?\.", "", Options);
            sql = Regex.Replace(sql, @"\[(\w+)\]", "`$1`");
            sql = Regex.Replace(sql, @"\bisnull\s*\(", "IFNULL(", Options);
            sql = Regex.Replace(sql, @"\bgetdate\s*\(\s*\)", "NOW()", Options);
            sql = Regex.Replace(sql, @"^\s*delete\s+(?!from\b)", "DELETE FROM ", Options);
            var top = Regex.Match(sql, @"^\s*select\s+top\s*\(?\s*(\d+)\s*\)?\s+", Options);
            if (top.Success)
            {
                sql = "SELECT " + sql.Substring(top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[1].Value;
            }
            // NewTable: the database-qualified JTLWEBDB.table, and T-SQL's "DELETE t FROM t WHERE" (MariaDB's own form)
            // after the rule above has put a FROM in.
            sql = Regex.Replace(sql, @"\bJTLWEBDB\.", "", Options);
            sql = Regex.Replace(sql, @"^\s*DELETE FROM (\S+)\s+FROM\s", "DELETE $1 FROM ", Options);
            // A text compared with a number, as SQL Server compares it ('' as 0), also in UPDATE/DELETE/INSERT ... WHERE.
            return Regex.Replace(sql, @"^\s*(?=(update|delete|insert)\b[\s\S]*\bwhere\b)", "SET STATEMENT sql_mode='NO_ENGINE_SUBSTITUTION' FOR ", Options);
        }
    }
}
