/*
 * Maps the teinstellungen table to typed properties, one per column, and declares those columns
 * with their field kinds in RegisterColumns. Each getter reads its column from Columns, and each
 * setter assigns the value to the Columns indexer under the same key. The column key strings are
 * the only link between the properties and the registrations.
 */
using Draderel.Common.Database;
using Draderel.Common.Database.Extentions;
using Draderel.Common.Settings;

namespace Draderel.Wawi.JTL.NewTable
{
    public sealed class TEinstellungen : WawiTable
    {
        public override string TableName { get { return "teinstellungen"; } }

        /// <summary>
        /// Each column key appears three times: in the getter, in the setter and in its
        /// registration. Renaming a column means changing all three together.
        /// </summary>
        public string KopfPic { get { return Columns.gs("cKopfPic"); } set { Columns["cKopfPic"] = value; } } //cKopfPic
        public string Drucker { get { return Columns.gs("cDrucker"); } set { Columns["cDrucker"] = value; } } //cDrucker
        /// <summary>
        /// fMwSt is registered with RegisterDoubleField, while this property is typed decimal and
        /// read through gc.
        /// </summary>
        public decimal MwSt { get { return Columns.gc("fMwSt"); } set { Columns["fMwSt"] = value; } } //fMwSt
        public int Zahlungsziel { get { return Columns.gi("nZahlungsziel"); } set { Columns["nZahlungsziel"] = value; } } //nZahlungsziel
        public string Fax { get { return Columns.gs("cFax"); } set { Columns["cFax"] = value; } } //cFax
        /// <summary>
        /// Whether a column is read as bool follows its registration, not its prefix:
        /// nLagerbestand, cLootSize and cLagerKleinerNull all go through db and are registered with
        /// RegisterBoolField.
        /// </summary>
        public bool Lagerbestand { get { return Columns.db("nLagerbestand"); } set { Columns["nLagerbestand"] = value; } } //nLagerbestand
        public bool LootSize { get { return Columns.db("cLootSize"); } set { Columns["cLootSize"] = value; } } //cLootSize
        public bool LagerKleinerNull { get { return Columns.db("cLagerKleinerNull"); } set { Columns["cLagerKleinerNull"] = value; } } //cLagerKleinerNull
        public string FaxParam { get { return Columns.gs("cFaxParam"); } set { Columns["cFaxParam"] = value; } } //cFaxParam
        public bool Rechnung2x { get { return Columns.db("nRechnung2x"); } set { Columns["nRechnung2x"] = value; } } //nRechnung2x
        public string RechnungsDrucker { get { return Columns.gs("cRechnungsDrucker"); } set { Columns["cRechnungsDrucker"] = value; } } //cRechnungsDrucker
        public string USt { get { return Columns.gs("cUSt"); } set { Columns["cUSt"] = value; } } //cUSt
        public string EtikettDrucker { get { return Columns.gs("cEtikettDrucker"); } set { Columns["cEtikettDrucker"] = value; } } //cEtikettDrucker
        public bool Runden { get { return Columns.db("nRunden"); } set { Columns["nRunden"] = value; } } //nRunden
        public int Log { get { return Columns.gi("nLog"); } set { Columns["nLog"] = value; } } //nLog
        public string LogPfad { get { return Columns.gs("cLogPfad"); } set { Columns["cLogPfad"] = value; } } //cLogPfad
        public bool Lieferschein2x { get { return Columns.db("nLieferschein2x"); } set { Columns["nLieferschein2x"] = value; } } //nLieferschein2x
        public int ZahlLagerAnzahlungsziel { get { return Columns.gi("nZahlLagerAnzahlungsziel"); } set { Columns["nZahlLagerAnzahlungsziel"] = value; } } //nZahlLagerAnzahlungsziel
        public bool Beschreibung { get { return Columns.db("nBeschreibung"); } set { Columns["nBeschreibung"] = value; } } //nBeschreibung
        /// <summary>
        /// The property name AuftragÄndern is spelled differently from its column key
        /// nAuftragAendern, so the key cannot be derived from the property name.
        /// </summary>
        public int AuftragÄndern { get { return Columns.gi("nAuftragAendern"); } set { Columns["nAuftragAendern"] = value; } } //nAuftragAendern
        public int SNAbfragen { get { return Columns.gi("nSNAbfragen"); } set { Columns["nSNAbfragen"] = value; } } //nSNAbfragen

        /// <summary>
        /// Registers all 21 columns that the properties read, in the same order as the properties.
        /// </summary>
        protected override void RegisterColumns()
        {
            Columns.RegisterTextField("cKopfPic", 0, 255);
            Columns.RegisterTextField("cDrucker", 0, 255);
            Columns.RegisterDoubleField("fMwSt");
            Columns.RegisterIntField("nZahlungsziel", 0, 10);
            Columns.RegisterTextField("cFax", 0, 255);
            // nLagerbestand is registered with the single argument 1, unlike the bool fields
            // below, which pass 0, 1.
            Columns.RegisterBoolField("nLagerbestand", 1);
            Columns.RegisterBoolField("cLootSize", 0, 1);
            Columns.RegisterBoolField("cLagerKleinerNull",0,1);
            // cFaxParam is the only column here registered as a varchar field, with 100 passed as
            // its argument.
            Columns.RegisterVarcharField("cFaxParam", 100);
            Columns.RegisterBoolField("nRechnung2x", 0, 1);
            // cRechnungsDrucker and cLogPfad are text fields registered without the 0, 255
            // arguments the other text fields pass; nRunden, nLog and nAuftragAendern also take no
            // extra arguments.
            Columns.RegisterTextField("cRechnungsDrucker");
            Columns.RegisterTextField("cUSt", 0, 255);
            Columns.RegisterTextField("cEtikettDrucker", 0, 255);
            Columns.RegisterBoolField("nRunden");
            Columns.RegisterIntField("nLog");
            Columns.RegisterTextField("cLogPfad");
            Columns.RegisterBoolField("nLieferschein2x", 0, 1);
            Columns.RegisterIntField("nZahlLagerAnzahlungsziel", 0, 10);
            Columns.RegisterBoolField("nBeschreibung", 0, 1);
            Columns.RegisterIntField("nAuftragAendern");
            Columns.RegisterIntField("nSNAbfragen", 0, 1);
        }
    }
}
