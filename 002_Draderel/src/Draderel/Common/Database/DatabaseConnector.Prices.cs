using System.Collections.Generic;
using System.Data;

namespace Draderel.Common.Database
{
    /// <summary>The given statements of the price tables with the values their @names stand for.</summary>
    public partial class DatabaseConnector
    {
        public int ExecuteNonQueryText(string sql, Dictionary<string, object> values)
        {
            return Execute(sql, values);
        }

        public DataTable QueryRows(string sql, Dictionary<string, object> values)
        {
            return ReadTable(sql, values);
        }
    }
}
