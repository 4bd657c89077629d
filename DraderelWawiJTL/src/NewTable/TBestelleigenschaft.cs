/*
 * Models a row that ties the int references EigenschaftWert, BestellPos, Artikel and Eigenschaft
 * to a decimal NettoPreis and the strings Wert and Name, on a sealed WawiTable subclass. Its
 * TableName override has only a getter, and RegisterColumns is an empty override.
 */
using System.Runtime.CompilerServices;
using Column = Draderel.Wawi.JTL.NewColumn.WawiColumn;

namespace Draderel.Wawi.JTL.NewTable
{
    public sealed class TBestelleigenschaft : WawiTable
    {
        #region Overrides of WawiTable

        public override string TableName { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        #endregion

        #region Constructor

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TBestelleigenschaft()
        {
        }

        #endregion

        #region Columns

        /// <summary>
        /// The int properties start at 0 on a new instance, so 0 is what an unset reference reads
        /// as.
        /// </summary>
        public int EigenschaftWert { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public int BestellPos { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public int Artikel { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// decimal keeps base-ten fractions exact: a NettoPreis of 0.10 added ten times gives
        /// exactly 1.00, which double would not.
        /// </summary>
        public decimal NettoPreis { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string Wert { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string Name { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public int Eigenschaft { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        #endregion

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void RegisterColumns()
        {
        }

        #endregion
    }
}
