/*
 * Describes a tFirma company row: one string property per column, each paired in RegisterColumns
 * with its database column name and, for most, a length. A new column needs both a property and a
 * Column call.
 */
namespace Draderel.Wawi.JTL.Table
{
    /// <summary>
    /// Maps the tFirma company master data. Most columns carry a length, passed as the second
    /// argument.
    /// </summary>
    public sealed class TFirma : WawiTable
	{
		public override string TableName { get { return "tFirma"; } }
		public string Name { get; set; }
		public string Unternehmer { get; set; }
		public string Strasse { get; set; }
		public string PLZ { get; set; }
		public string Ort { get; set; }
		public string Land { get; set; }
		public string Tel { get; set; }
		public string Fax { get; set; }
		public string EMail { get; set; }
		public string WWW { get; set; }
		public string BLZ { get; set; }
		public string KontoNr { get; set; }
		public string Bank { get; set; }
		public string USTID { get; set; }
		public string SteuerNr { get; set; }
		public string Inet { get; set; }
		public string IntrashipKdNr { get; set; }
		public string UPSKdNr { get; set; }
		public string IBAN { get; set; }
		public string BIC { get; set; }
		public string KopfGrafik { get; set; }
		public string Fusszeile { get; set; }
		public string KontoInhaber { get; set; }
		/// <summary>
		/// Aktiv is held as a string, not a bool, and its column is registered with "U" instead of
		/// a length.
		/// </summary>
		public string Aktiv { get; set; }
		protected override void RegisterColumns()
        {
			Column("cName" ,35).As(() => Name);
			Column("cUnternehmer",40).As(() => Unternehmer);
			Column("cStrasse",40).As(() => Strasse);
			Column("cPLZ",40).As(() => PLZ);
			Column("cOrt",40).As(() => Ort);
			Column("cLand" ,40).As(() => Land);
			Column("cTel" ,15).As(() => Tel);
			Column("cFax" ,15).As(() => Fax);
			Column("cMail" ,255).As(() => EMail);
			Column("cWWW" ,40).As(() => WWW);
			Column("cBLZ" ,12).As(() => BLZ);
			Column("cKontoNr" ,40).As(() => KontoNr);
			Column("cBank" ,40).As(() => Bank);
			Column("cUSTID" ,20).As(() => USTID);
			Column("cSteuerNr" ,20).As(() => SteuerNr);
			Column("cInet" ,100).As(() => Inet);
			Column("cIntrashipKdNr" ,10).As(() => IntrashipKdNr);
			// At 6, cUPSKdNr has the shortest length registered here.
			Column("cUPSKdNr" ,6).As(() => UPSKdNr);
			// The lengths 34 and 11 match the longest IBAN and the eight- or eleven-character BIC
			// that those standards allow.
			Column("cIBAN" ,34).As(() => IBAN);
			Column("cBIC" ,11).As(() => BIC);
			Column("cKopfGrafik" ,50).As(() => KopfGrafik);
			Column("cFusszeile" ,1023).As(() => Fusszeile);
			// These two columns take a string instead of a length as the second argument. The
			// meaning of "" and "U" is decided by Column.
			Column("cKontoInhaber","").As(() => KontoInhaber);
			Column("cAktiv","U").As(() => Aktiv);
		}
	}
}
