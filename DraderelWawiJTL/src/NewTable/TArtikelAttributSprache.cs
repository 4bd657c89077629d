/*
 * Maps a tArtikelAttributSprache row, which holds one attribute's value in one language in typed
 * value columns; each column is read and written through the base indexer under the property's
 * name, and HasId marks the table as having its own key.
 */
using Draderel.Tools.LanguageExtensions;

namespace Draderel.Wawi.JTL.NewTable
{
    public sealed class TArtikelAttributSprache : WawiTable
    {
        public override bool HasId => true;
        public override string TableName => "tArtikelAttributSprache";

        public int ArtikelAttribut
        {
            get => this[nameof(ArtikelAttribut)].NotNullCast<int>();
            set => this[nameof(ArtikelAttribut)] = value;
        }

        public int Sprache
        {
            get => this[nameof(Sprache)].NotNullCast<int>();
            set => this[nameof(Sprache)] = value;
        }

        public string WertVarchar
        {
            get => this[nameof(WertVarchar)] as string;
            set => this[nameof(WertVarchar)] = value;
        }

        public int WertInt
        {
            get => this[nameof(WertInt)].NotNullCast<int>();
            set => this[nameof(WertInt)] = value;
        }

        public decimal WertDecimal
        {
            get => this[nameof(WertDecimal)].NotNullCast<decimal>();
            set => this[nameof(WertDecimal)] = value;
        }

        public System.DateTime? WertDateTime
        {
    		// The direct cast yields null for a null column value and throws InvalidCastException
    		// when the stored value is not a DateTime.
    		get {return (System.DateTime?)this["WertDateTime"];}
    		set {this["WertDateTime"] = value;}
        }

        protected override void RegisterColumns() 
        {
        }
    }
}
