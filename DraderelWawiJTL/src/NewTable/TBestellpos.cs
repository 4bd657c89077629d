/*
 * Describes one row with many typed columns as a sealed WawiTable subclass. Unlike the other
 * tables here, it overrides AutoIncrement to true and leaves HasId to the base class. Amounts such
 * as VKPreis, MwSt, Anzahl, Rabatt, VKNetto and EKNetto are decimal, keys such as Artikel_kArtikel
 * and Bestellung_kBestellung are int, Dropshipping is a byte, and the text fields are strings.
 * RegisterColumns and the static constructor have empty bodies.
 */
using System.Runtime.CompilerServices;
using Draderel.Utils.DataTables;
using Draderel.Wawi.JTL.NewColumn;
using Column = Draderel.Wawi.JTL.NewColumn.WawiColumn;

namespace Draderel.Wawi.JTL.NewTable
{
    public sealed class TBestellpos : WawiTable
    {
        #region Overrides of WawiTable

        /// <summary>
        /// The initializer fixes AutoIncrement at true for each instance, since the property has no
        /// setter to change it later.
        /// </summary>
        public override bool AutoIncrement { [MethodImpl(MethodImplOptions.NoInlining)] get; } = true;
        /// <summary>
        /// The property is get-only and has no initializer here, so only an instance constructor of
        /// this class can give it a value.
        /// </summary>
        public override string TableName { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        #endregion

        #region Constructor

        /// <summary>
        /// An explicit static constructor, even an empty one, drops beforefieldinit, so the runtime
        /// initializes the type at exactly its first access.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TBestellpos()
		{
        }

        #endregion

        #region Columns

        public int Artikel_kArtikel { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public int Bestellung_kBestellung { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public decimal VKPreis { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public decimal MwSt { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Anzahl is decimal rather than int, so a fractional quantity such as 2.5 is stored
        /// exactly.
        /// </summary>
        public decimal Anzahl { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public decimal Rabatt { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string String { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public decimal VKNetto { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string ArtNr { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public int Type { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string Hinweis { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public int HatUpload { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string Unique { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public int Konfigitem { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// A byte holds only 0 through 255, so assigning a wider int needs an explicit cast; in an
        /// unchecked context an int of 256 cast to byte becomes 0.
        /// </summary>
        public byte Dropshipping { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public decimal EKNetto { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string OrderItemId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string ItemID { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string TransactionID { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public int AmazonBestellungPos { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public int Sort { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public int BestellStueckliste { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string StringStandard { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        public string Einheit { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        #endregion

        #region Methods

        /// <summary>
        /// Replaces the base hook with an empty body and makes no base.RegisterColumns call, so
        /// this type adds no column registrations of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void RegisterColumns()
        {
        }

        #endregion
    }
}
