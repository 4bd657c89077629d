/*
 * Maps the e-mail settings row of a firm. It holds the SMTP server, login, sender, BCC and
 * security mode, plus the settings of a signature portal, of a signature command and of S/MIME.
 * RegisterColumns binds each property to its column through a setter and a getter delegate, and
 * holds no other logic.
 */
namespace Draderel.Wawi.JTL.Table {
    public sealed class TEMailEinstellung : WawiTable {
		public override string TableName {
			get;
		}

		public int Firma {
			get;
			set;
		}

		public string ServerSMTP {
			get;
			set;
		}

		public int PortSMTP {
			get;
			set;
		}

		public string NutzernameSMTP {
			get;
			set;
		}

		/// <summary>
		/// The SMTP password is held as the string read from cPass.
		/// </summary>
		public string PasswortSMTP {
			get;
			set;
		}

		public string Absender {
			get;
			set;
		}

		public string BCC {
			get;
			set;
		}

		/// <summary>
		/// Security holds the numeric nSicherheit value as read, without interpretation here.
		/// </summary>
		public int Security {
			get;
			set;
		}

		public int SigPortalAktiv {
			get;
			set;
		}

		public string SigPortalKdNummer {
			get;
			set;
		}

		public string SigPortalNutzername {
			get;
			set;
		}

		public string SigPortalPasswort {
			get;
			set;
		}

		public int SigPortalVerifizierung {
			get;
			set;
		}

		public string SigPortalPfad {
			get;
			set;
		}

		public int SigBefehlAktiv {
			get;
			set;
		}

		public string SigBefehlDateiname {
			get;
			set;
		}

		public string SigBefehlParameter {
			get;
			set;
		}

		public int SMIMEAktiv {
			get;
			set;
		}

		/// <summary>
		/// The S/MIME certificate is kept as raw bytes from oSMIMEZertifikat.
		/// </summary>
		public byte[] SMIMEZertifikatData {
			get;
			set;
		}

		protected override void RegisterColumns() {
			// Unlike the other mappings shown, no column here is registered with isIdentifier.
			Register("kFirma", c => Firma = c, () => Firma);
			Register("cServer", c => ServerSMTP = c, () => ServerSMTP);
			// PortSMTP is an int, although its column cPort carries the c prefix used by the text
			// columns in this mapping.
			Register("cPort", c => PortSMTP = c, () => PortSMTP);
			Register("cLogin", c => NutzernameSMTP = c, () => NutzernameSMTP);
			Register("cPass", c => PasswortSMTP = c, () => PasswortSMTP);
			Register("cAbsender", c => Absender = c, () => Absender);
			Register("cBCC", c => BCC = c, () => BCC);
			Register("nSicherheit", c => Security = c, () => Security);
			// The signature portal uses its own login columns (cBenutzername, cPasswort), separate
			// from the SMTP login in cLogin and cPass.
			Register("nSigportalAktiv", c => SigPortalAktiv = c, () => SigPortalAktiv);
			Register("cKundennummer", c => SigPortalKdNummer = c, () => SigPortalKdNummer);
			Register("cBenutzername", c => SigPortalNutzername = c, () => SigPortalNutzername);
			Register("cPasswort", c => SigPortalPasswort = c, () => SigPortalPasswort);
			Register("nVerifizierung", c => SigPortalVerifizierung = c, () => SigPortalVerifizierung);
			Register("cPfad", c => SigPortalPfad = c, () => SigPortalPfad);
			Register("nSigBefehlAktiv", c => SigBefehlAktiv = c, () => SigBefehlAktiv);
			Register("cSigBefehlDateiname", c => SigBefehlDateiname = c, () => SigBefehlDateiname);
			Register("cSigBefehlParameter", c => SigBefehlParameter = c, () => SigBefehlParameter);
			// nSMIMEAktiv, nSigportalAktiv and nSigBefehlAktiv are kept as ints, not as bools.
			Register("nSMIMEAktiv", c => SMIMEAktiv = c, () => SMIMEAktiv);
			Register("oSMIMEZertifikat", c => SMIMEZertifikatData = c, () => SMIMEZertifikatData);
		}
	}
}
