/*
 * Maps a row with two int columns, Attribut and Sprache, and two string columns, Name and
 * WertListe, onto a sealed WawiTable subclass that reports HasId as true; the static constructor
 * and the RegisterColumns override have empty bodies.
 */
using System.Runtime.CompilerServices;
using Column = Draderel.Wawi.JTL.NewColumn.WawiColumn;

namespace Draderel.Wawi.JTL.NewTable
{
    public sealed partial class TAttributSprache : WawiTable
    {
        #region Overrides of WawiTable

        public override string TableName { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        /// <summary>
        /// The initializer runs for every new instance and the property has no setter, so HasId
        /// stays true for the whole lifetime of each instance.
        /// </summary>
        public override bool HasId { [MethodImpl(MethodImplOptions.NoInlining)] get; } = true;

        #endregion

        #region Constructor

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TAttributSprache()
        {
        }

        #endregion

        #region Columns

        public int Attribut { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public int Sprache { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string Name { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string WertListe { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        #endregion

        #region Methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void RegisterColumns()
        {
        }

        #endregion
    }
}
