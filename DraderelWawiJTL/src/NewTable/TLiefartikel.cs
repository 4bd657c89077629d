/*
 * Describes the columns of the tLiefArtikel table. Each public property holds one column value,
 * and RegisterColumns walks the properties by reflection and registers a ColumnInfo under its
 * prefixed column name for each recognised name. Type, length and MySQL definition are fixed per
 * case. The two integer link columns kArtikel and kLieferant are registered with ColumnType.None,
 * and no column here is marked as a key.
 */
using System;
using Draderel.Common.Database;
using Draderel.Utils.Database;
using ColumnInfo = Draderel.Common.Database.ColumnInfo;

namespace Draderel.Wawi.JTL.NewTable
{
    /// <summary>
    /// The class is sealed, so the switch below is the whole column list for tLiefArtikel.
    /// </summary>
    public sealed class TLiefartikel : WawiTable
    {
        public override string TableName => "tLiefArtikel";

        /// <summary>
        /// The property names ArtikelKArtikel and LieferantKLieferant differ from their column
        /// names kArtikel and kLieferant, and only the switch ties them together.
        /// </summary>
        public int ArtikelKArtikel { get; set; }
        public int LieferantKLieferant { get; set; }
        /// <summary>
        /// Values held as decimal, such as EkBrutto and Lagerbestand, are registered as
        /// DataType.Float columns.
        /// </summary>
        public decimal EkBrutto { get; set; }
        public decimal EkNetto { get; set; }
        public string LiefArtNr { get; set; }
        public string Waehrung { get; set; }
        public string LiefFrist { get; set; }
        public int Lieferbar { get; set; }
        public string Sonstiges { get; set; }
        public byte Standard { get; set; }
        public int MindestAbnahme { get; set; }
        public decimal AbnahmeIntervall { get; set; }
        public decimal Lagerbestand { get; set; }
        public int Lieferzeit { get; set; }
        public byte DropShipping { get; set; }
        public byte DropShippingStandard { get; set; }
        public string Name { get; set; }
        public decimal DurchschnittlicheLieferzeit { get; set; }
        public byte LagerBeachten { get; set; }
        /// <summary>
        /// Nullable, because the database sets this value through the timestamp definition of
        /// dLbGeaendert.
        /// </summary>
        public DateTime? LbGeaendert { get; set; }
        public string VPEEinheit { get; set; }
        public int VPEMenge { get; set; }
        public decimal MwSt { get; set; }
        public byte LieferzeitAusLieferant { get; set; }

        /// <summary>
        /// Uses the same reflection-and-switch scheme as TKunde. A property without a case gets no
        /// column, and columns are added in the order reflection returns the properties.
        /// </summary>
        protected override void RegisterColumns()
        {
            foreach (var propertyData in GetType().GetProperties())
            {
                switch (propertyData.Name)
                {
                    case nameof(ArtikelKArtikel):
                        // The definition is passed inline as the last argument: NOT NULL with
                        // default 0, so an insert without a value stores 0.
                        AddColumn(ColumnInfo.FromManual("kArtikel", DataType.Int32, 4, 0, ColumnType.None, "int(10) NOT NULL DEFAULT '0'"));
                        break;
                    case nameof(LieferantKLieferant):
                        AddColumn(ColumnInfo.FromManual("kLieferant", DataType.Int32, 4, 0, ColumnType.None, "int(10) NOT NULL DEFAULT '0'"));
                        break;
                    case nameof(EkBrutto):
                        AddColumn(ColumnInfo.FromManual("fEKBrutto", DataType.Float));
                        break;
                    case nameof(EkNetto):
                        AddColumn(ColumnInfo.FromManual("fEKNetto", DataType.Float));
                        break;
                    case nameof(LiefArtNr):
                        AddColumn(ColumnInfo.FromManual("cLiefArtNr", DataType.VarChar, 255));
                        break;
                    case nameof(Waehrung):
                        AddColumn(ColumnInfo.FromManual("cWaehrung", DataType.VarChar, 255));
                        break;
                    case nameof(LiefFrist):
                        AddColumn(ColumnInfo.FromManual("cLiefFrist", DataType.VarChar, 255));
                        break;
                    case nameof(Lieferbar):
                        AddColumn(ColumnInfo.FromManual("nLieferbar", DataType.Int32)
                            .SetMySQLDefinition("int(10) NOT NULL DEFAULT '0'"));
                        break;
                    case nameof(Sonstiges):
                        AddColumn(ColumnInfo.FromManual("cSonstiges", DataType.VarChar, 2032));
                        break;
                    case nameof(Standard):
                        AddColumn(ColumnInfo.FromManual("nStandard", DataType.Byte)
                            .SetMySQLDefinition("tinyint(3) NOT NULL DEFAULT '0'"));
                        break;
                    case nameof(MindestAbnahme):
                        // nMindestAbnahme is the only Int32 column here without a MySQL
                        // definition, so it keeps whatever FromManual sets up for DataType.Int32
                        // alone.
                        AddColumn(ColumnInfo.FromManual("nMindestAbnahme", DataType.Int32));
                        break;
                    case nameof(AbnahmeIntervall):
                        AddColumn(ColumnInfo.FromManual("fAbnahmeIntervall", DataType.Float));
                        break;
                    case nameof(Lagerbestand):
                        AddColumn(ColumnInfo.FromManual("fLagerbestand", DataType.Float));
                        break;
                    case nameof(Lieferzeit):
                        AddColumn(ColumnInfo.FromManual("nLieferzeit", DataType.Int32)
                            .SetMySQLDefinition("int(10) NOT NULL DEFAULT '0'"));
                        break;
                    case nameof(DropShipping):
                        AddColumn(ColumnInfo.FromManual("nDropShipping", DataType.Byte)
                            .SetMySQLDefinition("tinyint(3) NOT NULL DEFAULT '0'"));
                        break;
                    case nameof(DropShippingStandard):
                        AddColumn(ColumnInfo.FromManual("nDropShippingStandard", DataType.Byte)
                            .SetMySQLDefinition("tinyint(3) NOT NULL DEFAULT '0'"));
                        break;
                    case nameof(Name):
                        // cName is a Text column here, whereas TKunde registers cName as
                        // VarChar(255).
                        AddColumn(ColumnInfo.FromManual("cName", DataType.Text));
                        break;
                    case nameof(DurchschnittlicheLieferzeit):
                        AddColumn(ColumnInfo.FromManual("fDurchschnittlicheLieferzeit", DataType.Float));
                        break;
                    case nameof(LagerBeachten):
                        // This flag uses tinyint(2), while every other byte column in this table
                        // uses tinyint(3).
                        AddColumn(ColumnInfo.FromManual("nLagerBeachten", DataType.Byte)
                            .SetMySQLDefinition("tinyint(2) NOT NULL DEFAULT '0'"));
                        break;
                    case nameof(LbGeaendert):
                        // ON UPDATE CURRENT_TIMESTAMP makes MySQL rewrite dLbGeaendert on each
                        // update of the row, even when this property was not changed.
                        AddColumn(ColumnInfo.FromManual("dLbGeaendert", DataType.DateTime)
                            .SetMySQLDefinition("timestamp NOT NULL DEFAULT CURRENT_TIMESTAMP on update CURRENT_TIMESTAMP"));
                        break;
                    case nameof(VPEEinheit):
                        AddColumn(ColumnInfo.FromManual("cVPEEinheit", DataType.VarChar, 255));
                        break;
                    case nameof(VPEMenge):
                        // nVPEMenge defaults to 1; it is the only integer column here whose
                        // default is not 0.
                        AddColumn(ColumnInfo.FromManual("nVPEMenge", DataType.Int32)
                            .SetMySQLDefinition("int(10) NOT NULL DEFAULT '1'"));
                        break;
                    case nameof(MwSt):
                        AddColumn(ColumnInfo.FromManual("fMwSt", DataType.Float));
                        break;
                    case nameof(LieferzeitAusLieferant):
                        AddColumn(ColumnInfo.FromManual("nLieferzeitAusLieferant", DataType.Byte)
                            .SetMySQLDefinition("tinyint(3) NOT NULL DEFAULT '0'"));
                        break;
                    // Properties without a case, TableName among them, add no column.
                    default:
                        break;
                }
            }
        }
    }
}
