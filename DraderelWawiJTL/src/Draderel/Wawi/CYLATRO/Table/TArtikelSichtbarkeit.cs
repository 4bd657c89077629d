/*
 * Describes one row of the tArtikelSichtbarkeit table as the integer keys Artikel, KundenGruppe
 * and Shop, and gives the WawiTable base its table name, an id flag and column names.
 */
namespace Draderel.Wawi.CYLATRO.Table
{
    /// <summary>
    /// Item visibility.
    /// </summary>
    public sealed class TArtikelSichtbarkeit : WawiTable
    {
        public override string TableName
        {
            get
            {
                return "tArtikelSichtbarkeit";
            }
        }

        public override bool HasId
        {
            get
            {
                return true;
            }
        }

        public int Artikel { get; set; }

        public int KundenGruppe { get; set; }

        public int Shop { get; set; }

        /// <summary>
        /// Column names take a k prefix and are added in the same order as the Artikel,
        /// KundenGruppe and Shop properties.
        /// </summary>
        protected override void RegisterColumns()
        {
            this.ColumnsList.Add("kArtikel");
            this.ColumnsList.Add("kKundenGruppe");
            this.ColumnsList.Add("kShop");
        }
    }
}
