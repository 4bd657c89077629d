/*
 * Describes the columns of the tKunde customer table. Each public property holds one column value,
 * and RegisterColumns, the WawiTable override, walks those properties by reflection and registers
 * one ColumnInfo for each recognised name under its prefixed column name. The switch fixes each
 * column's type, length, key role, raw-byte default and MySQL definition, so the property list and
 * the switch must stay in step. Some properties also carry MapTo attributes naming Order or
 * Customer targets and a key; this file declares that metadata but never reads it.
 */
using System;
using System.Linq;
using System.Reflection;
using Draderel.Common.Database;
using Draderel.Common.Mapping;
using Draderel.Interface;
using Draderel.Utils.Database;
using ColumnInfo = Draderel.Common.Database.ColumnInfo;

namespace Draderel.Wawi.JTL.NewTable
{
    /// <summary>
    /// The class is sealed, so RegisterColumns below is the complete column list for tKunde and no
    /// subclass can add columns.
    /// </summary>
    public sealed class TKunde : WawiTable
    {
        public override string TableName => "tKunde";

        /// <summary>
        /// Backs kInetKunde, the only column in this table registered as ColumnType.Key. As an int
        /// it reads 0 until it is set.
        /// </summary>
        public int InetKunde { get; set; }
        public int KundenKategorie { get; set; }
        /// <summary>
        /// This MapTo names both Order and Customer with the key CustomerNumber, while properties
        /// such as Tel name Customer alone. Properties without MapTo carry no such entry.
        /// </summary>
        [MapTo(TargetType.Order, TargetType.Customer, "CustomerNumber")]
        public string KundenNr { get; set; }
        [MapTo(TargetType.Order, TargetType.Customer, "CompanyName")]
        public string Firma { get; set; }
        public string Anrede { get; set; }
        public string Titel { get; set; }
        public string Vorname { get; set; }
        public string Name { get; set; }
        public string Strasse { get; set; }
        public string PLZ { get; set; }
        public string Ort { get; set; }
        public string Land { get; set; }
        [MapTo(TargetType.Customer, "PhoneNumber")]
        public string Tel { get; set; }
        [MapTo(TargetType.Customer, "FaxNumber")]
        public string Fax { get; set; }
        public string EMail { get; set; }
        public string Anmerkung { get; set; }
        /// <summary>
        /// Nullable so that an unset value can be held. The dErstellt definition is NOT NULL with
        /// CURRENT_TIMESTAMP as its default, so MySQL fills the value when an insert omits it.
        /// </summary>
        public DateTime? Erstellt { get; set; }
        public string Aktiv { get; set; }
        [MapTo(TargetType.Customer, "MobileNumber")]
        public string Mobil { get; set; }
        public string Haendler { get; set; }

        /// <summary>
        /// Held as a decimal but registered as the DataType.Float column fRabatt. Its MapTo is the
        /// only one here that passes two strings after the targets: discount and nRabatt.
        /// </summary>
        [MapTo(TargetType.Order, TargetType.Customer, "discount", "nRabatt")]
        public decimal Rabatt { get; set; }

        [MapTo(TargetType.Customer, "VatId")]
        public string USTID { get; set; }
        public string Newsletter { get; set; }
        public string Zusatz { get; set; }
        public string ZHaenden { get; set; }
        public string EbayName { get; set; }
        public int Buyer { get; set; }
        [MapTo(TargetType.Order, TargetType.Customer, "AdressZusatz")]
        public string AdressZusatz { get; set; }
        public string Geburtstag { get; set; }
        [MapTo(TargetType.Customer, "Homepage")]
        public string WWW { get; set; }
        public string Sperre { get; set; }
        public string PostID { get; set; }
        [MapTo(TargetType.Order, TargetType.Customer, "cCustomerIdent")]
        public int KundenGruppe { get; set; }
        /// <summary>
        /// Byte flags such as Drittland and Mahnstopp map to tinyint(3) NOT NULL DEFAULT '0'
        /// columns.
        /// </summary>
        public byte Drittland { get; set; }
        public int Zahlungsziel { get; set; }
        public int Sprache { get; set; }
        [MapTo(TargetType.Order, TargetType.Customer, "ISO")]
        public string ISO { get; set; }
        public string Bundesland { get; set; }
        public string Herkunft { get; set; }
        [MapTo(TargetType.Customer, "KassenKunde")]
        public string KassenKunde { get; set; }
        public string Status { get; set; }
        [MapTo(TargetType.Customer, "TaxNumber")]
        public string HRNr { get; set; }
        public int Zahlungsart { get; set; }
        public int Debitorennr { get; set; }
        [MapTo(TargetType.Customer, "TaxOfficeNumber")]
        public string SteuerNr { get; set; }
        public int Kreditlimit { get; set; }
        public int KundenDrucktext { get; set; }
        public byte Mahnstopp { get; set; }
        public int Mahnrhytmus { get; set; }

        /// <summary>
        /// Adds at most one column per property. Properties with no case, TableName among them,
        /// fall into default and add nothing, so a new property needs its own case or it gets no
        /// column here.
        /// </summary>
        protected override void RegisterColumns()
        {
            // GetProperties returns public instance and static properties, inherited ones
            // included, in no guaranteed order. Columns are therefore added in whatever order
            // reflection yields, not in declaration order.
            foreach (var propertyData in GetType().GetProperties())
            {
                // Matching on nameof ties each case to its property at compile time, so a property
                // rename that skips its case fails to build. The column name string stays as
                // written either way.
                switch (propertyData.Name)
                {
                    case nameof(InetKunde):
                        // This Key column passes 4 and 1 after the data type, where the foreign
                        // and plain integer columns pass 4 and 0.
                        AddColumn(ColumnInfo.FromManual("kInetKunde", DataType.Int32, 4, 1, ColumnType.Key));
                        break;
                    case nameof(KundenKategorie):
                        // Uses ColumnType.Foreign plus an int(10) NOT NULL DEFAULT '0' definition.
                        // kKundenGruppe below follows the same pattern.
                        AddColumn(ColumnInfo.FromManual("kKundenKategorie", DataType.Int32, 4, 0, ColumnType.Foreign)
                            .SetMySQLDefinition("int(10) NOT NULL DEFAULT '0'"));
                        break;
                    case nameof(KundenNr):
                        // cKundenNr and cName pass an extra false that the other plain
                        // VarChar(255) columns omit. The raw-byte default columns pass false and
                        // then a byte array.
                        AddColumn(ColumnInfo.FromManual("cKundenNr", DataType.VarChar, 255,false));
                        break;
                    case nameof(Firma):
                        // cFirma, cStrasse and cAdressZusatz use length 2032 instead of 255.
                        AddColumn(ColumnInfo.FromManual("cFirma", DataType.VarChar, 2032));
                        break;
                    case nameof(Anrede):
                        AddColumn(ColumnInfo.FromManual("cAnrede", DataType.VarChar, 255));
                        break;
                    case nameof(Titel):
                        AddColumn(ColumnInfo.FromManual("cTitel", DataType.VarChar, 255));
                        break;
                    case nameof(Vorname):
                        AddColumn(ColumnInfo.FromManual("cVorname", DataType.VarChar, 255));
                        break;
                    case nameof(Name):
                        AddColumn(ColumnInfo.FromManual("cName", DataType.VarChar, 255,false));
                        break;
                    case nameof(Strasse):
                        AddColumn(ColumnInfo.FromManual("cStrasse", DataType.VarChar, 2032));
                        break;
                    case nameof(PLZ):
                        AddColumn(ColumnInfo.FromManual("cPLZ", DataType.VarChar, 255));
                        break;
                    case nameof(Ort):
                        AddColumn(ColumnInfo.FromManual("cOrt", DataType.VarChar, 255));
                        break;
                    case nameof(Land):
                        AddColumn(ColumnInfo.FromManual("cLand", DataType.VarChar, 255));
                        break;
                    case nameof(Tel):
                        AddColumn(ColumnInfo.FromManual("cTel", DataType.VarChar, 255));
                        break;
                    case nameof(Fax):
                        AddColumn(ColumnInfo.FromManual("cFax", DataType.VarChar, 255));
                        break;
                    case nameof(EMail):
                        AddColumn(ColumnInfo.FromManual("cEMail", DataType.VarChar, 255));
                        break;
                    case nameof(Anmerkung):
                        // Text columns take no length argument. cAnmerkung, cZusatz, cZHaenden and
                        // cWWW use this form.
                        AddColumn(ColumnInfo.FromManual("cAnmerkung", DataType.Text));
                        break;
                    case nameof(Erstellt):
                        AddColumn(ColumnInfo.FromManual("dErstellt", DataType.DateTime)
                            .SetMySQLDefinition("datetime NOT NULL DEFAULT CURRENT_TIMESTAMP"));
                        break;
                    case nameof(Aktiv):
                        // Defaults here are given as raw byte arrays after false. cHaendler,
                        // cNewsletter, cSperre, cKassenKunde and cStatus all share one single-byte
                        // default, which differs from the one used for cAktiv.
                        AddColumn(ColumnInfo.FromManual("cAktiv", DataType.VarChar, 255,false, new byte[]{89}));
                        break;
                    case nameof(Mobil):
                        AddColumn(ColumnInfo.FromManual("cMobil", DataType.VarChar, 255));
                        break;
                    case nameof(Haendler):
                        AddColumn(ColumnInfo.FromManual("cHaendler", DataType.VarChar, 255,false, new byte[]{78}));
                        break;
                    case nameof(Rabatt):
                        AddColumn(ColumnInfo.FromManual("fRabatt", DataType.Float));
                        break;
                    case nameof(USTID):
                        AddColumn(ColumnInfo.FromManual("cUSTID", DataType.VarChar, 255));
                        break;
                    case nameof(Newsletter):
                        AddColumn(ColumnInfo.FromManual("cNewsletter", DataType.VarChar, 255,false, new byte[]{78}));
                        break;
                    case nameof(Zusatz):
                        AddColumn(ColumnInfo.FromManual("cZusatz", DataType.Text));
                        break;
                    case nameof(ZHaenden):
                        AddColumn(ColumnInfo.FromManual("cZHaenden", DataType.Text));
                        break;
                    case nameof(EbayName):
                        AddColumn(ColumnInfo.FromManual("cEbayName", DataType.VarChar, 255));
                        break;
                    case nameof(Buyer):
                        // kBuyer passes its MySQL definition as the last FromManual argument
                        // instead of chaining SetMySQLDefinition. kSprache and kZahlungsart do the
                        // same, and all three use ColumnType.None rather than Foreign.
                        AddColumn(ColumnInfo.FromManual("kBuyer", DataType.Int32, 4, 0, ColumnType.None,
                            "int(10) NOT NULL DEFAULT '0'"));
                        break;
                    case nameof(AdressZusatz):
                        AddColumn(ColumnInfo.FromManual("cAdressZusatz", DataType.VarChar, 2032));
                        break;
                    case nameof(Geburtstag):
                        // Despite the d prefix, dGeburtstag is a VarChar(255) column with a
                        // ten-byte raw default. The property is therefore a string, and no date
                        // parsing happens here.
                        AddColumn(ColumnInfo.FromManual("dGeburtstag", DataType.VarChar, 255,false, new byte[]{48, 48, 46, 48, 48, 46, 48, 48, 48, 48}));
                        break;
                    case nameof(WWW):
                        AddColumn(ColumnInfo.FromManual("cWWW", DataType.Text));
                        break;
                    case nameof(Sperre):
                        AddColumn(ColumnInfo.FromManual("cSperre", DataType.VarChar, 255,false, new byte[]{78}));
                        break;
                    case nameof(PostID):
                        AddColumn(ColumnInfo.FromManual("cPostID", DataType.VarChar, 255));
                        break;
                    case nameof(KundenGruppe):
                        AddColumn(ColumnInfo.FromManual("kKundenGruppe", DataType.Int32, 4, 0, ColumnType.Foreign)
                            .SetMySQLDefinition("int(10) NOT NULL DEFAULT '0'"));
                        break;
                    case nameof(Drittland):
                        AddColumn(ColumnInfo.FromManual("nDrittland", DataType.Byte)
                            .SetMySQLDefinition("tinyint(3) NOT NULL DEFAULT '0'"));
                        break;
                    case nameof(Zahlungsziel):
                        AddColumn(ColumnInfo.FromManual("nZahlungsziel", DataType.Int32)
                            .SetMySQLDefinition("int(10) NOT NULL DEFAULT '0'"));
                        break;
                    case nameof(Sprache):
                        AddColumn(ColumnInfo.FromManual("kSprache", DataType.Int32, 4, 0, ColumnType.None, "int(10) NOT NULL DEFAULT '0'"));
                        break;
                    case nameof(ISO):
                        // cISO is the only column registered as DataType.String, and it has no
                        // length argument.
                        AddColumn(ColumnInfo.FromManual("cISO", DataType.String));
                        break;
                    case nameof(Bundesland):
                        AddColumn(ColumnInfo.FromManual("cBundesland", DataType.VarChar, 255));
                        break;
                    case nameof(Herkunft):
                        AddColumn(ColumnInfo.FromManual("cHerkunft", DataType.VarChar, 255));
                        break;
                    case nameof(KassenKunde):
                        AddColumn(ColumnInfo.FromManual("cKassenKunde", DataType.VarChar, 255,false, new byte[]{78}));
                        break;
                    case nameof(Status):
                        AddColumn(ColumnInfo.FromManual("cStatus", DataType.VarChar, 255,false, new byte[]{78}));
                        break;
                    case nameof(HRNr):
                        AddColumn(ColumnInfo.FromManual("cHRNr", DataType.VarChar, 255));
                        break;
                    case nameof(Zahlungsart):
                        AddColumn(ColumnInfo.FromManual("kZahlungsart", DataType.Int32, 4, 0, ColumnType.None, "int(10) NOT NULL DEFAULT '0'"));
                        break;
                    case nameof(Debitorennr):
                        AddColumn(ColumnInfo.FromManual("nDebitorenNr", DataType.Int32)
                            .SetMySQLDefinition("int(10) NOT NULL DEFAULT '0'"));
                        break;
                    case nameof(SteuerNr):
                        AddColumn(ColumnInfo.FromManual("cSteuerNr", DataType.VarChar, 255));
                        break;
                    case nameof(Kreditlimit):
                        AddColumn(ColumnInfo.FromManual("nKreditlimit", DataType.Int32)
                            .SetMySQLDefinition("int(10) NOT NULL DEFAULT '0'"));
                        break;
                    case nameof(KundenDrucktext):
                        AddColumn(ColumnInfo.FromManual("kKundenDrucktext", DataType.Int32)
                            .SetMySQLDefinition("int(10) NOT NULL DEFAULT '0'"));
                        break;
                    case nameof(Mahnstopp):
                        AddColumn(ColumnInfo.FromManual("nMahnstopp", DataType.Byte)
                            .SetMySQLDefinition("tinyint(3) NOT NULL DEFAULT '0'"));
                        break;
                    case nameof(Mahnrhytmus):
                        AddColumn(ColumnInfo.FromManual("nMahnrhytmus", DataType.Int32)
                            .SetMySQLDefinition("int(10) NOT NULL DEFAULT '0'"));
                        break;
                    // Any property not named above, such as TableName or an inherited member, is
                    // skipped without error.
                    default:
                        break;
                }
            }
        }
    }
}
