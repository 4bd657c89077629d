/*
 * Maps each row of dbo.tArtikelZustand, which pairs two int keys, onto an object. RegisterColumns
 * binds kArtikel to Hauptartikel and kArtikelZustandArtikel to ZustandArtikel. Each binding is a
 * read lambda and a write delegate handed to the WawiTable base.
 */
using Draderel.Common.Database;

using Draderel.Interface;

namespace Draderel.Wawi.JTL.NewTable
{
    public sealed class TArtikelZustand : WawiTable
    {
        public override string TableName
        {
            get
            {
                return "dbo.tArtikelZustand";
            }
        }

        public int Hauptartikel
        {
            get;
            set;
        }

        public int ZustandArtikel
        {
            get;
            set;
        }

        protected override void RegisterColumns()
        {
            // Each registration pairs a column name with a getter and a setter, so the name string
            // has to match the table's column exactly.
            base.RegisterColumn<int>("kArtikel", (TArtikelZustand n) => n.Hauptartikel, delegate (TArtikelZustand n, int artikel)
            {
                n.Hauptartikel = artikel;
            });
            base.RegisterColumn<int>("kArtikelZustandArtikel", (TArtikelZustand n) => n.ZustandArtikel, delegate (TArtikelZustand n, int artikel)
            {
                n.ZustandArtikel = artikel;
            });
        }
    }
}
