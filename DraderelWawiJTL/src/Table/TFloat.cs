/*
 * Row type for the tfloat table; it exposes its single fWert column as a float Value.
 */
using Draderel.Common.Database;
using Draderel.Wawi.JTL.Connection;

namespace Draderel.Wawi.JTL.Table
{
    public sealed class TFloat : WawiTable
    {
        public override string TableName => "tfloat";

        public float Value { get; set; }

        protected override void RegisterColumns()
        {
            Column("fWert", c => Value = c);
        }
    }
}
