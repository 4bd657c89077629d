/*
 * Binds the characteristic table, with a sort value, a Global byte, a text type and a byte
 * Verwendungszweck. Per-language names sit in TMerkmalSprache, keyed by Merkmal.
 */
using System;
using Draderel.Wawi.JTL.Table;

namespace Draderel.Wawi.JTL.NewTable
{
    /// <summary>
    /// JTL-Table: tmerkmal
    /// </summary>
    public sealed class TMerkmal : WawiTable
    {
        public override string TableName => "tmerkmal";

        public int Sort { get; set; }
        /// <summary>
        /// Byte and byte are the same type; both map to System.Byte.
        /// </summary>
        public Byte Global { get; set; }
        public string Typ { get; set; }
        public byte Verwendungszweck { get; set; }

        protected override void RegisterColumns()
        {
            AddColumn(RegisterId);

            AddColumn(nameof(Sort));
            AddColumn(nameof(Global));
            AddColumn(nameof(Typ));
            AddColumn(nameof(Verwendungszweck));
        }
    }
}
