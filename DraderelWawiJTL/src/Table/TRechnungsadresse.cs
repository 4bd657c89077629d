/*
 * Maps the tRechnungsadresse table, a customer's invoice address, to typed properties and turns a
 * row into the exchange type Kunde. GetKunde reads the row whose kKunde equals the order's
 * customer number through the base class's ReadRow, then hands it to Convert. Convert builds the
 * Kunde and its Kundenkonto from only part of the address fields.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Runtime.CompilerServices;
using Draderel.Common.Database;
using Draderel.Common.Database.Wawi;
using Draderel.Common.Exchange;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.Table
{
	public sealed class TRechnungsadresse : WawiTable, ITransformable<Kunde>
	{
		public override string TableName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "tRechnungsadresse";
			}
		}

		public long Kunde
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string Firma
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string Anrede
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string Titel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string Vorname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string Strasse
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string PLZ
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string Ort
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string Land
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string Tel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string Zusatz
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string AdressZusatz
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string PostID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string Mobil
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string Mail
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string Fax
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string Bundesland
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string ISO
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string KundenNr
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			public string ZHaenden
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get;
			[MethodImpl(MethodImplOptions.NoInlining)]
			set;
		}

			[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void RegisterColumns()
		{
			// Columns follow the order of the properties, but the names do not always match: the
			// surname column is cNachname, which backs the property Name, and cZHaenden backs
			// ZHaenden.
			RegisterColumn("kKunde");
			RegisterColumn("cFirma");
			RegisterColumn("cAnrede");
			RegisterColumn("cTitel");
			RegisterColumn("cVorname");
			RegisterColumn("cNachname");
			RegisterColumn("cStrasse");
			RegisterColumn("cPLZ");
			RegisterColumn("cOrt");
			RegisterColumn("cLand");
			RegisterColumn("cTel");
			RegisterColumn("cZusatz");
			RegisterColumn("cAdressZusatz");
			RegisterColumn("cPostID");
			RegisterColumn("cMobil");
			RegisterColumn("cMail");
			RegisterColumn("cFax");
			RegisterColumn("cBundesland");
			RegisterColumn("cISO");
			RegisterColumn("cKundenNr");
			RegisterColumn("cZHaenden");
		}

			/// <summary>
			/// The customer of the order as its invoice address gives it; null when the order's
			/// customer has none.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
		public static Kunde GetKunde(DatabaseConnector wawi, Bestellung bestellung)
		{
			// The parameter is named kunde in the dictionary and @kunde in the condition.
			// bestellung.Kundennr is compared with the kKunde column, so it must hold that key. If
			// ReadRow finds no row, the ?. operator makes the result null without calling Convert.
			return ReadRow<TRechnungsadresse>(wawi, "kKunde = @kunde", new Dictionary<string, object> { { "kunde", bestellung.Kundennr } })?.Convert();
		}

			/// <summary>
			/// The customer with its number, key and the name and place of the invoice address.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
		public Kunde Convert()
		{
			// In this initializer, Kunde after new names the type, while CustomerId = Kunde reads
			// the long property backed by kKunde. KundenNr fills both ExternalId and KundenNr, and
			// Name goes to Nachname. Firma, Titel, Land, Tel, Mail and the other contact fields
			// are not carried over. Example: a row with kKunde 42 and cKundenNr "K-7" gives
			// CustomerId 42, ExternalId "K-7" and KundenNr "K-7".
			return new Kunde
			{
				ExternalId = KundenNr,
				CustomerId = Kunde,
				KundenNr = KundenNr,
				Kundenkonto = new Kundenkonto { Anrede = Anrede, Vorname = Vorname, Nachname = Name, Strasse = Strasse, PLZ = PLZ, Ort = Ort }
			};
		}
	}
}
