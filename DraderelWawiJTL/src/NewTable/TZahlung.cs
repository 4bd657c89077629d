using System;
using Draderel.Common.Database;

namespace Draderel.Wawi.JTL.NewTable
{
	/// <summary>
	/// Typed record over dbo.tZahlung; each property reads or writes one named column of the
	/// current row.
	/// </summary>
	public sealed class TZahlung : WawiTable
	{
		/// <summary>
		/// Get the name of the table
		/// </summary>
		public override string TableName
		{
			get { return "dbo.tZahlung"; }
		}

		/// <summary>
		/// Titel
		/// </summary>
		public string Name
		{
			get { return ReadField(TField.NString, "Titel"); }
			set { WriteField(TField.NString, "Titel", value); }
		}

		/// <summary>
		/// Datum der Bezahlung
		/// </summary>
		public DateTime? Datum
		{
			get { return ReadField(TField.NDateTime, "Datum"); }
			set { WriteField(TField.NDateTime, "Datum", value); }
		}

		/// <summary>
		/// Bezahlbetrag
		/// </summary>
		public decimal Betrag
		{
			get { return ReadField(TField.NDecimal, "Betrag"); }
			set { WriteField(TField.NDecimal, "Betrag", value); }
		}

		/// <summary>
		/// Auftrags Id
		/// </summary>
		public int Bestellung
		{
			// The property is named Bestellung while the column is kBestellung; callers use the
			// property name, SQL uses the column name.
			get { return ReadField(TField.NInt, "kBestellung"); }
			set { WriteField(TField.NInt, "kBestellung", value); }
		}

		/// <summary>
		/// Benutzer
		/// </summary>
		public int Benutzer
		{
			get { return ReadField(TField.NInt, "kBenutzer"); }
			set { WriteField(TField.NInt, "kBenutzer", value); }
		}

		/// <summary>
		///  Bezahlvorgang ist eine Anzahlung
		/// </summary>
		public byte Anzahlung
		{
			get { return ReadField(TField.Byte, "nAnzahlung"); }
			set { WriteField(TField.Byte, "nAnzahlung", value); }
		}
		/// <summary>
		///  Externer Hinweis
		/// </summary>
		public string Hinweis
		{
			get { return ReadField(TField.NString, "cHinweis"); }
			set { WriteField(TField.NString, "cHinweis", value); }
		}

		/// <summary>
		/// Benutzte Zahlungsart (tZahlungsart.kZahlungsart)
		/// </summary>
		public int Zahlungsart
		{
			get { return ReadField(TField.NInt, "kZahlungsart"); }
			set { WriteField(TField.NInt, "kZahlungsart", value); }
		}

		/// <summary>
		/// 0 = normal / 1 = bei Summen-DTA nicht berücksichtigen
		/// </summary>
		public byte KeinExport
		{
			get { return ReadField(TField.Byte, "nKeinExport"); }
			set { WriteField(TField.Byte, "nKeinExport", value); }
		}

		/// <summary>
		/// SKR Code für Sonderfälle
		/// </summary>
		public string SKRManuell
		{
			get { return ReadField(TField.NString, "cSKRManuell"); }
			set { WriteField(TField.NString, "cSKRManuell", value); }
		}

		/// <summary>
		/// Gateway Transaction ID
		/// </summary>
		public string ExternalTransactionId
		{
			get { return ReadField(TField.NString, "externalTransactionId"); }
			set { WriteField(TField.NString, "externalTransactionId", value); }
		}

		/// <summary>
		/// Register the columns
		/// </summary>
		protected override void RegisterColumns()
		{
			// The key column kZahlung has no property here; it is only registered, so it is
			// reached through the base class rather than through a typed member.
			PrimaryKeyColumn(NewColumn(typeof(int), "kZahlung"));
			// Column names must match the spelling used in the property accessors, since fields
			// are read and written by these exact strings.
			NewColumn(typeof(string), "Titel");
			NewColumn(typeof(decimal), "Betrag");
			// Registered as DateTime, but the Datum property reads it as nullable, so a missing
			// payment date comes back as null rather than a default date.
			NewColumn(typeof(DateTime), "Datum");
			NewColumn(typeof(int), "kBestellung");
			NewColumn(typeof(int), "kBenutzer");
			// Byte flags such as nAnzahlung and nKeinExport hold 0 or 1 as described on their
			// properties; they are not mapped to bool.
			NewColumn(typeof(byte), "nAnzahlung");
			NewColumn(typeof(string), "cHinweis");
			NewColumn(typeof(int), "kZahlungsart");
			NewColumn(typeof(byte), "nKeinExport");
			NewColumn(typeof(string), "cSKRManuell");
			NewColumn(typeof(string), "externalTransactionId");	
		}
	}
}
