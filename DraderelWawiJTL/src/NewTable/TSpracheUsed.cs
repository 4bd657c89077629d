using System;
using JTL.Xml.DataContract;
using Draderel.Common;
using Draderel.Common.Database;
using Draderel.Common.Helper;
using Draderel.Interface;

namespace Draderel.Wawi.JTL.NewTable
{
	/// <summary>
	/// Tabelle für verwendete sprachen in WAWI
	/// </summary>
	public sealed class TSpracheUsed : WawiTable
	{
		/// <summary>
		/// Tabellen name
		/// </summary>
		public override string TableName => "tSpracheUsed";

		/// <summary>
		/// Name der Sprache
		/// </summary>
		public string NameEng
		{
			get => GetValueString("cNameEnglisch");
			set => SetProperty("cNameEnglisch", value);
		}

		/// <summary>
		/// Name der Sprache in Deutsch
		/// </summary>
		public string NameDeu
		{
			get => GetValueString("cNameDeutsch");
			set => SetProperty("cNameDeutsch", value);
		}

		/// <summary>
		/// Sprachkürzel 3-Teilig
		/// </summary>
		public string ISO
		{
			get => GetValueString("cISO");
			set => SetProperty("cISO", value);
		}

		/// <summary>
		/// Standardsprache?
		/// </summary>
		public bool Standard
		{
			get => GetValueBool("nStandard");
			set => SetProperty("nStandard", value);
		}

		/// <summary>
		/// Kultur
		/// </summary>
		public string Kultur
		{
			get => GetValueString("cKultur");
			set => SetProperty("cKultur", value);
		}
		
		/// <summary>
		/// Sprachkürzel 2-Teilig
		/// </summary>
		public string ISO2
		{
			get => GetValueString("cISO2");
			set => SetProperty("cISO2", value);
		}

		/// <summary>
		/// Spaltenregistrierung der Tabelle
		/// </summary>
		protected override void RegisterColumns()
		{
			// cNameEnglisch and cNameDeutsch are both registered under the display name "Name".
			Add(new WawiColumn("cNameEnglisch", "Name", false, typeof(string), LimitString));
			Add(new WawiColumn("cNameDeutsch", "Name", false, typeof(string), LimitString));
			Add(new WawiColumn("cISO", "ISO", false, typeof(string), LimitString));
			Add(new WawiColumn("nStandard", "Standard", false, typeof(bool)));
			Add(new WawiColumn("cKultur", "Kultur", false, typeof(string), LimitString));
			Add(new WawiColumn("cISO2", "ISO2", false, typeof(string), LimitString));
		}

		/// <summary>
		/// Konvertiert die aktuelle SQL Zeile in die Sprache
		/// </summary>
		/// <returns>Sprache</returns>
		public Sprache Convert()
		{
			return Convert(new Sprache());
		}

		/// <summary>
		/// Konvertiert die aktuelle SQL Zeile in die Sprache
		/// </summary>
		/// <param name="sprache"></param>
		/// <returns>Sprache</returns>
		public Sprache Convert(Sprache sprache)
		{
			// Only ISO codes and names are copied; Kultur and Standard are not carried over into
			// the Sprache.
			sprache.ISO = ISO2;
			sprache.ISO639 = ISO;
			sprache.Deutsch = NameDeu;
			sprache.Eng = NameEng;
			return sprache;
		}

		/// <summary>
		/// Die Sprach ID anhand eines Sprachkürzels aus der WAWI heraus suchen
		/// </summary>
		/// <param name="wawi">Datenbank</param>
		/// <param name="sprache">Sprache die zurück gegeben wird (kann erstellt werden)</param>
		/// <returns>Die Sprach Id</returns>
		public static Sprache FindByIso(DatabaseConnector wawi, Sprache sprache)
		{
			// The match uses LIKE, so '%' or '_' in sprache.ISO act as wildcards. Only the row at
			// the current index is read, even if several rows match.
			var spracheQuery = wawi.ExecuteQuery("tSpracheUsed",
				$@"WHERE tSpracheUsed.{"cISO2".Quoted()} Like @cISO2", "@cISO2", sprache.ISO);
			var row = spracheQuery.DataContainer.GetRow(spracheQuery.Index);
			// If no row is found, the passed-in Sprache is returned unchanged; otherwise it is
			// filled and returned as the same instance.
			return row == null ? sprache : new TSpracheUsed {Row = row}.Convert(sprache);
		}

		/// <summary>
		/// Standardsprache
		/// </summary>
		/// <param name="wawi"></param>
		/// <returns></returns>
		public static Sprache GetStandard(DatabaseConnector wawi)
		{
			Sprache sprache = null;
			try
			{
				// WithQuery reads the result of this query, so the query must run first. Any
				// exception leads to a null return instead of propagating.
				wawi.ExecuteQuery("tSpracheUsed",
					$@"WHERE tSpracheUsed.{"nStandard".Quoted()} = 1");
				sprache = new TSpracheUsed().WithQuery(wawi).Convert();
			}
			catch (Exception ex)
			{
				ex.DebugOutput();
				sprache = null;
			}

			return sprache;
		}

		/// <summary>
		/// Die ID der Standardsprache
		/// </summary>
		/// <param name="wawi"></param>
		/// <returns></returns>
		public static TSpracheUsed GetStandardId(DatabaseConnector wawi)
		{
			// Unlike GetStandard, nothing is caught here, so database errors reach the caller.
			wawi.ExecuteQuery("tSpracheUsed",
				$@"WHERE tSpracheUsed.{"nStandard".Quoted()} = 1");
			return new TSpracheUsed().WithQuery(wawi);
		}
	}
}
