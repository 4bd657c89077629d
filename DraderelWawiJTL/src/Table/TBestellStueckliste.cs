/*
 * Describes a table for the WawiTable base, named after the class and marked as having an id;
 * RegisterColumns binds four properties to column names.
 */
using Draderel.Common.Database;
using Draderel.Common.Exchange;
using Draderel.Common.Helper;
using Draderel.Common.Logging;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.Table
{
    public sealed class TBestellStueckliste : WawiTable
    {
        public override string TableName => nameof(TBestellStueckliste);
        public override bool HasId => true;

        public int BestellPos { get; set; }
        public int Stueckliste { get; set; }
        public int Artikel { get; set; }
        public float Anzahl { get; set; }

        protected override void RegisterColumns()
        {
            Column("kBestellPos").As(() => BestellPos);
            Column("kStueckliste").As(() => Stueckliste);
            Column("kArtikel").As(() => Artikel);
            // Anzahl is a float, so fAnzahl is bound as a single-precision value, unlike the three
            // int columns above it.
            Column("fAnzahl").As(() => Anzahl);
        }
    }
}
