/*
 * Maps rows of dbo.tPreisDetail, one quantity tier of a price: each row points to a price through
 * kPreis and holds a threshold quantity nAnzahlAb, a net price and a percentage. Each property
 * reads or writes its column by name through ReadField and WriteField. RegisterColumns declares
 * the same column names with kPreisDetail as the primary key, so a renamed column must be changed
 * in both places.
 */
using Draderel.Common.Database;

namespace Draderel.Wawi.JTL.NewTable
{
    public sealed class TPreisDetail : WawiTable
    {
        /// <summary>
        /// Get the name of the table
        /// </summary>
        public override string TableName
        {
            get { return "dbo.tPreisDetail"; }
        }

        /// <summary>
        /// ID der Preisstaffel
        /// </summary>
        public override bool HasId
        {
            // Returns true, matching the kPreisDetail primary key registered in RegisterColumns.
            get { return true; }
        }

        /// <summary>
        /// ID des Preises
        /// </summary>
        public int Preis
        {
            get { return ReadField(TField.NInt, "kPreis"); }
            set { WriteField(TField.NInt, "kPreis", value); }
        }

        /// <summary>
        /// Staffelanzahl
        /// </summary>
        public int AnzahlAb
        {
            // The quantity from which this tier's price applies.
            get { return ReadField(TField.NInt, "nAnzahlAb"); }
            set { WriteField(TField.NInt, "nAnzahlAb", value); }
        }

        /// <summary>
        /// Staffelpreis
        /// </summary>
        public decimal NettoPreis
        {
            get { return ReadField(TField.NDecimal, "fNettoPreis"); }
            set { WriteField(TField.NDecimal, "fNettoPreis", value); }
        }

        /// <summary>
        /// Prozent
        /// </summary>
        public decimal Prozent
        {
            get { return ReadField(TField.NDecimal, "fProzent"); }
            set { WriteField(TField.NDecimal, "fProzent", value); }
        }

        /// <summary>
        /// Register the columns
        /// </summary>
        protected override void RegisterColumns()
        {
            // The primary key kPreisDetail has no property of its own here.
            PrimaryKeyColumn(NewColumn(typeof(int), "kPreisDetail"));
            NewColumn(typeof(int), "kPreis");
            NewColumn(typeof(int), "nAnzahlAb");
            NewColumn(typeof(decimal), "fNettoPreis");
            NewColumn(typeof(decimal), "fProzent");
        }
    }
}
