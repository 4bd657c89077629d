/*
 * Maps the tbenutzer user table onto properties and adds two static helpers that look up the user
 * whose login is Unicorn through the given connector. RestoreUnicornBenutzerpass sets that user's
 * password to a fixed value when it differs, or creates the user if none exists.
 * GetOrCreateUnicornBenutzer only creates the user when it is missing, and returns the row either
 * way. Each helper wraps its work in a Timer.SimpleStart and SimpleEnd pair that use the same
 * label.
 */
using System;
using System.Linq;
using Draderel.Common.Timer;
using Draderel.Common.Database;

namespace Draderel.Wawi.JTL.Table
{
    public sealed class TBenutzer : WawiTable
    {
		public override string TableName { get { return "tbenutzer"; } }
		public string Login { get; set; }
		public string Passwort { get; set; }
		public string Name { get; set; }
		public int Firma { get; set; }
		public string Tel { get; set; }
		public string EMail { get; set; }
		public string Abteilung { get; set; }
		public string Fax { get; set; }
		public string Mobil { get; set; }
		public string Hinweis { get; set; }
		public System.Guid? Salt { get; set; }
        protected override void RegisterColumns()
        {
			Column("cLogin" ,255).As(() => Login);
			Column("cPasswort" ,400).As(() => Passwort);
			Column("cName" ,200).As(() => Name);
			Column("kFirma" ).As(() => Firma);
			Column("cTel" ,40).As(() => Tel);
			Column("cMail" ,100).As(() => EMail);
			Column("cAbteilung" ,20).As(() => Abteilung);
			Column("cFax" ,40).As(() => Fax);
			Column("cMobil" ,40).As(() => Mobil);
			Column("cHinweis" ,1023).As(() => Hinweis);
			Column("cSalt" ).As(() => Salt);
		}

		public static void RestoreUnicornBenutzerpass(DatabaseConnector wawi)
		{
			Timer.SimpleStart("Wawi - Wawi-Unicorn-Benutzer wird geprüft");
			// Only the first row matching the filter is used; if several rows share this login,
			// the others are left unchanged.
			TBenutzer benutzer = wawi.SelectEntries<TBenutzer>("cLogin = 'Unicorn'").FirstOrDefault();
			if(benutzer != null)
			{
				// Update runs only on a mismatch, so no write happens when the stored password
				// already equals the fixed value.
				if(benutzer.Passwort != "<WAWI_SERVICE_PASSWORD>")
				{
					benutzer.Passwort = "<WAWI_SERVICE_PASSWORD>";
					benutzer.Update();
				}
			}
			else
			{
				// A new row gets only name, login, password and company 1; the other columns keep
				// their defaults, such as null strings and a null Salt.
				benutzer = new TBenutzer();
				benutzer.Name = "Un!c0rn";
				benutzer.Login = "Unicorn";
				benutzer.Passwort = "<WAWI_SERVICE_PASSWORD>";
				benutzer.Firma = 1;
				benutzer.Update();
			}
			Timer.SimpleEnd("Wawi - Wawi-Unicorn-Benutzer wird geprüft");
		}
		public static TBenutzer GetOrCreateUnicornBenutzer(DatabaseConnector wawi)
		{
			Timer.SimpleStart("Wawi - Benutzer anlegen");
			TBenutzer benutzer = wawi.SelectEntries<TBenutzer>("cLogin = 'Unicorn'").FirstOrDefault();
			if (benutzer == null)
			{
				benutzer = new TBenutzer();
				benutzer.Name = "Un!c0rn";
				benutzer.Login = "Unicorn";
				benutzer.Passwort = "<WAWI_SERVICE_PASSWORD>";
				benutzer.Firma = 1;
				benutzer.Update();
			}
			Timer.SimpleEnd("Wawi - Benutzer anlegen");
			// Never null: this is either the row that was found or the new one just passed to
			// Update.
			return benutzer;
		}
	}
}
