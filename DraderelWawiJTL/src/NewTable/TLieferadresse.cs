/*
 * Maps rows of the delivery-address table to properties and turns the newest address of an order's
 * customer into an Anschrift. GetAnschrift loads the rows through the inherited Load, then filters
 * and orders them. It hands the chosen row to Convert, which cleans eight text fields in place and
 * copies them into the result.
 */
using System;
using System.Linq;
using System.Text;
using Draderel.Common.Database;
using Draderel.Common.Exchange;
using Draderel.Common.Utils;
using Draderel.Interface;
using Draderel.Wawi.JTL.Table;

namespace Draderel.Wawi.JTL.NewTable
{
    /// <summary>
    /// JTL-Table: tlieferadresse
    /// </summary>
    public sealed class TLieferadresse : WawiTable, ITransformable<Anschrift>
    {
        public override string TableName => "tlieferadresse";

        public int Kunde { get; set; }          // Verweis
        public string Firma { get; set; }
        public string Anrede { get; set; }
        public string Titel { get; set; }
        public string Vorname { get; set; }
        public string Name { get; set; }        // Lieferempfaenger/Name
        public string Strasse { get; set; }
        public string PLZ { get; set; }
        public string Ort { get; set; }
        public string Land { get; set; }
        public string Tel { get; set; }
        public string Zusatz { get; set; }
        public string AdressZusatz { get; set; }
        public string PostID { get; set; }      // PackstationId
        public string Mobil { get; set; }
        public string Mail { get; set; }
        public string Fax { get; set; }
        public string Bundesland { get; set; }
        public string ISO { get; set; }

        /// <summary>
        /// Registers the id first, then one column per property in declaration order. Each column
        /// takes the property's own name through nameof, so renaming a property also renames the
        /// column it is bound to.
        /// </summary>
        protected override void RegisterColumns()
        {
            AddColumn(RegisterId);

            AddColumn(nameof(Kunde));
            AddColumn(nameof(Firma));
            AddColumn(nameof(Anrede));
            AddColumn(nameof(Titel));
            AddColumn(nameof(Vorname));
            AddColumn(nameof(Name));
            AddColumn(nameof(Strasse));
            AddColumn(nameof(PLZ));
            AddColumn(nameof(Ort));
            AddColumn(nameof(Land));
            AddColumn(nameof(Tel));
            AddColumn(nameof(Zusatz));
            AddColumn(nameof(AdressZusatz));
            AddColumn(nameof(PostID));
            AddColumn(nameof(Mobil));
            AddColumn(nameof(Mail));
            AddColumn(nameof(Fax));
            AddColumn(nameof(Bundesland));
            AddColumn(nameof(ISO));
        }

        /// <summary>
        /// Loads every delivery address and keeps those whose Kunde equals the order's KundenId. It
        /// returns the one with the highest Id, converted: for rows with Ids 3 and 7, row 7 wins.
        /// With no match, the null-conditional call yields null.
        /// </summary>
        public static Anschrift GetAnschrift(DatabaseConnector wawi, Bestellung bestellung)
        {
            return Load<TLieferadresse>(wawi)
                .Where(l => l.Kunde == bestellung.KundenId)
                .OrderByDescending(l => l.Id)
                .FirstOrDefault()
                ?.Convert();
        }

        public Anschrift Convert()
        {
            // Each field is overwritten with its cleaned value before copying, so Convert changes
            // this row's own properties. Null becomes an empty string first, and each field gets
            // its own limit, such as 6 for Anrede and 10 for PLZ. Titel, the contact fields and
            // the other fields are not carried into the Anschrift.
            Firma = StringUtils.Clean(Firma ?? "", 45);
            Anrede = StringUtils.Clean(Anrede ?? "", 6);
            Vorname = StringUtils.Clean(Vorname ?? "", 40);
            Name = StringUtils.Clean(Name ?? "", 50);
            Strasse = StringUtils.Clean(Strasse ?? "", 50);
            PLZ = StringUtils.Clean(PLZ ?? "", 10);
            Ort =  StringUtils.Clean(Ort ?? "", 45);
            Land = StringUtils.Clean(Land ?? "", 45);

            return new Anschrift
            {
                Firma = Firma,
                Anrede = Anrede,
                Vorname = Vorname,
                Name = Name,
                Strasse = Strasse,
                PLZ = PLZ,
                Ort = Ort,
                Land = Land
            };
        }
    }
}
