/*
 * Maps tFirmaUstIdNr rows to typed properties backed by the Columns collection; each row pairs a
 * kFirma id with a country ISO code, a cUstId value and an nLieferschwelleErreicht value.
 */
using Draderel.Common.Database;
using Draderel.Common.Database.Extentions;

namespace Draderel.Wawi.JTL.NewTable
{
    public sealed class TFirmaUstIdNr : WawiTable
    {
        public override string TableName { get { return "tFirmaUstIdNr"; } }

        public int Firma { get { return Columns.gi("kFirma"); } set { Columns["kFirma"] = value; } } //kFirma
        public string LandISO { get { return Columns.gs("cLandISO"); } set { Columns["cLandISO"] = value; } } //cLandISO
        public string UstId { get { return Columns.gs("cUstId"); } set { Columns["cUstId"] = value; } } //cUstId
        /// <summary>
        /// Read as a byte through gby, though RegisterColumns declares nLieferschwelleErreicht as
        /// an int field.
        /// </summary>
        public byte LieferschwelleErreicht { get { return Columns.gby("nLieferschwelleErreicht"); } set { Columns["nLieferschwelleErreicht"] = value; } } //nLieferschwelleErreicht

        protected override void RegisterColumns()
        {
            Columns.RegisterIntField("kFirma");
            Columns.RegisterVarcharField("cLandISO");
            Columns.RegisterVarcharField("cUstId");
            Columns.RegisterIntField("nLieferschwelleErreicht");
        }
    }
}
