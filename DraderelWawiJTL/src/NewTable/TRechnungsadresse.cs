/*
 * Maps invoice-address rows to objects and turns one of them into a Kunde for the sync. GetKunde
 * reads the rows of an order's customer and keeps the one with the highest key as the latest. It
 * passes that row to Convert, which copies the customer number and the name and postal fields into
 * a new Kunde with a Kundenkonto. Company, country, phone, mail and the other columns are not
 * carried over.
 */
using Dapper;
using Draderel.Common.Database;
using Draderel.Common.Exchange;
using Draderel.Interface;
using Draderel.Tools.Database;
using System.Linq;

namespace Draderel.Wawi.JTL.NewTable
{
    /// <summary>
    ///     Rechnungsadresse
    /// </summary>
    public sealed class TRechnungsadresse : WawiTable, ITransformable<Kunde>
    {
        /// <summary>
        /// Table that the rows, including those read by GetKunde, come from.
        /// </summary>
        public override string TableName => "tRechnungsadresse";

        /// <summary>kKunde</summary>
        public int Kunde { get; set; }

        /// <summary>Len=255</summary>
        public string Firma { get; set; }

        /// <summary>Len=255</summary>
        public string Anrede { get; set; }

        /// <summary>Len=255</summary>
        public string Titel { get; set; }

        /// <summary>Len=255</summary>
        public string Vorname { get; set; }

        /// <summary>Len=255</summary>
        public string Name { get; set; }

        /// <summary>Len=255</summary>
        public string Strasse { get; set; }

        /// <summary>Len=255</summary>
        public string PLZ { get; set; }

        /// <summary>Len=255</summary>
        public string Ort { get; set; }

        /// <summary>Len=255</summary>
        public string Land { get; set; }

        /// <summary>Len=255</summary>
        public string Tel { get; set; }

        /// <summary>Len=255</summary>
        public string Zusatz { get; set; }

        /// <summary>Len=255</summary>
        public string AdressZusatz { get; set; }

        /// <summary>Len=255</summary>
        public string PostID { get; set; }

        /// <summary>Len=255</summary>
        public string Mobil { get; set; }

        /// <summary>Len=255</summary>
        public string Mail { get; set; }

        /// <summary>Len=255</summary>
        public string Fax { get; set; }

        /// <summary>Len=255</summary>
        public string Bundesland { get; set; }

        /// <summary>Len=255</summary>
        public string ISO { get; set; }

        /// <summary>Len=255</summary>
        public string KundenNr { get; set; }

        /// <summary>Len=255</summary>
        public string ZHaenden { get; set; }


        protected override void RegisterColumns()
        {
        }

        /// <summary>
        /// The customer of the order as its latest invoice address gives it; null when the order's customer has none.
        /// </summary>
        public static Kunde GetKunde(DatabaseConnector wawi, Bestellung bestellung)
        {
            // Sorting by kRechnungsadresse descending with a limit of 1 takes the row with the
            // highest key. When the customer has no row, FirstOrDefault yields null and the ?.
            // returns null without calling Convert.
            return Get<TRechnungsadresse>(wawi, new Condition { { nameof(Kunde), bestellung.KundenId } },
                new SortDefinition { { "kRechnungsadresse", SortOrder.Descending } }, 1).FirstOrDefault()?.Convert();
        }

        /// <summary>
        /// Builds a new Kunde on each call and never changes this row, so callers can use the
        /// result freely.
        /// </summary>
        public Kunde Convert()
        {
            // KundenNr goes on the Kunde itself, while the address parts go into its Kundenkonto,
            // where Name becomes Nachname.
            return new Kunde()
            {
                KundenNr = KundenNr,
                Kundenkonto = new Kundenkonto()
                {
                    Anrede = Anrede,
                    Nachname = Name,
                    PLZ = PLZ,
                    Strasse = Strasse,
                    Vorname = Vorname,
                    Ort = Ort
                }
            };
        }
    }
}
