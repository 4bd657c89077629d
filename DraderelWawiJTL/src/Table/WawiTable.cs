/*
 * Base class of the table types. Every subclass reports AutoIncrement as true, and PreInsert runs
 * the inherited pre-insert step only when the connector uses Dapper; otherwise it does nothing.
 */
using Draderel.Common.Attributes;
using Draderel.Common.Database;

namespace Draderel.Wawi.JTL.Table
{
    [SqlServerConstraint(new[] { "h", "H" }, type: SqlServerTypes.NVarChar)]
    public abstract partial class WawiTable : TableObject
    {
        public override bool AutoIncrement => true;
        
        public override void PreInsert(DatabaseConnector databaseConnector)
        {
            if(!databaseConnector.UseDapper)
                return;

            base.PreInsert(databaseConnector);
        }
    }
}
