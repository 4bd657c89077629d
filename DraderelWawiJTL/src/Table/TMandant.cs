/*
 * Maps tMandant rows, each a client name plus a DB string, through the shared WawiTable column
 * registration.
 */
namespace Draderel.Wawi.JTL.Table
{
    public sealed class TMandant : WawiTable
	{
		public override string TableName { get { return "tMandant"; } }
		public string Name { get; set; }
		public string DB { get; set; }
		protected override void RegisterColumns()
        {
			Column("cName" ,255).As(() => Name);
			Column("cDB" ,50).As(() => DB);
		}
	}
}
