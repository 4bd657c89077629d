/*
 * Binds the table named PK, with Name, Nummer and a Changed column held as a string. Like the
 * language tables, it overrides HasId to true and registers no RegisterId column.
 */
using Draderel.Wawi.JTL.Table;

namespace Draderel.Wawi.JTL.NewTable
{
    public sealed class TPk : WawiTable
    {
        public override string TableName => "PK";
        public override bool HasId => true;

        public string Name { get; set; }
        public int Nummer { get; set; }
        public string Changed { get; set; }
        protected override void RegisterColumns()
        {
            AddColumn(nameof(Name));
            AddColumn(nameof(Nummer));
            AddColumn(nameof(Changed));
        }
    }
}
