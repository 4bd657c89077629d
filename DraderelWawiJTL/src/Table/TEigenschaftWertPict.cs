/*
 * Copies the pictures attached to a property over to one of its values. It reads the property's
 * pictures and the value's existing pictures through the unicorn connection, then writes new
 * value-picture rows through the wawi connection. RegisterColumns maps the row's fields to their
 * columns, and AddImages builds the rows and saves each one.
 */
using Draderel.Common.Database;
using Draderel.Common.Utils;
using Draderel.Interface;
using Draderel.Interface.ORM;
using Draderel.Wawi.SQL;
using Draderel.Common.Error.Exceptions;

namespace Draderel.Wawi.JTL.Table
{
    public sealed class TEigenschaftWertPict : WawiTable
    {
        public override string TableName => Tabelle.EigenschaftWertPict;
        public int EigenschaftWert { get; set; }
        public string Path { get; set; }
        public string Type { get; set; }
        public int Size { get; set; }
        public string DelInet { get; set; }
        public string Inet { get; set; }
        public string Mod { get; set; }

        protected override void RegisterColumns()
        {
            Column("kEigenschaftWert", new JTLForeignKey<TEigenschaftWert>("EigenschaftWert", x => x.EigenschaftWert));
            Column("cPfad", new NonNullValue<string>("Path", x => x.Path));
            Column("cTyp", new JTLExistentialValue("Typ", x => x.Type, 10));
            Column("nGroesse", new NonNullValue<int>("Size", x => x.Size));

            Column("cDateiname", new JTLExistentialValue("DeleteInet", x => x.DelInet, 255));

            Column("cInet", new JTLExistentialValue("Inet", x => x.Inet, 1));
            Column("cMod", new JTLExistentialValue("Mod", x => x.Mod, 1));
        }

        /// <summary>
        /// Pictures whose CImageURL matches the Path of a picture already stored for this value and
        /// shop are skipped. Every other picture yields one row per key of its VarFont, built from
        /// that key's entry and flagged Y in Inet and Mod.
        /// </summary>
        public static void AddImages(DatabaseConnector unicorn, DatabaseConnector wawi, EigenschaftBase eigenschaftBase, Eigenschaftswert eigenschaftswert)
        {
            var selectQuery = new MySQLSelect()
                .Select("*")
                .From("eigenschaft_pict")
                .Where("kEigenschaft", eigenschaftBase.Id.ToString());

            var valueQuery = new MySQLSelect()
                .Select("*")
                .From("eigenschaftwert_pict")
                .Where("kEigenschaftWert = (" + new MySQLSelect().Select("kEigenschaftWert").From("tEigenschaftWert").Where("cWert", eigenschaftswert.Value).ToMySQLString() + ")")
                .Where("kShop = (" + new MySQLSelect().Select("kShop").From("tShop").Where("cURL", unicorn.Settings.Catfish.Addresses.primary).ToMySQLString() + ")");

            var images = selectQuery.ToList<TEigenschaftPict>(unicorn);
            var existingImages = valueQuery.ToList<TEigenschaftWertPict>(unicorn);

            foreach (var image in images) {
                if (existingImages.Find(v => v.Path == image.CImageURL) != null) continue;

                foreach (var sprache in image.VarFont.Keys)
                    new TEigenschaftWertPict {
                        EigenschaftWert = eigenschaftswert.Id,
                        Path = image.VarFont[sprache].URL,
                        Type = image.VarFont[sprache].Type,
                        Size = image.VarFont[sprache].Binary.LongLength.CompareTo(int.MaxValue) >= 0 ? int.MaxValue : image.VarFont[sprache].Binary.Length,
                        Inet = "Y",
                        Mod = "Y"
                    }.Save(wawi);
            }
        }
    }
}
