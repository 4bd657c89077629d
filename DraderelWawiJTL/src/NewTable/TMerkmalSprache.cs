/*
 * Binds per-language names of a characteristic, each row pairing a Merkmal reference and a Sprache
 * with a Name.
 */
using Draderel.Wawi.JTL.Table;

namespace Draderel.Wawi.JTL.NewTable
{
    /// <summary>
    /// JTL-Table: tmerkmalsprache
    /// </summary>
    public sealed class TMerkmalSprache : WawiTable
    {
        public override string TableName => "tmerkmalsprache";
        /// <summary>
        /// HasId is overridden to true, yet RegisterColumns adds no RegisterId column, unlike the
        /// tables that do not override it.
        /// </summary>
        public override bool HasId => true;

        public int Merkmal { get; set; }
        public int Sprache { get; set; }
        public string Name { get; set; }

        protected override void RegisterColumns()
        {
            AddColumn(nameof(Merkmal));
            AddColumn(nameof(Sprache));
            AddColumn(nameof(Name));
        }
    }
}
