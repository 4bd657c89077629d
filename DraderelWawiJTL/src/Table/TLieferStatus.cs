/*
 * Maps tliefstatus rows, each a language key plus a name; unlike the other tables here, the class
 * is not sealed.
 */
namespace Draderel.Wawi.JTL.Table
{
    public class TLieferStatus : WawiTable
    {
		public override string TableName { get { return "tliefstatus"; } }
		public int Sprache { get; set; }
		public string Name { get; set; }
		protected override void RegisterColumns()
        {
			Column("kSprache" ).As(() => Sprache);
			Column("cName" ,128).As(() => Name);
		}
	}
}
