/*
 * Binds the delivery-note position table, where each row links a Lieferschein to an order position
 * with a decimal quantity and a note.
 */
using Draderel.Common.Utils;
using Draderel.Interface;
using Draderel.Wawi.JTL.Table;

namespace Draderel.Wawi.JTL.NewTable
{
    /// <summary>
    /// JTL-Table: tlieferscheinpos
    /// </summary>
    public sealed class TLieferscheinPos : WawiTable
    {
        public override string TableName => "tlieferscheinpos";

        public int Lieferschein { get; set; }   // Verweis
        public int BestellPos { get; set; }   // Verweis
        public decimal Anzahl { get; set; }
        public string Hinweis { get; set; }

        /// <summary>
        /// Registers the id, then the two references, the quantity and the note under their
        /// property names.
        /// </summary>
        protected override void RegisterColumns()
        {
            AddColumn(RegisterId);

            AddColumn(nameof(Lieferschein));
            AddColumn(nameof(BestellPos));
            AddColumn(nameof(Anzahl));
            AddColumn(nameof(Hinweis));
        }
    }
}
