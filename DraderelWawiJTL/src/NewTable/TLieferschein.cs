/*
 * Binds the delivery-note table and builds a shipping-info record from one note.
 */
using System;
using Draderel.Common.Utils;
using Draderel.Interface;
using Draderel.Wawi.JTL.Table;

namespace Draderel.Wawi.JTL.NewTable
{
    /// <summary>
    /// JTL-Table: tlieferschein
    /// </summary>
    public sealed class TLieferschein : WawiTable
    {
        public override string TableName => "tlieferschein";

        public int Bestellung { get; set; }   // Verweis
        public int Benutzer { get; set; }   // Verweis
        public string LieferscheinNr { get; set; }
        public string Hinweis { get; set; }
        public DateTime? MailVersand { get; set; }
        public DateTime? Erstellt { get; set; }
        public DateTime? Gedruckt { get; set; }
        /// <summary>
        /// Initialized to true, so a new instance carries true unless the property is set.
        /// </summary>
        public bool Fulfillment { get; set; } = true;
        public int LieferantenBestellung { get; set; }   // Verweis
        public int SessionId { get; set; }   // Verweis

        /// <summary>
        /// Same pattern as the other tables: the id first, then each property by its name.
        /// </summary>
        protected override void RegisterColumns()
        {
            AddColumn(RegisterId);

            AddColumn(nameof(Bestellung));
            AddColumn(nameof(Benutzer));
            AddColumn(nameof(LieferscheinNr));
            AddColumn(nameof(Hinweis));
            AddColumn(nameof(MailVersand));
            AddColumn(nameof(Erstellt));
            AddColumn(nameof(Gedruckt));
            AddColumn(nameof(Fulfillment));
            AddColumn(nameof(LieferantenBestellung));
            AddColumn(nameof(SessionId));
        }

        /// <summary>
        /// Copies the number and the note. When Erstellt is null, Date falls back to the current
        /// local time, and when Hinweis is null, Info falls back to an empty string. Versandmethode
        /// is always empty and InfoVersand always a single dash, whatever the note holds.
        /// </summary>
        public LieferscheinVersandInfo ToLieferscheinVersandInfo()
        {
            return new LieferscheinVersandInfo
            {
                LieferscheinNr = LieferscheinNr,
                Date = Erstellt ?? DateTime.Now,
                Versandmethode = "",
                Info = Hinweis ?? "",
                InfoVersand = "-"
            };
        }
    }
}
