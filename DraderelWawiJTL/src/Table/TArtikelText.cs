/*
 * Maps article text rows, which hold an article, a language and a cBeschreibung text, and writes
 * an article's descriptions per language. UpdateBeschreibung picks the languages to write. When
 * rows already exist, it uses only the stored languages that are also in the supported list.
 * Otherwise it uses every supported language. For each chosen language it calls SaveBeschreibung,
 * which updates or inserts, and SaveKurzBeschreibung, which only updates. The static flag
 * Wawi.TableArtikelTextDescField decides which text each of them puts into cBeschreibung.
 */
namespace Draderel.Wawi.JTL.Table {
    using Draderel.Common.Database;
    using Draderel.Common.Database.MsSql;
    using Draderel.Interface;
    using System;
    using System.Collections.Generic;

    public class TArtikelText : WawiTable {
		public override string TableName {
			get;
		}

		public override bool HasId {
			get {
				return true;
			}
		}

        public Int32 Artikel {
			get;
			set;
		}

		/// <summary>
		/// Kurzbeschreibung,
		/// <para>Spalte=cBeschreibung, bKurzBeschreibung=1</para>
		/// </summary>
		public String KurzBeschreibung {
			get;
			set;
		}

		/// <summary>
		/// Beschreibung,
		/// <para>Spalte=cBeschreibung, bKurzBeschreibung=0</para>
		/// </summary>
		public String Beschreibung {
			get;
			set;
		}

		public Int32 Sprache {
			get;
			set;
		}

		protected override void RegisterColumns() {
			Register("kArtikel", c => Artikel = c, () => Artikel, isIdentifier: true);
			// Both properties bind to cBeschreibung; the two registrations carry opposite
			// conditions on the same flag.
			Register("cBeschreibung", c => KurzBeschreibung = c, () => KurzBeschreibung, condition: Wawi.TableArtikelTextDescField);
			Register("cBeschreibung", c => Beschreibung = c, () => Beschreibung, condition: !Wawi.TableArtikelTextDescField);
			Register("kSprache", c => Sprache = c, () => Sprache);
		}

		public static void UpdateBeschreibung(DatabaseConnector wawi, Artikel artikel, List<Sprache> supportedLanguages) {
			// Without an article id or any supported language, nothing is written.
			if (artikel.ID == null || supportedLanguages.NullOrEmpty())
				return;

			if (wawi.Read(String.Format("SELECT kSprache AS ID FROM {0} WHERE Artikel={1}", Wawi.TableArtikelText, artikel.ID), out List<Sprache> destinationLanguages)) {
				// Es existieren bereits Beschreibungen

				foreach (Sprache destinationLanguage in destinationLanguages) {
					// Rows with a null language id cannot be matched and are skipped.
					if (destinationLanguage.ID == null)
						continue;

					// Looks the stored language up in the supported list; a stored language that
					// is not supported yields nothing and is skipped below.
					var sprache = supportedLanguages.ByID(destinationLanguage.ID.Value);

					if (sprache.NullOrEmpty())
						continue;

					// In this branch the short description is always written. The branch for new
					// articles writes it only when the flag is set.
					SaveBeschreibung(wawi, artikel, sprache);
					SaveKurzBeschreibung(wawi, artikel, sprache);
				}
			}
			else {
				// Es existieren noch keine Beschreibungen
				foreach (Sprache sprache in supportedLanguages) {
					SaveBeschreibung(wawi, artikel, sprache);

					if (Wawi.TableArtikelTextDescField)
						SaveKurzBeschreibung(wawi, artikel, sprache);
				}
			}
		}

		public static void SaveBeschreibung(DatabaseConnector wawi, Artikel artikel, Sprache sprache) {
			string columnName;
			string description;
			// Both branches write the same column name; only the source text differs. When the
			// flag is true, the short-description text is used; when it is false, the HTML
			// description is used.
			if (Wawi.TableArtikelTextDescField) {
				columnName = "cBeschreibung";
				description = artikel.KurzBeschreibungsDescribe(sprache);
			}
			else {
				columnName = "cBeschreibung";
				description = artikel.DescribeHtml(sprache);
			}

			var artikelText = new TArtikelText {
				Artikel = artikel.ID.Value,
				Sprache = sprache.ID.Value
			};

			// Selecting the column first tells whether a row exists. If it does, the escaped text
			// is updated; if not, a new row is inserted with cBeschreibung set.
			if (wawi.Read(string.Format("SELECT {0} FROM {1} WHERE Artikel={2} AND kSprache={3}", columnName, Wawi.TableArtikelText, artikelText.Artikel, artikelText.Sprache), out String beschreibung))
				// Beschreibung existiert
				wawi.Update(artikelText, columnName + "='" + SchutzSql.SqlEscapeInurious(description) + "'");
			else
				// Beschreibung existiert nicht und muss angelegt werden
				wawi.Insert(artikelText, values => values["cBeschreibung"] = description);
		}

		public static void SaveKurzBeschreibung(DatabaseConnector wawi, Artikel artikel, Sprache sprache) {
			string cBeschreibung;
			if (Wawi.TableArtikelTextDescField)
				cBeschreibung = artikel.BeschreibungsDescribeHtml(sprache);
			else
				cBeschreibung = artikel.KurzBeschreibungsDescribe(sprache);
			// Only rows with bKurzBeschreibung = 1 are touched; if no such row exists, nothing is
			// written. When the flag is true, the HTML description is stored here, the reverse of
			// SaveBeschreibung.
			wawi.Update(String.Format("Update {0} SET cBeschreibung='{1}' Where Artikel='{2}' And kSprache={3} And bKurzBeschreibung = 1", Wawi.TableArtikelText, SchutzSql.SqlEscapeInurious(cBeschreibung), artikel.ID.Value, sprache.ID.Value));
		}
	}
}
