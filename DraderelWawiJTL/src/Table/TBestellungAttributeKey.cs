/*
 * Represents the order attribute key table and provides a helper that inserts a key name only when
 * a lookup by that name finds no row.
 */
using Draderel.Common.Database;
using Draderel.Helper;

namespace Draderel.Wawi.JTL.Table
{       
    public sealed class TBestellungAttributeKey : WawiTable
    {
        public override string TableName => "tbestellungattributkey";
        public string Name { get; set; }
        
        protected override void RegisterColumns()
        {
            Add(nameof(Name), WawiTableColumnType.String, " COLLATE utf8mb4_unicode_ci DEFAULT 'NULL' NOT NULL");
        }
        
        public static void CreateBestellattributKey(DatabaseConnector wawi, string name)
        {
            var key = CreateNew<TBestellungAttributeKey>();
            
            // Looks up rows whose Name equals the given name, passed as the bound value for the
            // placeholder, and reads the result into key.
            SelectExecuteMethod.GetResult(wawi, key.TableName, ColumnFilter(key), "Name = ?", 0, () => name);

            // When HasId is true after the lookup, the name is treated as present and nothing is
            // inserted, so repeated calls add no duplicate.
            if (key.HasId)
                return;
            
            key.Name = name;
            key.Insert(wawi);
        }
    }
}
