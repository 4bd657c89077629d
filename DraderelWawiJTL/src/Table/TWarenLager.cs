/*
 * Maps one row of tWarenlager onto properties and back, and turns it into the WarenLager exchange
 * object. The row holds a warehouse record with address, contact person, company and user links,
 * flags and five dimension settings. RegisterColumns hands the base class a getter and setter
 * lambda for each column name. Convert then copies only the id and name into a WarenLager with a
 * fixed Filiale. Unlike TLog and TVersandPos, this class neither overrides HasId nor registers a
 * primary column.
 */
using System;
using Draderel.Common.Data;
using Draderel.Common.Database;
using Draderel.Common.Exchange;
using Draderel.Common.Logging;
using Draderel.Common.Logging.Builder;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.Table
{
    /// <summary>
    /// Besides the table mapping from WawiTable, this class is an ITransformable&lt;WarenLager&gt;,
    /// whose conversion is the Convert method at the end.
    /// </summary>
    public sealed class TWarenLager : WawiTable, ITransformable<WarenLager>
    {
        /// <summary>
        /// The table name is spelled tWarenlager with a lower-case l, unlike the class name; this
        /// string, not the class name, names the table.
        /// </summary>
        public override string TableName => "tWarenlager";

        /// <summary>
        /// cName
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// cKuerzel
        /// </summary>
        public string Kürzel { get; set; }

        /// <summary>
        /// cLagerTyp
        /// </summary>
        public string LagerTyp { get; set; }

        /// <summary>
        /// cBeschreibung
        /// </summary>
        public string Beschreibung { get; set; }

        /// <summary>
        /// cStrasse
        /// </summary>
        public string Straße { get; set; }

        /// <summary>
        /// cPLZ
        /// </summary>
        public string PLZ { get; set; }

        /// <summary>
        /// cOrt
        /// </summary>
        public string Ort { get; set; }

        /// <summary>
        /// cLand
        /// </summary>
        public string Land { get; set; }

        /// <summary>
        /// cAnsprechpartnerAnrede
        /// </summary>
        public string AnsprechpartnerAnrede { get; set; }

        /// <summary>
        /// cAnsprechpartnerVorname
        /// </summary>
        public string AnsprechpartnerVorname { get; set; }

        /// <summary>
        /// cAnsprechpartnerName
        /// </summary>
        public string AnsprechpartnerName { get; set; }

        /// <summary>
        /// Telefon
        /// </summary>
        public string AnsprechpartnerTel { get; set; }

        /// <summary>
        /// Fax
        /// </summary>
        public string AnsprechpartnerFax { get; set; }

        /// <summary>
        /// E-Mail
        /// </summary>
        public string AnsprechpartnerEMail { get; set; }

        /// <summary>
        /// Abteilung
        /// </summary>
        public string AnsprechpartnerAbteilung { get; set; }

        /// <summary>
        /// cBundesland
        /// </summary>
        public string Bundesland { get; set; }

        /// <summary>
        /// kFirma
        /// </summary>
        public int? Firma { get; set; }

        /// <summary>
        /// kUser
        /// </summary>
        public int? User { get; set; }

        /// <summary>
        /// Fullfilment
        /// </summary>
        public byte Fulfillment { get; set; }

        /// <summary>
        /// Lagerplatz
        /// </summary>
        public byte LagerplatzVerwaltung { get; set; }

        /// <summary>
        /// nAuslieferungsPrio
        /// </summary>
        public int? AuslieferungsPrio { get; set; }

        /// <summary>
        /// nPackstation
        /// </summary>
        public byte? PackStationAktiv { get; set; }

        /// <summary>
        /// cDim1Name
        /// </summary>
        public string Dimension1Name { get; set; }

        /// <summary>
        /// cDim1Trennzeichen
        /// </summary>
        public string Dimension1Trennzeichen { get; set; }

        /// <summary>
        /// nDim1Laenge
        /// </summary>
        public short? Dimension1Länge { get; set; }

        /// <summary>
        /// nDim1Typ
        /// </summary>
        public short? Dimension1Typ { get; set; }

        /// <summary>
        /// cDim2Name
        /// </summary>
        public string Dimension2Name { get; set; }

        /// <summary>
        /// cDim2Trennzeichen
        /// </summary>
        public string Dimension2Trennzeichen { get; set; }

        /// <summary>
        /// nDim2Laenge
        /// </summary>
        public short? Dimension2Länge { get; set; }

        /// <summary>
        /// nDim2Typ
        /// </summary>
        public short? Dimension2Typ { get; set; }

        /// <summary>
        /// cDim3Name
        /// </summary>
        public string Dimension3Name { get; set; }

        /// <summary>
        /// cDim3Trennzeichen
        /// </summary>
        public string Dimension3Trennzeichen { get; set; }

        /// <summary>
        /// nDim3Laenge
        /// </summary>
        public short? Dimension3Länge { get; set; }

        /// <summary>
        /// nDim3Typ
        /// </summary>
        public short? Dimension3Typ { get; set; }

        /// <summary>
        /// cDim4Name
        /// </summary>
        public string Dimension4Name { get; set; }

        /// <summary>
        /// cDim4Trennzeichen
        /// </summary>
        public string Dimension4Trennzeichen { get; set; }

        /// <summary>
        /// nDim4Laenge
        /// </summary>
        public short? Dimension4Länge { get; set; }

        /// <summary>
        /// nDim4Typ
        /// </summary>
        public short? Dimension4Typ { get; set; }

        /// <summary>
        /// cDim5Name
        /// </summary>
        public string Dimension5Name { get; set; }

        /// <summary>
        /// cDim5Trennzeichen
        /// </summary>
        public string Dimension5Trennzeichen { get; set; }

        /// <summary>
        /// nDim5Laenge
        /// </summary>
        public short? Dimension5Länge { get; set; }

        /// <summary>
        /// nDim5Typ
        /// </summary>
        public short? Dimension5Typ { get; set; }

        /// <summary>
        /// cEmpfaengerFirma
        /// </summary>
        public string EmpfängerFirma { get; set; }

        /// <summary>
        /// Registers 43 columns in a fixed order: address and contact texts, the company and user
        /// links, the flags, then five groups of four dimension columns, then the recipient
        /// company. Each property's C# nullability matches its flag: non-nullable byte pairs with
        /// plain TinyInt, while int?, byte? and short? carry ColumnFlag.Nullable.
        /// </summary>
        protected override void RegisterColumns()
        {
            // Text columns take no length argument here, whereas the VarChar columns in TLog pass
            // 255; none of the string columns carry the Nullable flag.
            AddColumn("cName", ColumnFlag.Text, () => Name, val => Name = val);
            // Property names use umlauts and ß while column names use ASCII spellings such as
            // cKuerzel and cStrasse. Only the quoted string decides which column is meant, so
            // renaming a property keeps the mapping, but a typo in the string points it at a
            // different or absent column.
            AddColumn("cKuerzel", ColumnFlag.Text, () => Kürzel, val => Kürzel = val);
            AddColumn("cLagerTyp", ColumnFlag.Text, () => LagerTyp, val => LagerTyp = val);
            AddColumn("cBeschreibung", ColumnFlag.Text, () => Beschreibung, val => Beschreibung = val);
            AddColumn("cStrasse", ColumnFlag.Text, () => Straße, val => Straße = val);
            AddColumn("cPLZ", ColumnFlag.Text, () => PLZ, val => PLZ = val);
            AddColumn("cOrt", ColumnFlag.Text, () => Ort, val => Ort = val);
            AddColumn("cLand", ColumnFlag.Text, () => Land, val => Land = val);
            AddColumn("cAnsprechpartnerAnrede", ColumnFlag.Text, () => AnsprechpartnerAnrede, val => AnsprechpartnerAnrede = val);
            AddColumn("cAnsprechpartnerVorname", ColumnFlag.Text, () => AnsprechpartnerVorname, val => AnsprechpartnerVorname = val);
            AddColumn("cAnsprechpartnerName", ColumnFlag.Text, () => AnsprechpartnerName, val => AnsprechpartnerName = val);
            AddColumn("cAnsprechpartnerTel", ColumnFlag.Text, () => AnsprechpartnerTel, val => AnsprechpartnerTel = val);
            AddColumn("cAnsprechpartnerFax", ColumnFlag.Text, () => AnsprechpartnerFax, val => AnsprechpartnerFax = val);
            AddColumn("cAnsprechpartnerEMail", ColumnFlag.Text, () => AnsprechpartnerEMail, val => AnsprechpartnerEMail = val);
            AddColumn("cAnsprechpartnerAbteilung", ColumnFlag.Text, () => AnsprechpartnerAbteilung, val => AnsprechpartnerAbteilung = val);
            AddColumn("cBundesland", ColumnFlag.Text, () => Bundesland, val => Bundesland = val);
            // kFirma and kUser are registered as nullable and backed by int?, so a missing company
            // or user can be held as null rather than 0.
            AddColumn("kFirma", ColumnFlag.Int | ColumnFlag.Nullable, () => Firma, val => Firma = val);
            AddColumn("kUser", ColumnFlag.Int | ColumnFlag.Nullable, () => User, val => User = val);
            // The two flag columns are non-nullable bytes with no Nullable flag, so the C# side
            // has no null value to hold, unlike nPackstation below.
            AddColumn("nFulfillment", ColumnFlag.TinyInt, () => Fulfillment, val => Fulfillment = val);
            AddColumn("nLagerplatzverwaltung", ColumnFlag.TinyInt, () => LagerplatzVerwaltung, val => LagerplatzVerwaltung = val);
            AddColumn("nAuslieferungsPrio", ColumnFlag.Int | ColumnFlag.Nullable, () => AuslieferungsPrio, val => AuslieferungsPrio = val);
            AddColumn("nPackstation", ColumnFlag.TinyInt | ColumnFlag.Nullable, () => PackStationAktiv, val => PackStationAktiv = val);
            // The five dimension groups repeat one pattern of name, separator, length and type.
            // Adding or removing a group means a property quartet plus four matching AddColumn
            // calls, with the digit kept aligned in property and column names.
            AddColumn("cDim1Name", ColumnFlag.Text, () => Dimension1Name, val => Dimension1Name = val);
            AddColumn("cDim1Trennzeichen", ColumnFlag.Text, () => Dimension1Trennzeichen, val => Dimension1Trennzeichen = val);
            // Length and type are short? with SmallInt, so values must fit in -32768 to 32767.
            AddColumn("nDim1Laenge", ColumnFlag.SmallInt | ColumnFlag.Nullable, () => Dimension1Länge, val => Dimension1Länge = val);
            AddColumn("nDim1Typ", ColumnFlag.SmallInt | ColumnFlag.Nullable, () => Dimension1Typ, val => Dimension1Typ = val);
            AddColumn("cDim2Name", ColumnFlag.Text, () => Dimension2Name, val => Dimension2Name = val);
            AddColumn("cDim2Trennzeichen", ColumnFlag.Text, () => Dimension2Trennzeichen, val => Dimension2Trennzeichen = val);
            AddColumn("nDim2Laenge", ColumnFlag.SmallInt | ColumnFlag.Nullable, () => Dimension2Länge, val => Dimension2Länge = val);
            AddColumn("nDim2Typ", ColumnFlag.SmallInt | ColumnFlag.Nullable, () => Dimension2Typ, val => Dimension2Typ = val);
            AddColumn("cDim3Name", ColumnFlag.Text, () => Dimension3Name, val => Dimension3Name = val);
            AddColumn("cDim3Trennzeichen", ColumnFlag.Text, () => Dimension3Trennzeichen, val => Dimension3Trennzeichen = val);
            AddColumn("nDim3Laenge", ColumnFlag.SmallInt | ColumnFlag.Nullable, () => Dimension3Länge, val => Dimension3Länge = val);
            AddColumn("nDim3Typ", ColumnFlag.SmallInt | ColumnFlag.Nullable, () => Dimension3Typ, val => Dimension3Typ = val);
            AddColumn("cDim4Name", ColumnFlag.Text, () => Dimension4Name, val => Dimension4Name = val);
            AddColumn("cDim4Trennzeichen", ColumnFlag.Text, () => Dimension4Trennzeichen, val => Dimension4Trennzeichen = val);
            AddColumn("nDim4Laenge", ColumnFlag.SmallInt | ColumnFlag.Nullable, () => Dimension4Länge, val => Dimension4Länge = val);
            AddColumn("nDim4Typ", ColumnFlag.SmallInt | ColumnFlag.Nullable, () => Dimension4Typ, val => Dimension4Typ = val);
            // Group five closes the dimension block; cEmpfaengerFirma after it is the last column
            // registered.
            AddColumn("cDim5Name", ColumnFlag.Text, () => Dimension5Name, val => Dimension5Name = val);
            AddColumn("cDim5Trennzeichen", ColumnFlag.Text, () => Dimension5Trennzeichen, val => Dimension5Trennzeichen = val);
            AddColumn("nDim5Laenge", ColumnFlag.SmallInt | ColumnFlag.Nullable, () => Dimension5Länge, val => Dimension5Länge = val);
            AddColumn("nDim5Typ", ColumnFlag.SmallInt | ColumnFlag.Nullable, () => Dimension5Typ, val => Dimension5Typ = val);
            AddColumn("cEmpfaengerFirma", ColumnFlag.Text, () => EmpfängerFirma, val => EmpfängerFirma = val);
        }

        /// <summary>
        /// Only Id and Name reach the WarenLager; address, contact, flags and dimensions stay in
        /// this row. Id is inherited from WawiTable, because this class registers no primary column
        /// of its own.
        /// </summary>
        public WarenLager Convert()
        {
            // Every converted warehouse gets a new Filiale whose Id is always 1, whatever kFirma
            // or any other column holds. For a row with Id 3 and Name Hauptlager, the result is Id
            // 3, Name Hauptlager, Filiale Id 1.
            return new WarenLager
            {
                Id = Id,
                Filiale = new Filiale
                {
                    Id = 1
                },
                Name = Name
            };
        }
    }
}
