/*
 * Maps rows of tVersandPos, each tying a kVersand id to a kLieferscheinPos id with a quantity,
 * through the column registrations in RegisterColumns.
 */
using Draderel.Common.Database;
using Draderel.Common.Utils;

namespace Draderel.Wawi.JTL.Table
{
    public sealed class TVersandPos : WawiTable
    {
        public override string TableName => "tVersandPos";
        public override bool HasId => true;

        /// <summary>
        /// kVersand
        /// </summary>
        public int Versand { get; set; }

        /// <summary>
        /// kLieferscheinPos
        /// </summary>
        public int LieferscheinPos { get; set; }

        /// <summary>
        /// fAnzahlVersand 		double		
        /// </summary>
        public decimal Anzahl { get; set; }

        protected override void RegisterColumns()
        {
            // The primary column is registered first, before the other columns, matching HasId
            // being true for this table.
            AddPrimaryColumn(true);
            AddColumn("kVersand", ColumnFlag.Int | ColumnFlag.Nullable, () => Versand, val => Versand = val);
            AddColumn("kLieferscheinPos", ColumnFlag.Int | ColumnFlag.Nullable, () => LieferscheinPos, val => LieferscheinPos = val);
            AddColumn("fAnzahlVersand", ColumnFlag.Double, () => Anzahl, val => Anzahl = val);
        }
    }
}
