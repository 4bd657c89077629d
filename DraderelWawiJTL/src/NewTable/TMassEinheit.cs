/*
 * Binds the unit-of-measure table, with a code, a display code, an int BezugsMassEinheit and a
 * decimal BezugsMassEinheitFaktor.
 */
using Draderel.Wawi.JTL.Table;

namespace Draderel.Wawi.JTL.NewTable
{
    /// <summary>
    /// JTL-Table: tmasseinheit
    /// </summary>
    public sealed class TMassEinheit : WawiTable
    {
        public override string TableName => "tmasseinheit";

        public string Code { get; set; }
        public string DisplayCode { get; set; }
        public int BezugsMassEinheit { get; set; }
        public decimal BezugsMassEinheitFaktor { get; set; }

        /// <summary>
        /// Registers the id first, then the four properties in declaration order.
        /// </summary>
        protected override void RegisterColumns()
        {
            AddColumn(RegisterId);

            AddColumn(nameof(Code));
            AddColumn(nameof(DisplayCode));
            AddColumn(nameof(BezugsMassEinheit));
            AddColumn(nameof(BezugsMassEinheitFaktor));
        }
    }
}
