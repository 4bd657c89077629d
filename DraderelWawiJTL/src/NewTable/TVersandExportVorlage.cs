/*
 * Maps rows of the tVersandExportVorlage table, the export templates for goods-out, and makes sure
 * a template built from JSON settings exists there. RegisterColumns takes its column names from
 * JTLMetaConst. It attaches to each column an expected value taken from a row filled from
 * GlobalVariablen.JsonData.ExportVorlage. IsVorlageNeedToAdd queries for a row matching values
 * from GlobalVariablen.JsonValueList.ExportVorlage. AddVorlage inserts a row built from that same
 * value list. AddVorlage does no lookup of its own, so calling it only after IsVorlageNeedToAdd
 * returns true keeps a second matching row from being inserted.
 */
using System;
using Draderel.Common;
using Draderel.Common.Database;
using Draderel.Common.Exceptions;
using Draderel.Common.Helper;
using Draderel.Shared.Attribute;
using Draderel.Shared.IDataContainer;
using Draderel.Wawi.JTL.Adapter;

namespace Draderel.Wawi.JTL.NewTable
{
	/// <summary>
	/// Tabelle der Exportvorlagen für den Warenausgang
	/// </summary>
	public sealed class TVersandExportVorlage : WawiTable
	{
		/// <summary>
		/// Tabellen name
		/// </summary>
		public override string TableName => "tVersandExportVorlage";

		/// <summary>
		/// Name der Vorlage
		/// </summary>
		public string Name
		{
			get => GetValueString("cName");
			set => SetProperty("cName", value);
		}

		/// <summary>
		/// Der Inhalt der Vorlage (XML Code)
		/// </summary>
		public string ContentXml
		{
			get => GetValueString("cInhaltXML");
			set => SetProperty("cInhaltXML", value);
		}

		/// <summary>
		/// Vorlage des Dateinamens
		/// </summary>
		public string FilenameTemplate
		{
			get => GetValueString("cDateinameVorlage");
			set => SetProperty("cDateinameVorlage", value);
		}

		/// <summary>
		/// Aktion wenn Dateiname bereits existiert
		/// </summary>
		public int ExistingFileAction
		{
			get => GetValueInt("nExistierendeDateiAktion");
			set => SetProperty("nExistierendeDateiAktion", value);
		}

		/// <summary>
		/// Wer ist der Kunde für die Adresse
		/// </summary>
		[Enum((int) AdressUse.None, "-keine-")]
		[Enum((int) AdressUse.CustomerAdress, "tKunde * tAdresse (Kundenlieferadresse)")]
		[Enum((int) AdressUse.RechnungAdress, "tkunde * tkunde (Rechnungsadresse)")]
		public int AdressExportVorlage
		{
			// The Enum attributes tie the AdressUse values None, CustomerAdress and RechnungAdress
			// to display texts; the stored value is the plain int.
			get => GetValueInt("kAdressExportVorlage");
			set => SetProperty("kAdressExportVorlage", value);
		}

		/// <summary>
		/// Wurde die Vorlage im Expertenmodus erstellt?
		/// </summary>
		public bool Expertenmodus
		{
			get => GetValueBool("nExpertenmodus");
			set => SetProperty("nExpertenmodus", value);
		}

		/// <summary>
		/// Vorlage des Pfades
		/// </summary>
		public string PathTemplate
		{
			get => GetValueString("cPfadVorlage");
			set => SetProperty("cPfadVorlage", value);
		}

		/// <summary>
		/// Spaltenregistrierung der Tabelle
		/// </summary>
		protected override void RegisterColumns()
		{
			// A separate instance, filled from the JSON data, supplies the expected value that
			// each CheckerStruct below receives.
			var row = new TVersandExportVorlage().FromJsonData(GlobalVariablen.JsonData.ExportVorlage);
			Add(new WawiColumn(JTLMetaConst.WarenausgangName, "Name", false, typeof(string), LimitString, new WawiColumn.CheckerStruct(row.Name)));
			Add(new WawiColumn(JTLMetaConst.WarenausgangInhaltXML, "ContentXml", false, typeof(string), LimitString, new WawiColumn.CheckerStruct(row.ContentXml)));
			Add(new WawiColumn(JTLMetaConst.WarenausgangDateinameVorlage, "FilenameTemplate", false, typeof(string), LimitString, new WawiColumn.CheckerStruct(row.FilenameTemplate)));
			// For this column and kAdressExportVorlage, the CheckerStruct also gets an array
			// holding the literal column name.
			Add(new WawiColumn(JTLMetaConst.WarenausgangExistierendeDateiAktion, "ExistingFileAction", false, typeof(int), new WawiColumn.CheckerStruct(row.ExistingFileAction,new[] { "nExistierendeDateiAktion" })));
			Add(new WawiColumn(JTLMetaConst.WarenausgangAdressExportVorlage, "AdressExportVorlage", false, typeof(int), new WawiColumn.CheckerStruct(row.AdressExportVorlage,new[] { "kAdressExportVorlage" })));
			Add(new WawiColumn(JTLMetaConst.WarenausgangExpertenmodus, "Expertenmodus", false, typeof(bool), new WawiColumn.CheckerStruct(row.Expertenmodus)));
			Add(new WawiColumn(JTLMetaConst.WarenausgangPfadVorlage, "PathTemplate", false, typeof(string), LimitString, new WawiColumn.CheckerStruct(row.PathTemplate)));
		}

		/// <summary>
		/// Prüft ob die Vorlage noch erzeugt werden muss
		/// </summary>
		/// <param name="wawi"></param>
		/// <returns>Vorlage hinzufügen? true/false</returns>
		public static bool IsVorlageNeedToAdd(DatabaseConnector wawi)
		{
			// Returns true only when no row matches all five conditions. AdressExportVorlage and
			// Expertenmodus are not part of the filter. A row that differs only in nExpertenmodus
			// therefore still counts as present, and the result is false.
			return wawi.ExecuteList(new TVersandExportVorlage(), $@"WHERE {JTLMetaConst.WarenausgangPfadVorlage} = @cPfadVorlage 
				AND {JTLMetaConst.WarenausgangName} = @cName 
				AND {JTLMetaConst.WarenausgangInhaltXML} = @cInhaltXML 
				AND {JTLMetaConst.WarenausgangDateinameVorlage} = @cDateinameVorlage 
				AND {JTLMetaConst.WarenausgangExistierendeDateiAktion} = @nExistierendeDateiAktion", 
				"@cPfadVorlage", GlobalVariablen.JsonValueList.ExportVorlage.GetValue<string>("cPfadVorlage"),
				"@cName", GlobalVariablen.JsonValueList.ExportVorlage.GetValue<string>("cName"),
				"@cInhaltXML", GlobalVariablen.JsonValueList.ExportVorlage.GetValue<string>("cInhaltXML"),
				"@cDateinameVorlage", GlobalVariablen.JsonValueList.ExportVorlage.GetValue<string>("cDateinameVorlage"),
				"@nExistierendeDateiAktion", GlobalVariablen.JsonValueList.ExportVorlage.GetValue<int>("nExistierendeDateiAktion")).Count == 0;
		}

		/// <summary>
		/// Fügt unsere VorlageZur Wawi hinzu
		/// </summary>
		/// <param name="wawi"></param>
		public static long AddVorlage(DatabaseConnector wawi)
		{
			// Each SetProperty returns the instance, so the seven values are chained onto one row
			// before InsertDatabase. The JSON keys are the same JTLMetaConst names that are used
			// as column names.
			new TVersandExportVorlage().
				SetProperty(JTLMetaConst.WarenausgangPfadVorlage, GlobalVariablen.JsonValueList.ExportVorlage.GetValue<string>($@"{JTLMetaConst.WarenausgangPfadVorlage}")).
				SetProperty(JTLMetaConst.WarenausgangName, GlobalVariablen.JsonValueList.ExportVorlage.GetValue<string>($@"{JTLMetaConst.WarenausgangName}")). 
				SetProperty(JTLMetaConst.WarenausgangInhaltXML, GlobalVariablen.JsonValueList.ExportVorlage.GetValue<string>($@"{JTLMetaConst.WarenausgangInhaltXML}")).
				SetProperty(JTLMetaConst.WarenausgangDateinameVorlage, GlobalVariablen.JsonValueList.ExportVorlage.GetValue<string>($@"{JTLMetaConst.WarenausgangDateinameVorlage}")).
				SetProperty(JTLMetaConst.WarenausgangAdressExportVorlage, GlobalVariablen.JsonValueList.ExportVorlage.GetValue<int>($@"{JTLMetaConst.WarenausgangAdressExportVorlage}")).
				SetProperty(JTLMetaConst.WarenausgangExpertenmodus, GlobalVariablen.JsonValueList.ExportVorlage.GetValue<bool>($@"{JTLMetaConst.WarenausgangExpertenmodus}")).
				SetProperty(JTLMetaConst.WarenausgangExistierendeDateiAktion, GlobalVariablen.JsonValueList.ExportVorlage.GetValue<int>($@"{JTLMetaConst.WarenausgangExistierendeDateiAktion}")).
				InsertDatabase(wawi);
			// Insert failures show up in the connector's LastException rather than as a thrown
			// exception, so they are checked here and wrapped in a WawiException.
			if (wawi.LastException != null)
				throw new WawiException(wawi.LastException);
			// The id the connector reports for the last insert, the row added above.
			return wawi.LastInsertId;
		}
	}
}
