/*
 * Maps rows of dbo.tPicklistePos onto typed properties and answers whether an order still sits on
 * an open picklist. RegisterColumns binds every data property to exactly one column through getter
 * and setter delegates on the WawiTable base. HasId is not overridden here, while AutoIncrement
 * is. BestellungAufPickliste loads the order's positions through the connector, skips those whose
 * WarenLager is -1, and checks the remaining Status values against the TPickliste finished and
 * cancelled constants.
 */
using System.Linq;
using Draderel.Common.Database;

using Draderel.Interface;

namespace Draderel.Wawi.JTL.NewTable
{
    /// <summary>
    /// One position of a picklist; rows get their key from the database because AutoIncrement is
    /// true.
    /// </summary>
    public sealed class TPicklistePos : WawiTable
    {
        public override bool AutoIncrement
        {
            get
            {
                return true;
            }
        }

        public override string TableName
        {
            get
            {
                return "dbo.tPicklistePos";
            }
        }

        public int Pickliste
        {
            get;
            set;
        }

        /// <summary>
        /// Holds kWarenLager; BestellungAufPickliste ignores positions where this is -1.
        /// </summary>
        public int WarenLager
        {
            get;
            set;
        }

        public int WarenLagerEingang
        {
            get;
            set;
        }

        /// <summary>
        /// Decimal because quantities in fAnzahl may be fractional.
        /// </summary>
        public decimal Anzahl
        {
            get;
            set;
        }

        public int BestellPos
        {
            get;
            set;
        }

        /// <summary>
        /// Maps kPicklistPosStatus, which is separate from Status; the open-order check reads only
        /// Status.
        /// </summary>
        public int PicklistePosStatus
        {
            get;
            set;
        }

        public int Artikel
        {
            get;
            set;
        }

        public int WarenlagerPlatz
        {
            get;
            set;
        }

        /// <summary>
        /// Bound to the column kPickliste_Ursprung, whose name differs from the property's.
        /// </summary>
        public int PicklistePosUrsprung
        {
            get;
            set;
        }

        public int LieferscheinPos
        {
            get;
            set;
        }

        /// <summary>
        /// Holds kBestellung; BestellungAufPickliste selects positions by equality of this value
        /// with the order id.
        /// </summary>
        public int Bestellung
        {
            get;
            set;
        }

        public int PickPrio
        {
            get;
            set;
        }

        /// <summary>
        /// Holds picklisteStatus; a position counts as open unless this equals
        /// TPickliste.PICKLIST_FINISHED or TPickliste.PICKLIST_STORNO.
        /// </summary>
        public int Status
        {
            get;
            set;
        }

        public int Ansprechpartner
        {
            get;
            set;
        }

        /// <summary>
        /// Fourteen registrations, one for each data property from Pickliste to Ansprechpartner;
        /// adding a property means adding its registration here with the exact column name.
        /// </summary>
        protected override void RegisterColumns()
        {
            base.RegisterColumn<int>("kPickliste", (TPicklistePos n) => n.Pickliste, delegate (TPicklistePos n, int pickliste)
            {
                n.Pickliste = pickliste;
            });
            base.RegisterColumn<int>("kWarenLager", (TPicklistePos n) => n.WarenLager, delegate (TPicklistePos n, int lager)
            {
                n.WarenLager = lager;
            });
            base.RegisterColumn<int>("kWarenLagerEingang", (TPicklistePos n) => n.WarenLagerEingang, delegate (TPicklistePos n, int eingang)
            {
                n.WarenLagerEingang = eingang;
            });
            // The only non-int registration, so the generic argument is decimal to match Anzahl.
            base.RegisterColumn<decimal>("fAnzahl", (TPicklistePos n) => n.Anzahl, delegate (TPicklistePos n, decimal anzahl)
            {
                n.Anzahl = anzahl;
            });
            base.RegisterColumn<int>("kBestellPos", (TPicklistePos n) => n.BestellPos, delegate (TPicklistePos n, int bestellPos)
            {
                n.BestellPos = bestellPos;
            });
            // The column name is spelled kPicklistPosStatus, without the e that the property name
            // has.
            base.RegisterColumn<int>("kPicklistPosStatus", (TPicklistePos n) => n.PicklistePosStatus, delegate (TPicklistePos n, int status)
            {
                n.PicklistePosStatus = status;
            });
            base.RegisterColumn<int>("kArtikel", (TPicklistePos n) => n.Artikel, delegate (TPicklistePos n, int artikel)
            {
                n.Artikel = artikel;
            });
            base.RegisterColumn<int>("kWarenlagerPlatz", (TPicklistePos n) => n.WarenlagerPlatz, delegate (TPicklistePos n, int warenlagerPlatz)
            {
                n.WarenlagerPlatz = warenlagerPlatz;
            });
            base.RegisterColumn<int>("kPickliste_Ursprung", (TPicklistePos n) => n.PicklistePosUrsprung, delegate (TPicklistePos n, int ursprung)
            {
                n.PicklistePosUrsprung = ursprung;
            });
            base.RegisterColumn<int>("kLieferscheinPos", (TPicklistePos n) => n.LieferscheinPos, delegate (TPicklistePos n, int lieferscheinPos)
            {
                n.LieferscheinPos = lieferscheinPos;
            });
            base.RegisterColumn<int>("kBestellung", (TPicklistePos n) => n.Bestellung, delegate (TPicklistePos n, int bestellung)
            {
                n.Bestellung = bestellung;
            });
            // These column names do not follow the k/f/c prefix scheme and must match the table
            // exactly.
            base.RegisterColumn<int>("picklistePrio", (TPicklistePos n) => n.PickPrio, delegate (TPicklistePos n, int picklistePrio)
            {
                n.PickPrio = picklistePrio;
            });
            base.RegisterColumn<int>("picklisteStatus", (TPicklistePos n) => n.Status, delegate (TPicklistePos n, int picklisteStatus)
            {
                n.Status = picklisteStatus;
            });
            // The kCustomer column is stored in the property named Ansprechpartner.
            base.RegisterColumn<int>("kCustomer", (TPicklistePos n) => n.Ansprechpartner, delegate (TPicklistePos n, int kCustomer)
            {
                n.Ansprechpartner = kCustomer;
            });
        }

        /// <summary>
        /// True when the order has at least one position in a real warehouse whose status is
        /// neither finished nor cancelled.
        /// </summary>
        public static bool BestellungAufPickliste(DatabaseConnector wawi, Bestellung bestellung)
        {
            // Narrowed to int to compare with the int column; ids above int.MaxValue would
            // overflow.
            int bestellungId = (int)bestellung.Id;
            // The order filter selects the positions, the WarenLager condition drops the -1
            // entries, and Any stops at the first position whose status is neither finished nor
            // cancelled. An order with no positions gives false. Example: positions (WarenLager
            // -1, open status) and (WarenLager 3, finished) give false, because the first is
            // skipped and the second is finished; if the second had any other status, the result
            // would be true.
            return (from pos in wawi.GetList<TPicklistePos>((TPicklistePos pos) => pos.Bestellung == bestellungId)
                    where pos.WarenLager != -1
                    select pos).Any((TPicklistePos pos) => pos.Status != TPickliste.PICKLIST_FINISHED && pos.Status != TPickliste.PICKLIST_STORNO);
        }
    }
}
