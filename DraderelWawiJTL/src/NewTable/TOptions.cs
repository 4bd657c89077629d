/*
 * Maps the tOptions key/value table and offers GetValue, which reads one cValue for a given cKey
 * straight from the database with a parameterised query instead of loading rows.
 */
using System.Collections.Generic;
using System.Linq;
using Draderel.Common.Database;
using Draderel.Common.Database.Extentions;

namespace Draderel.Wawi.JTL.NewTable
{
    public sealed class TOptions : WawiTable
    {
        public override string TableName { get { return "tOptions"; } }

        //Columns
        public string Key { get { return Columns.gs("cKey"); } set { Columns["cKey"] = value; } } //cKey
        public string Value { get { return Columns.gs("cValue"); } set { Columns["cValue"] = value; } } //cValue


        //Methods
        protected override void RegisterColumns()
        {
            Columns.RegisterVarcharField("cKey", 100, true, "''");
            Columns.RegisterLongTextField("cValue", "VARCHAR", true, "''");
        }

        public static string GetValue(Draderel.Common.Database.DatabaseConnector wawi, string key)
        {
            // The table name comes from a fresh TOptions instance, so the query follows TableName;
            // the key is bound as @key and never concatenated into the SQL text.
            return wawi.Executer().ColumnString("SELECT cValue from " + new TOptions().TableName + " WHERE cKey = @key", new Dictionary<string, object>() { { "key", key } });
        }
    }
}
