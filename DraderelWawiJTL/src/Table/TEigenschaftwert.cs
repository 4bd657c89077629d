/*
 * Maps one row of the teigenschaftwert table onto an exchange Eigenschaftswert. RegisterColumns
 * ties each column to a property. Convert copies those properties into named attributes.
 * ConvertWithImage starts from Convert and then sets Uploadable from the visibility table.
 */
using System;
using System.Linq;
using Draderel.Common.Database;
using Draderel.Common.Exchange;
using Draderel.Interface;
using Draderel.Utils;
using Draderel.Wawi.JTL.Connection;
using Draderel.Common.Database.Unicorn;
using System.Data.Common;

namespace Draderel.Wawi.JTL.Table
{
    public sealed class TEigenschaftwert : WawiTable, ITransformable<Eigenschaftswert>
    {
        public override string TableName => "teigenschaftwert";

        public long Eigenschaft { get; set; }
        public string Name { get; set; }
        public decimal Aufpreis { get; set; }
        public decimal AufpreisNetto { get; set; }
        public float GewichtDiff { get; set; }
        public string ArtNr { get; set; }
        public int Sort { get; set; }
        public float Lagerbestand { get; set; }
        public float Packeinheit { get; set; }
        public string Barcode { get; set; }
        public string Aktiv { get; set; }
        public string Inet { get; set; }

        /// <summary>
        /// Each registration pairs a column name with a lambda that stores the read value in the
        /// matching property.
        /// </summary>
        protected override void RegisterColumns()
        {
            Column("kEigenschaft", c => Eigenschaft = c);
            Column("cName", c => Name = c);
            Column("fAufpreis", c => Aufpreis = c);
            Column("fAufpreisNetto", c => AufpreisNetto = c);
            Column("fGewichtDiff", c => GewichtDiff = c);
            Column("cArtNr", c => ArtNr = c);
            Column("nSort", c => Sort = c);
            Column("fLagerbestand", c => Lagerbestand = c);
            Column("fPackeinheit", c => Packeinheit = c);
            Column("cBarcode", c => Barcode = c);
            Column("cAktiv", c => Aktiv = c);
            Column("cInet", c => Inet = c);
        }

        public Eigenschaftswert ConvertWithImage(DatabaseConnector unicorn, DatabaseConnector wawi,
            EigenschaftBase eigenschaftBase)
        {
            Eigenschaftswert eigenschaftswert = Convert();
            // Takes the first visibility row whose Eigenschaft equals this row's Eigenschaft,
            // narrowed to int for the comparison.
            TEigenschaftsichtbarkeit eigenschaftsichtbarkeit = wawi.Query<TEigenschaftsichtbarkeit>(q =>
                    q[nameof(TEigenschaftsichtbarkeit.Eigenschaft)] == (int)Eigenschaft)
                .FirstOrDefault();
            // A visibility row makes the value uploadable. Without one, Uploadable is forced to
            // false only when the load strategy is not Full, so under Full it keeps whatever
            // Convert left.
            if (eigenschaftsichtbarkeit != null)
                eigenschaftswert.Uploadable = true;
            else if (eigenschaftBase.LoadStrategy != LoadStrategy.Full)
                eigenschaftswert.Uploadable = false;
            return eigenschaftswert;
        }

        public Eigenschaftswert Convert()
        {
            // Attribute names are the column names with an upper-case first letter;
            // KEigenschaftWert is the exception and carries the row Id instead of a column.
            Eigenschaftswert eigenschaftswert = new Eigenschaftswert();
            // Eigenschaft is a long column narrowed to int here; a key above int.MaxValue
            // would wrap.
            eigenschaftswert.AddAttribute<int>("KEigenschaftWert", c => Id);
            eigenschaftswert.AddAttribute("CName", c => Name);
            eigenschaftswert.AddAttribute("FAufpreis", c => Aufpreis);
            eigenschaftswert.AddAttribute("CArtNr", c => ArtNr);
            eigenschaftswert.AddAttribute<int>("KEigenschaft", c => (int)Eigenschaft);
            eigenschaftswert.AddAttribute("NSort", c => Sort);
            // GewichtDiff and Packeinheit are float properties exported as double attributes.
            eigenschaftswert.AddAttribute<double>("FGewichtDiff", c => GewichtDiff);
            eigenschaftswert.AddAttribute("FAufpreisNetto", c => AufpreisNetto);
            eigenschaftswert.AddAttribute("FLagerbestand", c => Lagerbestand);
            eigenschaftswert.AddAttribute<double>("FPackeinheit", c => Packeinheit);
            eigenschaftswert.AddAttribute("CBarcode", c => Barcode);
            eigenschaftswert.AddAttribute("CAktiv", c => Aktiv);
            eigenschaftswert.AddAttribute("CInet", c => Inet);
            return eigenschaftswert;
        }
    }
}
