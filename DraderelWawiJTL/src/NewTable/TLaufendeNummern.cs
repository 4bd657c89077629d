/*
 * Maps rows of the tLaufendeNummern table to typed properties and expands placeholders in a string
 * with running numbers. FillVariables walks each entry of a JTLCSVAdapter's Lauf list in order,
 * working on one output string, so each entry sees the replacements made by the entries before it.
 * For each entry, it first swaps the entry's <Prefix> and <Suffix> tags for nNummer values stored
 * under those names. It may then advance an item, customer or supplier number through the plugin.
 * Last, it computes the next number for the entry's table and column, stores it in some cases and
 * puts it in place of the <Nummer> tag.
 */
using System;
using System.Collections.Generic;
using Draderel.Common;
using Draderel.Common.Database;

namespace Draderel.Wawi.JTL.NewTable
{
	/// <summary>
	/// Tabelle der laufenden Nummern
	/// </summary>
	public sealed class TLaufendeNummern : WawiTable
	{
		/// <summary>
		/// Tabellen name
		/// </summary>
		public override string TableName                               => "tLaufendeNummern";

		/// <summary>
		/// TAbelle ist AutoIncrement
		/// </summary>
		public override bool AutoIncrement                             => true;

		/// <summary>
		/// Name
		/// </summary>
		public string Name
		{
			get => GetValueString("Name");
			set => SetProperty("Name", value);
		}

		/// <summary>
		/// Aktuelle Nummer
		/// </summary>
		public int Nummer
		{
			get => GetValueInt("nNummer");
			set => SetProperty("nNummer", value);
		}

		/// <summary>
		/// Prefix
		/// </summary>
		public string Prefix
		{
			get => GetValueString("cPrefix");
			set => SetProperty("cPrefix", value);
		}

		/// <summary>
		/// Suffix
		/// </summary>
		public string Suffix
		{
			get => GetValueString("cSuffix");
			set => SetProperty("cSuffix", value);
		}

		/// <summary>
		/// Mandant
		/// </summary>
		public int Firma
		{
			get => GetValueInt("nMandant");
			set => SetProperty("nMandant", value);
		}

		/// <summary>
		/// Tabelle
		/// </summary>
		public string Table
		{
			get => GetValueString("cTabelle");
			set => SetProperty("cTabelle", value);
		}

		/// <summary>
		/// Spalte
		/// </summary>
		public string Column
		{
			get => GetValueString("cSpalte");
			set => SetProperty("cSpalte", value);
		}

		/// <summary>
		/// Spalten registrierung
		/// </summary>
		protected override void RegisterColumns()
		{
			// Only cTabelle and cSpalte are registered with true as the third argument; the other
			// four columns pass false.
			Add(new WawiColumn("Name", "Name", false, typeof(string), LimitString));
			Add(new WawiColumn("cPrefix", "cPrefix", false, typeof(string), LimitString));
			Add(new WawiColumn("cSuffix", "cSuffix", false, typeof(string), LimitString));
			Add(new WawiColumn("nMandant", "nMandant", false, typeof(int)));
			Add(new WawiColumn("cTabelle", "cTabelle", true, typeof(string), LimitString));
			Add(new WawiColumn("cSpalte", "cSpalte", true, typeof(string), LimitString));
		}

		/// <summary>
		/// Variablen für den String füllen
		/// </summary>
		/// <param name="input"></param>
		/// <returns></returns>
		public static string FillVariables(string input)
		{
			var output = input;
			var replacements = new Dictionary<string, string>();
			var csvAdapter = new JTLCSVAdapter();
			// Each placeholder is an entry value wrapped in angle brackets, so a Prefix of "ART"
			// matches the text "<ART>".
			foreach (var t in csvAdapter.Lauf)
			{
				// Cleared for every entry, so values found for an earlier entry are not replaced a
				// second time.
				replacements.Clear();
				// Stays 0 when no table and column pair below matches.
				long newNumberValue = 0;
				if (output.Contains($@"<{t.Prefix}>"))
				{
					// Reads nNummer from the row whose Name equals the prefix text, for nMandant 0
					// only.
					var number = GlobalVariablen.WawiDatabase.Value.ExecuteScalarString($@"SELECT nNummer FROM
						JTLWEBDB.tLaufendeNummern 
						WHERE Name = @cName AND nMandant = 0", "@cName", t.Prefix);
					// An empty or missing result adds nothing, so the tag stays in the output.
					if (!string.IsNullOrEmpty(number))
						replacements.Add($@"<{t.Prefix}>", number);
				}
				if (output.Contains($@"<{t.Suffix}>"))
				{
					var number = GlobalVariablen.WawiDatabase.Value.ExecuteScalarString($@"SELECT nNummer FROM
						JTLWEBDB.tLaufendeNummern 
						WHERE Name = @cName AND nMandant = 0", "@cName", t.Suffix);
					// The indexer is used here, so a suffix tag equal to the prefix tag overwrites
					// that value, where Add would throw.
					if (!string.IsNullOrEmpty(number))
						replacements[$@"<{t.Suffix}>"] = number;
				}
				// The running number is advanced only when its number placeholder appears in the
				// input, so a call without it leaves the number as it is.
				if (output.Contains($@"<{t.Nummer}>"))
				{
					// The == comparisons are case-sensitive, so "tArtikel" matches none of the
					// three branches.
					if (t.Table == "tartikel" && t.Column == "cArtNr")
						newNumberValue = GlobalVariablen.Plugin.LaufendeArtikelNummerErhoehen();
					if (t.Table == "tkunde" && t.Column == "cKundenNr")
						newNumberValue = GlobalVariablen.Plugin.LaufendeKundenNummerErhoehen();
					if (t.Table == "tlieferant" && t.Column == "cLiefNr")
						newNumberValue = GlobalVariablen.Plugin.LaufendeLieferantenNummerErhoehen();
				}

				// string.Replace swaps every occurrence of each tag, not just the first.
				if (replacements.Count > 0)
				{
					foreach (var d in replacements)
						output = output.Replace(d.Key, d.Value);
				}
				if (output.Contains($@"<{t.Nummer}>"))
				{
					// The stored number for this entry's table and column under nMandant 0.
					var current = GlobalVariablen.WawiDatabase.Value.ExecuteScalarInt(
						$@"SELECT nNummer FROM JTLWEBDB.tLaufendeNummern WHERE cTabelle  = @cTabelle AND cSpalte = @cSpalte AND nMandant = 0",
						"@cTabelle", t.Table,
						"@cSpalte", t.Column);
					var foundInWawi = WawiNumberset.SearchInWawi(new List<short>(), t.Table, t.Column, t.StartValue, GlobalVariablen.WawiDatabase.Value);
					var nextNumber = newNumberValue;

					// With any other storage type, the <Nummer> tag is left unchanged in the
					// output.
					if (GlobalVariablen.Einstellungen.Gui.Lager.Storage is JTLSQLStorage)
					{
						if (t.Assign)
						{
							// With Assign set, the larger of the stored number and StartValue is
							// used. For example, StartValue 1000 and stored 500 give 1000, which
							// becomes 1001 after the increment below.
							nextNumber = current >= t.StartValue ? current : t.StartValue;
						}
                                                else
                                                {
                                                    nextNumber = GlobalVariablen.WawiDatabase.Value.ExecuteScalarInt(
                                                        $@"SELECT nNummer FROM JTLWEBDB.tLaufendeNummern WHERE cTabelle  = @cTabelle AND cSpalte = @cSpalte AND nMandant = 0",
                                                        "@cTabelle", t.Table,
                                                        "@cSpalte", t.Column);
                                                }
					    // Without Assign, a stored value of 500 gives 501.
					    nextNumber += 1;
                                                // The new value is only written back when
                                                // SearchInWawi returns true or Assign raised the
                                                // number to StartValue. Otherwise the table keeps
                                                // its old value, yet the tag still gets nextNumber.
                                                if (foundInWawi || (t.Assign && (current < t.StartValue)))
						    GlobalVariablen.WawiDatabase.Value.ExecuteNonQuery($@"UPDATE JTLWEBDB.tLaufendeNummern SET nNummer = @nNewValue  WHERE cTabelle  = @cTabelle AND cSpalte = @cSpalte AND nMandant = 0", "@cTabelle", t.Table,
								"@cSpalte", t.Column, "@nNewValue", nextNumber);
					    output =
						    output.Replace($@"<{t.Nummer}>", nextNumber.ToString());
					}
				}
			}
			// Tags that no entry matched are returned as they were in the input.
			return output;
		}
	}
}
