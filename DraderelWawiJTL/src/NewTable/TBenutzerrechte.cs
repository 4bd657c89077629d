/*
 * Represents a row of two int columns, Benutzer and Rechte, as a sealed WawiTable subclass whose
 * static constructor and RegisterColumns override are both empty.
 */
using System.Runtime.CompilerServices;
using Column = Draderel.Wawi.JTL.NewColumn.WawiColumn;

namespace Draderel.Wawi.JTL.NewTable
{
    public sealed class TBenutzerrechte : WawiTable
    {
        #region Overrides of WawiTable

        public override string TableName { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        #endregion

        #region Constructor

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TBenutzerrechte()
        {
        }

        #endregion

        #region Columns

        public int Benutzer { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public int Rechte { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        #endregion

        #region Methods

        /// <summary>
        /// Does not call base.RegisterColumns, so whatever the WawiTable version does is replaced
        /// by this empty body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void RegisterColumns()
        {
        }

        #endregion
    }
}
