/*
 * Maps a shipping method row, turns it into a Versandart and picks the shipping method for an
 * order. RegisterColumns binds each property to its column. Two of them are bools that pass
 * through Convert in both directions. GetDefaultShipping takes a main shipping id and a
 * customer-specific shipping id from the shop settings and builds the WHERE clause from them. It
 * returns the first matching row, or null if none is read.
 */
namespace Draderel.Wawi.JTL.Table {
	using Draderel.Common.Database;
    using Draderel.Common.Exchange;
    using Draderel.Common.Settings;
    using Draderel.Interface;
    using Draderel.Utils;
    using System;

    public sealed class TVersandart : WawiTable, ITransformable<Versandart> {
		public override string TableName {
			get;
		}

		/// <summary>
		/// Nullable id bound to kVersandArt, the identifier column.
		/// </summary>
		public long? ID {
			get;
			set;
		}

		public string Name {
			get;
			set;
		}

		public decimal? Price {
			get;
			set;
		}

		public string Aktiv {
			get;
			set;
		}

		public string Inet {
			get;
			set;
		}

		public string ZahlungsInfo {
			get;
			set;
		}

		public float? MwSt {
			get;
			set;
		}

		public string DruckText {
			get;
			set;
		}

		public decimal? VKFreiAB {
			get;
			set;
		}

		public string AuftragsText {
			get;
			set;
		}

		public int? Logistik {
			get;
			set;
		}

		public float? ZusatzGewicht {
			get;
			set;
		}

		public byte? EigeneVersandart {
			get;
			set;
		}

		public int? MainVersandart {
			get;
			set;
		}

		public bool VerwiegePflicht {
			get;
			// Stays true until a row sets it through nVerwiegeArt.
			set;
		} = true;

		public int? VersandVorlage {
			get;
			set;
		}

		public int? AdressExportVorlage {
			get;
			set;
		}

		public byte? TrackingIDEingabePflicht {
			get;
			set;
		}

		public bool Express {
			get;
			// Defaults to true like VerwiegePflicht; it is bound to nPriorit.
			set;
		} = true;

		public string TrackingIDRegex {
			get;
			set;
		}

		public byte? TrackingIDVon {
			get;
			set;
		}

		public byte? TrackingIDBis {
			get;
			set;
		}

		public byte? VersandMailNichtSenden {
			get;
			set;
		}

		protected override void RegisterColumns() {
			Register("kVersandArt", c => ID = c, () => ID, isIdentifier: true);
			Register("cName", c => Name = c, () => Name);
			Register("fWertEW", c => Price = c, () => Price);
			Register("cAktiv", c => Aktiv = c, () => Aktiv);
			Register("cInet", c => Inet = c, () => Inet);
			Register("cZahlungsInfo", c => ZahlungsInfo = c, () => ZahlungsInfo);
			Register("fMwSt", c => MwSt = c, () => MwSt);
			Register("cDruckText", c => DruckText = c, () => DruckText);
			Register("fVersandkostenfreiAbX", c => VKFreiAB = c, () => VKFreiAB);
			Register("cAuftragsText", c => AuftragsText = c, () => AuftragsText);
			Register("nLogistik", c => Logistik = c, () => Logistik);
			Register("fZusatzgewicht", c => ZusatzGewicht = c, () => ZusatzGewicht);
			Register("nEigeneVersandArt", c => EigeneVersandart = c, () => EigeneVersandart);
			Register("nMainVersandart", c => MainVersandart = c, () => MainVersandart);
			// The column value is converted to bool on read and back on write, through the
			// same-named Convert helpers.
			Register("nVerwiegeArt", c => VerwiegePflicht = Convert(c), () => Convert(VerwiegePflicht));
			Register("kVersandklasse", c => VersandVorlage = c, () => VersandVorlage);
			Register("nAbholAdressExportVorlage", c => AdressExportVorlage = c, () => AdressExportVorlage);
			Register("nIdentCodePflicht", c => TrackingIDEingabePflicht = c, () => TrackingIDEingabePflicht);
			Register("nPriorit", c => Express = Convert(c), () => Convert(Express));
			Register("cIdentCodeRegex", c => TrackingIDRegex = c, () => TrackingIDRegex);
			Register("nIdentCodeVon", c => TrackingIDVon = c, () => TrackingIDVon);
			Register("nIdentCodeBis", c => TrackingIDBis = c, () => TrackingIDBis);
			Register("nEMailSenden", c => VersandMailNichtSenden = c, () => VersandMailNichtSenden);
		}

		/// <summary>
		/// Gibt einen Typumgewandelte Version dieses Objektes zurück
		/// </summary>
		public Versandart Convert() {
			// Creates an empty Versandart and fills it from this row through CopyProperties.
			var data = (Versandart) Activator.CreateInstance(typeof(Versandart));
			CopyProperties(this, data);
			return data;
		}

		/// <summary>
		/// Lädt die Versandart des Kunden
		/// <para>Die Versandart des Kunden wird auf Basis der Versandart des Standardversand in Unicorn ermittelt</para>
		/// </summary>
		public static TVersandart GetDefaultShipping(DatabaseConnector wawi, Bestellung bestellung, ShopSettings shopSettings) {
			// System.Convert is written out in full because the name Convert alone would resolve
			// to this class's own Convert methods.
			Int64 defaultShipping = System.Convert.ToInt64(shopSettings[Setting.MainShippingId]);
			// A customer id of zero or below falls back to the main shipping id. Otherwise the
			// setting named by the prefix plus that id is read.
			Int64 customerShipping = bestellung.VersandCustomerId <= 0
				? defaultShipping
				: System.Convert.ToInt64(shopSettings[Setting.CustomerShippingPrefix + bestellung.VersandCustomerId]);
			
			// With main 5 and customer 5, for example when there is no customer id, the clause is
			// BasisID=5. With main 5 and customer 9 it is ID=9. With main 5 and a customer setting
			// of 0 or less it is ID=5.
			string whereClause = defaultShipping == customerShipping ? "BasisID=" + defaultShipping	// Standardversandart
				: customerShipping > 0 ? "ID=" + customerShipping   // Kunden Spezifische Versandart
				: "ID=" + defaultShipping; // Standardversandart
			string sql = $"SELECT * FROM tVersandart WHERE {whereClause}";
			// Returns null when the query reads no row.
			return wawi.Read(sql, out TVersandart tVersandart)? tVersandart:null;
		}
	}
}
