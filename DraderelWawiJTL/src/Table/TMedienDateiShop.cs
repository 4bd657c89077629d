/*
 * Maps tmediendateishop rows, each linking a media file key to a shop key with the two strings
 * cInet and cDelInet, and reports HasId as true.
 */
namespace Draderel.Wawi.JTL.Table
{
	public sealed class TMedienDateiShop : WawiTable
    {
		public override string TableName { get { return "tmediendateishop"; } }
		public override bool HasId { get { return true; } }
		public int MedienDatei { get; set; }
		public int Shop { get; set; }
		public string Inet { get; set; }
		public string DelInet { get; set; }
		protected override void RegisterColumns()
        {
			Column("kMedienDatei" ).As(() => MedienDatei);
			Column("kShop" ).As(() => Shop);
			Column("cInet" ,255).As(() => Inet);
			Column("cDelInet" ,255).As(() => DelInet);
		}
	}
}
