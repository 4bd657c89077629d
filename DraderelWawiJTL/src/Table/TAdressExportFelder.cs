/*
 * Maps a row of the address export field table onto properties, and RegisterColumns gives each
 * column's type and SQL definition suffix to the WawiTable base.
 */
using Draderel.Common.Database;
using Draderel.Helper;

namespace Draderel.Wawi.JTL.Table
{
    public sealed class TAdressExportFelder : WawiTable
    {
        /// <summary>
        /// Fixed to true for every instance of this table.
        /// </summary>
        public override bool HasId => true;
        public override string TableName => "texportadressfelder";
        
        public long AdressExportVorlage { get; set; }
        public long FeldNr { get; set; }
        public string Prefix { get; set; }
        public string Wert { get; set; }
        public string Suffix { get; set; }
        public string StandardWert { get; set; }
        public string Name { get; set; }
        public long Maxlen { get; set; }
        public string Zusatzeile { get; set; }
        
        /// <summary>
        /// The first two columns are NOT NULL longs, and the string columns are nullable with
        /// utf8mb4_unicode_ci collation.
        /// </summary>
        protected override void RegisterColumns()
        {
            Add(nameof(AdressExportVorlage), WawiTableColumnType.Long, " NOT NULL", true);
            Add(nameof(FeldNr), WawiTableColumnType.Long, " NOT NULL", true);
            Add(nameof(Prefix), WawiTableColumnType.String, " COLLATE utf8mb4_unicode_ci NULL");
            Add(nameof(Wert), WawiTableColumnType.String, " COLLATE utf8mb4_unicode_ci NULL", true);
            Add(nameof(Suffix), WawiTableColumnType.String, " COLLATE utf8mb4_unicode_ci NULL");
            Add(nameof(StandardWert), WawiTableColumnType.String, " COLLATE utf8mb4_unicode_ci NULL");
            Add(nameof(Name), WawiTableColumnType.String, " COLLATE utf8mb4_unicode_ci NULL");
            // Maxlen is the only column here with a database default, so a row inserted without a
            // length gets 0.
            Add(nameof(Maxlen), WawiTableColumnType.Long, " DEFAULT '0' NOT NULL");
            Add(nameof(Zusatzeile), WawiTableColumnType.String, " COLLATE utf8mb4_unicode_ci NULL");
        }
    }
}
