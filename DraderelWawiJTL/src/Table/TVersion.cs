namespace Draderel.Wawi.JTL.Table {
	using Draderel.Common.Database;
	using Draderel.Common.Database.Unicorn;
	using Draderel.Common.Firewall;
	using Draderel.Utils;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Reflection;
	using System.Diagnostics;

	public sealed class TVersion : WawiTable {
		public override string TableName {
			get;
		}

		public Version Version {
			get;
			private set;
		}

		/// <summary>
		/// Versucht die Datenbank-Version der JTL Wawi zu ermitteln
		/// </summary>
		private Version ParseVersion(string input) {
			// A bare number such as "1" is padded to "1.0.0" so it is split into three parts.
			if (input.NotContains("."))
				input += ".0.0";
			var parts = input.Split('.').ToList();
			if (parts.Count == 2)
				parts.AddRange(new[] { "0", "0" });

			var builder = new System.Text.StringBuilder();

			// The prefix depends on how many parts the version has, and each count gets one "0"
			// part appended. Example: "1.5.3" has three parts, becomes prefix "25" plus
			// "01","05","03","00", giving "2501050300".
			switch (parts.Count) {
				case 2:
					parts.Add("0");
					builder.Append("29");
					break;
				case 3:
					parts.Add("0");
					builder.Append("25");
					break;
				case 4:
					parts.Add("0");
					builder.Append("22");
					break;
				case 5:
				case 6:
					// Six parts drop the sixth; five parts keep all five.
					parts.RemoveRange(5, parts.Count - 5);
					builder.Append("20");
					break;
			}

			foreach (var part in parts) {
				// Each part is padded to two digits; three or more characters abort with
				// FormatException, which RegisterColumns catches.
				if (part.Length == 1)
					builder.Append("0" + part);
				else if (part.Length == 2)
					builder.Append(part);
				else
					throw new FormatException("Only 1 digit per version component is allowed.");
			}
			return new Version(string.Join(".", parts.Take(4)));
		}

		protected override void RegisterColumns() {
			// A parse failure only goes to the debug output, leaving Version null, which the
			// version check treats as compatible.
			try {
				Register("fVersion", c => Version = ParseVersion(c));
				return;
			}
			catch (Exception exc) {
				Debug.WriteLine(exc);
			}
		}

		/// <summary>
		/// Lädt die Datenbankversion der JTL Wawi
		/// <para>Falls Unicorn innerhalb der verbundenen Datenbank ausgeführt wird, gibt diese Methode null zurück!</para>
		/// </summary>
		public static Version GetVersion(DatabaseConnector wawi)
			=> wawi.Read(GetSql(wawi, null, true), out TVersion tVersion) ? tVersion.Version : null;

		/// <summary>
		/// Lädt die Datenbankversion der JTL Wawi
		/// </summary>
		public static Version GetVersion(DatabaseConnector wawi, UShop shop)
			=> wawi.Read(GetSql(wawi, shop), out TVersion tVersion) ? tVersion.Version : null;

		private static Dictionary<Int64, Version> versions = new Dictionary<Int64, Version>();

		/// <summary>
		/// Prüft, ob die WArenwirtschaft die gleiche oder eine höhere Version, als Unicorn.NET aufweist
		/// </summary>
		public static Boolean CheckWawiVersion(DatabaseConnector unicorn, DatabaseConnector wawi) {
			Boolean CheckVersion(Version local, Version remote) {
				// A missing version on either side counts as compatible, so an unreadable database
				// version never blocks startup.
				return local == null || remote == null || local >= remote;
			}

			if (HttpServer.Running || StartUpHelper.IsRunningStandAlone) // Bei laufendem Server oder Standalone müssen wir nicht prüfen!
				return true;

			Version wawiVersion = GetVersion(wawi);

			switch (unicorn) {
				case UWawi2 _:
					return CheckVersion(wawiVersion, Assembly.GetExecutingAssembly().GetName().Version);
				case UNetting netting:
					return netting.VersionCheck(wawiVersion);
				default:
					// The cache is only read here and never filled, so the default branch reads
					// the stored version each time.
					if (versions.TryGetValue(unicorn.User, out Version version))
						return CheckVersion(wawiVersion, version);
					version = unicorn.ReadValue<Version>();
					return CheckVersion(wawiVersion, version);
			}
		}
	}
}
