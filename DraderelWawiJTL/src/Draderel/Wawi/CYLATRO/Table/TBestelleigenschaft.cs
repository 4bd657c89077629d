/*
 * Describes one row of tBestelleigenschaft with long keys, a float NettoPreis and the strings Wert
 * and Name, and registers their column names for the WawiTable base; unlike TArtikelSichtbarkeit
 * it does not override HasId.
 */
namespace Draderel.Wawi.CYLATRO.Table
{
    public sealed class TBestelleigenschaft : WawiTable
    {
        public override string TableName
        {
            get
            {
                return "tBestelleigenschaft";
            }
        }

        public long EigenschaftWert { get; set; }

        public long BestellPos { get; set; }

        public long Artikel { get; set; }

        public float NettoPreis { get; set; }

        public string Wert { get; set; }

        public string Name { get; set; }

        public long Eigenschaft { get; set; }

        protected override void RegisterColumns()
        {
            this.ColumnsList.Add("kEigenschaftWert");
            this.ColumnsList.Add("kBestellPos");
            this.ColumnsList.Add("kArtikel");
            // This column pairs with NettoPreis, whose property name differs from the column name.
            this.ColumnsList.Add("fAufpreisNetto");
            this.ColumnsList.Add("cWert");
            this.ColumnsList.Add("cName");
            this.ColumnsList.Add("kEigenschaft");
        }
    }
}
