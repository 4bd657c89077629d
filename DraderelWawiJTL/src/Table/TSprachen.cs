/*
 * Maps a language row with its English and German names and ISO code, and converts it into the
 * Sprache model.
 */
using Draderel.Interface;
using Draderel.Interface.ORM;
using Draderel.Wawi.Model.JTL;

namespace Draderel.Wawi.JTL.Table
{
    public sealed class TSprachen : WawiTable
    {
        public override string TableName => Tabelle.Sprachen;
        public string NameEng { get; set; }
        public string NameDeu { get; set; }
        public string ISO { get; set; }

        protected override void RegisterColumns()
        {
            Column("cNameEnglisch", new NonNullValue<string>("English name", x => x.NameEng));
            Column("cNameDeutsch", new NonNullValue<string>("German name", x => x.NameDeu));
            Column("cISO", new NonNullValue<string>("ISO", x => x.ISO));
        }

        /// <summary>
        /// Passes this row itself to the Sprache constructor rather than copying its fields out
        /// first.
        /// </summary>
        public Sprache Convert() => new Sprache(this);
    }
}
