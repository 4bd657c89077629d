/*
 * Maps a running-number row and expands SQL placeholders delimited by hash signs in text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Draderel.Common.Database;
using Draderel.Interface.ORM;
using Draderel.Wawi.SQL;

namespace Draderel.Wawi.JTL.Table
{
    public sealed class TLaufendeNummern : WawiTable
    {
        public override string TableName => Tabelle.LaufendeNummern;
        public string Name { get; set; }
        public int Nummer { get; set; }
        public string Prefix { get; set; }
        public string Suffix { get; set; }
        public int Firma { get; set; }
        public string Table { get; set; }
        public string Column { get; set; }

        /// <summary>
        /// base.Column is needed because the string property Column would otherwise be found first
        /// and cannot be invoked.
        /// </summary>
        protected override void RegisterColumns()
        {
            base.Column("cName", new NonNullValue<string>("Name", x => x.Name));
            base.Column("nNummer", new NonNullValue<int>("Number", x => x.Nummer));
            base.Column("cPrefix", new JTLExistentialValue("Prefix", x => x.Prefix, 25));
            base.Column("cSuffix", new JTLExistentialValue("Suffix", x => x.Suffix, 25));
            base.Column("nFirma", new NonNullValue<int>("Millon", x => x.Firma));
            base.Column("cTabelle", new NonNullValue<string>("Table", x => x.Table));
            base.Column("cSpalte", new NonNullValue<string>("Table", x => x.Column));
        }

        public static string FillVariables(string input)
        {
            // The lazy pattern pairs each hash with the next one, so "a#x#b#y#" yields "#x#" and
            // "#y#".
            var matches = Regex.Matches(input, "#.*?#");
            foreach (Match match in matches)
                if (match.Length > 2)
                    input = input.Replace(
                        match.Value,
                        DatabaseConnector.Create(JTLDefaults.WawiType).Execute(
                            match.Value.Substring(1, match.Length - 2),
                            new Dictionary<string, object>
                            {
                                {"PARAMETER_NAME", "0"}
                            }
                        ).Rows.FirstOrDefault()?.Values.First().ToString() ?? ""
                    );

            return input;
        }
    }
}
