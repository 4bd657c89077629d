// STAND-IN (part of SqlServerDialect, see its top comment): what the given T-SQL of the Wawi table classes
// (src/Table) needs besides: a batch of statements without ";" is run statement by statement, "top N" of a
// sub-select becomes LIMIT N before its closing bracket, -- comments are dropped (MariaDB wants "-- "), and
// names that are keywords in MariaDB (div) are quoted.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Draderel.Common.Database
{
    public static partial class SqlServerDialect
    {
        /// <summary>The statements of a batch (split before each INSERT/UPDATE/DELETE that starts a line outside brackets); null for one statement.</summary>
        private static List<string> Batch(string sql)
        {
            sql = WithoutComments(sql);
            var statements = new List<string>();
            var depth = 0;
            var quoted = false;
            var start = 0;
            for (var i = 0; i < sql.Length; i++)
            {
                var c = sql[i];
                if (c == '\'')
                {
                    quoted = !quoted;
                }
                else if (!quoted && c == '(')
                {
                    depth++;
                }
                else if (!quoted && c == ')')
                {
                    depth--;
                }
                else if (!quoted && depth == 0 && c == '\n' && Regex.IsMatch(sql.Substring(i + 1), @"^\s*(insert|update|delete)\b", Options)
                         && sql.Substring(start, i - start).Trim().TrimEnd(';').Length > 0)
                {
                    statements.Add(sql.Substring(start, i - start).Trim().TrimEnd(';'));
                    start = i + 1;
                }
            }
            if (statements.Count == 0)
            {
                return null;
            }
            statements.Add(sql.Substring(start).Trim().TrimEnd(';'));
            statements.RemoveAll(s => s.Length == 0);
            return statements;
        }

        /// <summary>"(select top N ...)" as "(SELECT ... LIMIT N)"; comments dropped; the alias div quoted.</summary>
        private static string SubSelects(string sql)
        {
            sql = Regex.Replace(WithoutComments(sql), @"(\bas\s+)div\b|\bdiv(?=\.)", m => m.Groups[1].Value + "`div`", Options);
            var text = new StringBuilder(sql);
            var top = new Regex(@"\(\s*select\s+top\s*\(?\s*(\d+)\s*\)?\s+", Options);
            for (var match = top.Match(text.ToString()); match.Success; match = top.Match(text.ToString()))
            {
                var depth = 0;
                var end = match.Index;
                for (; end < text.Length; end++)
                {
                    depth += text[end] == '(' ? 1 : text[end] == ')' ? -1 : 0;
                    if (depth == 0)
                    {
                        break;
                    }
                }
                text.Insert(end, " LIMIT " + match.Groups[1].Value + " ");
                text.Remove(match.Index, match.Length).Insert(match.Index, "(SELECT ");
            }
            return text.ToString();
        }

        /// <summary>The text without -- comments (outside quotes).</summary>
        private static string WithoutComments(string sql)
        {
            return Regex.Replace(sql, @"^((?:[^'\n-]|'[^'\n]*'|-(?!-))*)--[^\n]*", "$1", RegexOptions.Multiline);
        }
    }
}
