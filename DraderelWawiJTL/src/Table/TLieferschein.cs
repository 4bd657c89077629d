/*
 * Maps tLieferschein delivery note rows, with their order, user, number, note and timestamp
 * columns, and turns a row into a LieferscheinVersandInfo.
 */
using System;
using Draderel.Common.Logging;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.Table
{
    public sealed partial class TLieferschein : WawiTable
	{
		public override string TableName { get { return "tLieferschein"; } }
		public int Bestellung { get; set; }
		public int Benutzer { get; set; }
		public string LieferscheinNr { get; set; }
		public string Hinweis { get; set; }
		public DateTime? MailVersand { get; set; }
		public DateTime? Erstellt { get; set; }
		public DateTime? Gedruckt { get; set; }
		public bool Fulfillment { get; set; }
		public int LieferantenBestellung { get; set; }
		protected override void RegisterColumns()
        {
			Column("kBestellung").As(() => Bestellung);
			Column("kBenutzer").As(() => Benutzer);
			Column("cLieferscheinNr",30).As(() => LieferscheinNr);
			Column("cHinweis",1023).As(() => Hinweis);
			Column("dMailVersand").As(() => MailVersand);
			Column("dErstellt").As(() => Erstellt);
			Column("dGedruckt").As(() => Gedruckt);
			Column("dFulfillment").As(() => Fulfillment);
			Column("dLieferantenBestellung").As(() => LieferantenBestellung);
		}

		/// <summary>
		/// Returns null instead of throwing when the LieferscheinVersandInfo constructor raises
		/// InvalidOperationException, so every caller must check the result for null.
		/// </summary>
		public LieferscheinVersandInfo ToLieferscheinVersandInfo()
		{
			try
			{
				return new LieferscheinVersandInfo(this.Bestellung, this.Benutzer, this.MailVersand);
			}
			catch (InvalidOperationException invalidOperationException)
			{
				// The log message ties the failure to a missing mail dispatch time, and logs the
				// row Id so the delivery note can be found; the exception itself is not logged.
				LogCreator.Instance.Error($"Lieferschein hat keine Mail-Versand-Zeit. Lieferschein ID = '{this.Id}'");
			}

			return null;
		}
	}
}
