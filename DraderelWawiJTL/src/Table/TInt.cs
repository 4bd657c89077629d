/*
 * Row type for the tint table; it exposes its single nWert column as a long Value.
 */
using Draderel.Common.Database;
using Draderel.Wawi.JTL.Connection;

namespace Draderel.Wawi.JTL.Table
{
    public sealed class TInt : WawiTable
    {
        public override string TableName => "tint";

        public long Value { get; set; }

        protected override void RegisterColumns()
        {
            Column("nWert", c => Value = c);
        }
    }
}
