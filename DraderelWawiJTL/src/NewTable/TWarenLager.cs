/*
 * Maps rows of the tWarenLager table to typed properties and converts a row into a WarenLager
 * exchange object. Every property reads and writes one column through the WawiTable helpers,
 * passing the same literal column name in getter and setter, so renaming a column means editing
 * both strings. Column prefixes follow the stored type: c for strings and byte columns, n for
 * integers. Apart from column access, the only behaviour is Convert, which
 * ITransformable<WarenLager> requires.
 */
using System;
using Draderel.Interface;
using Draderel.Common.Exchange;

namespace Draderel.Wawi.JTL.NewTable
{
    public sealed class TWarenLager : WawiTable,
         ITransformable<WarenLager>
    {
        public override string TableName { get; } = "tWarenLager";

        public string Name
        {
            get => GetString("cName");
            set => SetValue("cName", value);
        }
        public string Kuerzel
        {
            get => GetString("cKuerzel");
            set => SetValue("cKuerzel", value);
        }
        public string LagerTyp
        {
            get => GetString("cLagerTyp");
            set => SetValue("cLagerTyp", value);
        }
        public string Beschreibung
        {
            get => GetString("cBeschreibung");
            set => SetValue("cBeschreibung", value);
        }
        public string Strasse
        {
            get => GetString("cStrasse");
            set => SetValue("cStrasse", value);
        }
        public string PLZ
        {
            get => GetString("cPLZ");
            set => SetValue("cPLZ", value);
        }
        public string Ort
        {
            get => GetString("cOrt");
            set => SetValue("cOrt", value);
        }
        public string Land
        {
            get => GetString("cLand");
            set => SetValue("cLand", value);
        }
        /// <summary>
        /// The seven Ansprechpartner properties from here on store the contact person's salutation,
        /// first name, name, phone, fax, e-mail and department, each as a separate string column.
        /// </summary>
        public string AnsprechpartnerAnrede
        {
            get => GetString("cAnsprechpartnerAnrede");
            set => SetValue("cAnsprechpartnerAnrede", value);
        }
        public string AnsprechpartnerVorname
        {
            get => GetString("cAnsprechpartnerVorname");
            set => SetValue("cAnsprechpartnerVorname", value);
        }
        public string AnsprechpartnerName
        {
            get => GetString("cAnsprechpartnerName");
            set => SetValue("cAnsprechpartnerName", value);
        }
        public string AnsprechpartnerTel
        {
            get => GetString("cAnsprechpartnerTel");
            set => SetValue("cAnsprechpartnerTel", value);
        }
        public string AnsprechpartnerFax
        {
            get => GetString("cAnsprechpartnerFax");
            set => SetValue("cAnsprechpartnerFax", value);
        }
        public string AnsprechpartnerEMail
        {
            get => GetString("cAnsprechpartnerEMail");
            set => SetValue("cAnsprechpartnerEMail", value);
        }
        public string AnsprechpartnerAbteilung
        {
            get => GetString("cAnsprechpartnerAbteilung");
            set => SetValue("cAnsprechpartnerAbteilung", value);
        }
        public string Bundesland
        {
            get => GetString("cBundesland");
            set => SetValue("cBundesland", value);
        }
        /// <summary>
        /// Firma and User are integer columns with the n prefix, unlike the string and byte columns
        /// around them.
        /// </summary>
        public int Firma
        {
            get => GetInt("nFirma");
            set => SetValue("nFirma", value);
        }
        public int User
        {
            get => GetInt("nUser");
            set => SetValue("nUser", value);
        }
        /// <summary>
        /// Read with GetByte, the property exposes the raw byte rather than a bool, so callers
        /// compare it against numeric values.
        /// </summary>
        public byte Fulfillment
        {
            get => GetByte("cFulfillment");
            set => SetValue("cFulfillment", value);
        }
        /// <summary>
        /// LagerplatzVerwaltung and PackStationAktiv are byte columns handled the same way as
        /// Fulfillment.
        /// </summary>
        public byte LagerplatzVerwaltung
        {
            get => GetByte("cLagerplatzVerwaltung");
            set => SetValue("cLagerplatzVerwaltung", value);
        }
        /// <summary>
        /// Integer column; this class applies no ordering or range check to the priority value.
        /// </summary>
        public int AuslieferungsPrio
        {
            get => GetInt("nAuslieferungsPrio");
            set => SetValue("nAuslieferungsPrio", value);
        }
        /// <summary>
        /// The column is spelled cPackstationAktiv with a lower-case s, which differs from the
        /// property name; queries written against the column must use that spelling.
        /// </summary>
        public byte PackStationAktiv
        {
            get => GetByte("cPackstationAktiv");
            set => SetValue("cPackstationAktiv", value);
        }
        /// <summary>
        /// Dimension1 through Dimension5 each repeat four columns: a Name and a Trennzeichen string
        /// plus Laenge and Typ bytes, and the digit in the property matches the digit in the
        /// column. Byte and byte are the same type, so the mixed spelling has no effect.
        /// </summary>
        public string Dimension1Name
        {
            get => GetString("cDimension1Name");
            set => SetValue("cDimension1Name", value);
        }
        public string Dimension1Trennzeichen
        {
            get => GetString("cDimension1Trennzeichen");
            set => SetValue("cDimension1Trennzeichen", value);
        }
        public Byte Dimension1Laenge
        {
            get => GetByte("cDimension1Laenge");
            set => SetValue("cDimension1Laenge", value);
        }
        public Byte Dimension1Typ
        {
            get => GetByte("cDimension1Typ");
            set => SetValue("cDimension1Typ", value);
        }
        public string Dimension2Name
        {
            get => GetString("cDimension2Name");
            set => SetValue("cDimension2Name", value);
        }
        public string Dimension2Trennzeichen
        {
            get => GetString("cDimension2Trennzeichen");
            set => SetValue("cDimension2Trennzeichen", value);
        }
        public Byte Dimension2Laenge
        {
            get => GetByte("cDimension2Laenge");
            set => SetValue("cDimension2Laenge", value);
        }
        public Byte Dimension2Typ
        {
            get => GetByte("cDimension2Typ");
            set => SetValue("cDimension2Typ", value);
        }
        public string Dimension3Name
        {
            get => GetString("cDimension3Name");
            set => SetValue("cDimension3Name", value);
        }
        public string Dimension3Trennzeichen
        {
            get => GetString("cDimension3Trennzeichen");
            set => SetValue("cDimension3Trennzeichen", value);
        }
        public Byte Dimension3Laenge
        {
            get => GetByte("cDimension3Laenge");
            set => SetValue("cDimension3Laenge", value);
        }
        public Byte Dimension3Typ
        {
            get => GetByte("cDimension3Typ");
            set => SetValue("cDimension3Typ", value);
        }
        public string Dimension4Name
        {
            get => GetString("cDimension4Name");
            set => SetValue("cDimension4Name", value);
        }
        public string Dimension4Trennzeichen
        {
            get => GetString("cDimension4Trennzeichen");
            set => SetValue("cDimension4Trennzeichen", value);
        }
        public Byte Dimension4Laenge
        {
            get => GetByte("cDimension4Laenge");
            set => SetValue("cDimension4Laenge", value);
        }
        public Byte Dimension4Typ
        {
            get => GetByte("cDimension4Typ");
            set => SetValue("cDimension4Typ", value);
        }
        public string Dimension5Name
        {
            get => GetString("cDimension5Name");
            set => SetValue("cDimension5Name", value);
        }
        public string Dimension5Trennzeichen
        {
            get => GetString("cDimension5Trennzeichen");
            set => SetValue("cDimension5Trennzeichen", value);
        }
        public Byte Dimension5Laenge
        {
            get => GetByte("cDimension5Laenge");
            set => SetValue("cDimension5Laenge", value);
        }
        public Byte Dimension5Typ
        {
            get => GetByte("cDimension5Typ");
            set => SetValue("cDimension5Typ", value);
        }
        public string EmpfaengerFirma
        {
            get => GetString("cEmpfaengerFirma");
            set => SetValue("cEmpfaengerFirma", value);
        }
        /// <summary>
        /// QuellLager and ZielLager hold plain integers; nothing in this class resolves them to
        /// other rows.
        /// </summary>
        public int QuellLager
        {
            get => GetInt("nQuellLager");
            set => SetValue("nQuellLager", value);
        }
        public int ZielLager
        {
            get => GetInt("nZielLager");
            set => SetValue("nZielLager", value);
        }
        /// <summary>
        /// Byte column, exposed as its raw value like Fulfillment and the other byte columns.
        /// </summary>
        public Byte Aktiv
        {
            get => GetByte("cAktiv");
            set => SetValue("cAktiv", value);
        }

        /// <summary>
        /// Left empty, because the properties address their columns by literal name on each access
        /// and nothing needs registering here.
        /// </summary>
        protected override void RegisterColumns()
        {
        }

        /// <summary>
        /// Builds a new WarenLager and copies only Name into it; none of the other columns read by
        /// this class are transferred, so callers that need address, contact or dimension data must
        /// read it from this row directly.
        /// </summary>
        public WarenLager Convert()
        {
            return new WarenLager()
            {
                Name = Name,
            };
        }
    }
}
