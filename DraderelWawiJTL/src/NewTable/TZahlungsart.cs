using Draderel.Common.Database;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.NewTable
{
	/// <summary>
	/// Typed record over dbo.tZahlungsart, the payment methods a payment refers to through
	/// kZahlungsart.
	/// </summary>
	public sealed class TZahlungsart : WawiTable
	{
		/// <summary>
		/// Get the name of the table
		/// </summary>
		public override string TableName
		{
			get { return "dbo.tZahlungsart"; }
		}

		/// <summary>
		/// Name
		/// </summary>
		public string Name
		{
			get { return ReadField(TField.NString, "cName"); }
			set { WriteField(TField.NString, "cName", value); }
		}

		/// <summary>
		/// Haupt-Kassentext
		/// </summary>
		public string PrtString
		{
			get { return ReadField(TField.NString, "cPrintAnleg"); }
			set { WriteField(TField.NString, "cPrintAnleg", value); }
		}

		/// <summary>
		/// 1 = Es ist eine Lastschrift
		/// </summary>
		public byte Lastschrift
		{
			get { return ReadField(TField.Byte, "nLastschrift"); }
			set { WriteField(TField.Byte, "nLastschrift", value); }
		}

		/// <summary>
		/// Hier kann ein Zusatztext angegeben werden, welcher bei der Verarbeitung einer Zahlung immer ausgegeben wird
		/// </summary>
		public string PrtStringVor
		{
			get { return ReadField(TField.NString, "cVorkasseText"); }
			set { WriteField(TField.NString, "cVorkasseText", value); }
		}

		/// <summary>
		/// Payment-Option
		/// </summary>
		public string PaymentOption
		{
			get { return ReadField(TField.NString, "paymentOption"); }
			set { WriteField(TField.NString, "paymentOption", value); }
		}

		/// <summary>
		/// Konto beim Zahlungsanbieter
		/// </summary>
		public string Konto
		{
			// The property is named Konto but maps to the column cAnbieter.
			get { return ReadField(TField.NString, "cAnbieter"); }
			set { WriteField(TField.NString, "cAnbieter", value); }
		}

		/// <summary>
		/// 0 = Achung Auftag wird nur im Status bezahlt ausgeliefert / 1 = Auftrag wird sofort nach Zahlungseingang ausgeliefert
		/// </summary>
		public byte AusliefernVorZahlung
		{
			get { return ReadField(TField.Byte, "nAusliefernVorZahlung"); }
			set { WriteField(TField.Byte, "nAusliefernVorZahlung", value); }
		}

		/// <summary>
		/// 1 = Zahlung höchste Priorität / 2 = Zahlung auf MittlererPriorität / 3 = Zahlung auf geringster Priorität
		/// </summary>
		public byte Prioritaet
		{
			get { return ReadField(TField.Byte, "nPrioritaet"); }
			set { WriteField(TField.Byte, "nPrioritaet", value); }
		}

		/// <summary>
		/// 1 = Mahnwesen aktiv, 0 = inaktiv
		/// </summary>
		public byte MahnwesenAktiv
		{
			get { return ReadField(TField.Byte, "nMahnwesenAktiv"); }
			set { WriteField(TField.Byte, "nMahnwesenAktiv", value); }
		}

		/// <summary>
		/// Register the columns
		/// </summary>
		protected override void RegisterColumns()
		{
			// The key column kZahlungsart has no property of its own; GetZahlungsart supplies the
			// id from its argument instead.
			PrimaryKeyColumn(NewColumn(typeof(int), "kZahlungsart"));
			NewColumn(typeof(string)             , "cName");
			NewColumn(typeof(string)             , "cPrintAnleg");
			NewColumn(typeof(byte)               , "nLastschrift");
			NewColumn(typeof(string)             , "cVorkasseText");
			NewColumn(typeof(string)             , "paymentOption");
			NewColumn(typeof(string)             , "cAnbieter");
			NewColumn(typeof(byte)               , "nAusliefernVorZahlung");
			NewColumn(typeof(byte)               , "nPrioritaet");
			NewColumn(typeof(byte)               , "nMahnwesenAktiv");
		}

		public static Interface.Zahlungsart GetZahlungsart(DatabaseConnector wawi, int zahlungsartId)
		{
			// The cast yields null both when no row matches and when the returned row is of
			// another type, and both cases lead to a null result below.
			var zahlungsart = wawi.SelectRow(typeof(TZahlungsart), ComparisonType.INT_VALUE, "kZahlungsart", zahlungsartId) as TZahlungsart;
			if (zahlungsart == null)
				return null;
			// Only the id and the name are copied; the print texts, priority and dunning flags
			// stay on the table object.
			return new Interface.Zahlungsart { Id = zahlungsartId, Name = zahlungsart.Name };
		}
	}
}
