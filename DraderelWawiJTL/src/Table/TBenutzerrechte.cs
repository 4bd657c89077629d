/*
 * Maps tbenutzerrechte rows, each holding a user key and its nRecht value, both as long.
 */
namespace Draderel.Wawi.JTL.Table
{
    public sealed class TBenutzerrechte : WawiTable
	{
		public override string TableName { get { return "tbenutzerrechte"; } }
		public long Benutzer { get; set; }
		public long Rechte { get; set; }
		protected override void RegisterColumns()
        {
			Column("kBenutzer" ).As(() => Benutzer);
			Column("nRecht" ).As(() => Rechte);
		}
	}
}
