/*
 * Maps order attribute rows, each a name and value tied to an order number, and registers their
 * column definitions.
 */
using Draderel.Common.Database;
using Draderel.Helper;

namespace Draderel.Wawi.JTL.Table
{
    public sealed class TBestellungAttribute : WawiTable
    {
        public override string TableName => "tBestellattribut";

        public long Bestellung { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }

        protected override void RegisterColumns()
        {
            Add(nameof(Bestellung), WawiTableColumnType.Long, " DEFAULT 0 NOT NULL", true);
            // Name and Value are NOT NULL and default to the literal text 'NULL', which is not a
            // SQL null.
            Add(nameof(Name), WawiTableColumnType.String, " DEFAULT 'NULL' NOT NULL", true);
            Add(nameof(Value), WawiTableColumnType.String, " COLLATE utf8mb4_unicode_ci DEFAULT 'NULL' NOT NULL");
        }
    }
}
