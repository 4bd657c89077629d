/*
 * Maps rows of the Wawi attribute table and creates new attributes with their values.
 * RegisterColumns registers each column with a fixed default. CreateNewWawiAttribute inserts the
 * attribute row first. For each value it then inserts a value row and a language row for that
 * value. It inserts the attribute's own language row last, so its new id must be read before any
 * insert that comes after it.
 */
using System;
using System.Collections.Generic;
using Draderel.Common.Database;
using Draderel.Interface;
using Draderel.Utils;

namespace Draderel.Wawi.JTL.NewTable
{
    /// <summary>
    /// Wawitabelle für Attribute
    /// 
    /// </summary>
    public sealed class TAttribut : WawiTable
    {
        public override string TableName { get; } = Table.Attribut;

        /// <summary>
        /// The byte flags are set to 1 or 0 both in the defaults below and in
        /// CreateNewWawiAttribute.
        /// </summary>
        public byte IstMehrsprachig { get; set; }
        public byte IstFreifeld { get; set; }
        public int Sortierung { get; set; }
        public string Beschreibung { get; set; }
        public byte Bezugstyp { get; set; }
        public byte Ausgabeweg { get; set; }
        public byte IstStandard { get; set; }
        public int FeldTyp { get; set; }
        public string RegEx { get; set; }
        public string GruppeName { get; set; }


        protected override void RegisterColumns()
        {
            // Column defaults used when the table is registered. CreateNewWawiAttribute sets
            // FeldTyp 3 and IstStandard 1 explicitly instead.
            const int mehr = 1;
            const int freifeld = 1;
            const int sort = 0;
            const string beschreibung = "draderel";
            const int bezugstyp = 1;
            const int ausgabe = 3;
            const int standard = 0;
            const int feldtyp = 0;
            const string regex = ".+";
            const string gruppeName = "draderel";

            AddColumn(new TableColumn(this, nameof(IstMehrsprachig), mehr));
            AddColumn(new TableColumn(this, nameof(IstFreifeld), freifeld));
            AddColumn(new TableColumn(this, nameof(Sortierung), sort));
            AddColumn(new TableColumn(this, nameof(Beschreibung), beschreibung));
            AddColumn(new TableColumn(this, nameof(Bezugstyp), bezugstyp));
            AddColumn(new TableColumn(this, nameof(Ausgabeweg), ausgabe));
            AddColumn(new TableColumn(this, nameof(IstStandard), standard));
            AddColumn(new TableColumn(this, nameof(FeldTyp), feldtyp));
            AddColumn(new TableColumn(this, nameof(RegEx), regex));
            AddColumn(new TableColumn(this, nameof(GruppeName), gruppeName));
        }

        /// <summary>
        /// Add a attribute with the given value(s) to the wawi db
        /// </summary>
        public static void CreateNewWawiAttribute(DatabaseConnector wawi, WawiShop wawiShop, string name, string beschreibung, List<string> werte, string gruppe = "unicorn 2")
        {
            // Seven properties are set here. Sortierung, Ausgabeweg and RegEx keep their C#
            // defaults (0, 0 and null), and Beschreibung holds the name, not the beschreibung
            // argument.
            var tAttribut = new TAttribut
            {
                IstFreifeld = 1,
                IstMehrsprachig = 1,
                Beschreibung = name,
                Bezugstyp = 1,
                FeldTyp = 3,
                IstStandard = 1,
                GruppeName = gruppe
            };
            tAttribut.Insert(wawi);
            // The attribute id is read right after the attribute insert, before any value row is
            // inserted.
            var tAttributLang = new TAttributSprache
            {
                Attribut = tAttribut.GetNewlyInsertedId(wawi)
            };
            // Sort counts from 1. For werte ["S", "M", "L"], the value rows get Sort 1, 2 and 3,
            // and each value's language row has the same number. An empty list inserts only the
            // attribute row and its language row.
            for (var i = 0; i < werte.Count; i++)
            {
                var attributWert = new TAttributWert
                {
                    Attribut = tAttribut.GetNewlyInsertedId(wawi),
                    WertVarChar = werte[i],
                    Sort = i + 1
                };
                attributWert.Insert(wawi);
                // This row's Attribut is the id of the value row just inserted, and its
                // SeoDescription is the beschreibung argument.
                var attributWertSprache = new TAttributWertSprache
                {
                    Attribut = attributWert.GetNewlyInsertedId(wawi),
                    Wert = werte[i],
                    SeoDescription = beschreibung,
                    Sort = i + 1
                };
                attributWertSprache.Insert(wawi);
            }

            // The description and customer text are set to empty strings, not left null, before
            // the language row is inserted after all the value rows.
            tAttributLang.AttributBeschreibung = string.Empty;
            tAttributLang.AttributName = name;
            tAttributLang.CustomersText = string.Empty;
            tAttributLang.Kartikelattribut = 0;
            // The shop language is written as its id.
            tAttributLang.Sprache = wawiShop.Language; //not used by jtl
            tAttributLang.Insert(wawi);
        }
    }
}
