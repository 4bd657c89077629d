/*
 * Maps a primary-key counter row and, before each insert, loads its next number through a database
 * function chosen by connection type.
 */
using Draderel.Common.Database;
using Draderel.Interface.ORM;
using Draderel.Wawi.SQL;
using Cpk = Draderel.Common.Database.Column.Pk;

namespace Draderel.Wawi.JTL.Table
{
    public sealed class TPk : WawiTable
    {
        public override string TableName => Tabelle.Pk;
        public override bool HasId => true;
        public string Name { get; set; }
        public long Nummer { get; set; }
        public System.DateTime? Changed { get; set; }

        /// <summary>
        /// For a JTL connection, the JTL helper gets the connection string and blocks on its task's
        /// Result; any other connection type uses GetNextID with the connector itself. Both receive
        /// a select of the Nr column for the row whose kPk equals Id.
        /// </summary>
        public override void PreInsert(DatabaseConnector databaseConnector)
        {
            Nummer = databaseConnector.Type == DatabaseType.JTL ?
                Function.GetJTLNextID(databaseConnector.ConnectionString, Id, new MySQLSelect()
                    .Select(Cpk.Nr)
                    .From(Tabelle.Pk)
                    .Where("kPk", Id.ToString())).Result :
                Function.GetNextID(databaseConnector, Id, new MySQLSelect()
                    .Select(Cpk.Nr)
                    .From(Tabelle.Pk)
                    .Where("kPk", Id.ToString()));
        }

        protected override void RegisterColumns()
        {
            Column("cName", new JTLExistentialValue("Name", x => x.Name, 255));
            Column("cNr", new NonNullValue<long>("Nr", x => x.Nummer));
            Column("dHerstellungsdatum", new JTLExistentialValue("created", x => x.Changed, 25));
        }
    }
}
