/*
 * Maps tBenutzerFirma rows, each pairing a user key with a company key and a client key, and
 * reports HasId as true.
 */
namespace Draderel.Wawi.JTL.Table
{
    public sealed class TBenutzerFirma : WawiTable
    {
		public override string TableName { get { return "tBenutzerFirma"; } }
		public override bool HasId { get { return true; } }
		public int Benutzer { get; set; }
		public int Firma { get; set; }
		public int Mandant { get; set; }
		protected override void RegisterColumns()
        {
			Column("kBenutzer" ).As(() => Benutzer);
			Column("kFirma" ).As(() => Firma);
			Column("kMandant" ).As(() => Mandant);
		}
	}
}
