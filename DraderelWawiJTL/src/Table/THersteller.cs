/*
 * Maps a row of the thersteller table to an exchange Hersteller. RegisterColumns binds the plain
 * columns directly and reads the meta and description text columns through ColumnWawiUtf8.
 * GetHersteller looks a row up by name. Convert builds the Hersteller from Id, name and homepage,
 * then calls inherited helpers to add SEO, meta, file and description attributes.
 */
using System.Linq;
using Draderel.Common.Database;
using Draderel.Common.Exchange;
using Draderel.Interface;
using Draderel.Utils;
using Draderel.Wawi.JTL.Connection;
using System;
using System.Text;
using System.Security.Cryptography;
using Draderel.Wawi.JTL.Helper;

namespace Draderel.Wawi.JTL.Table
{
    public sealed class THersteller : WawiTable, ITransformable<Hersteller>
    {
        public override string TableName => "thersteller";

        public string Name { get; set; }
        public string Homepage { get; set; }
        public byte Sort { get; set; }

        public string Seo { get; set; }

        public string MetaTitle { get; set; }
        public string MetaKeywords { get; set; }
        public string MetaDescription { get; set; }

        public string Beschreibung { get; set; }

        protected override void RegisterColumns()
        {
            Column("cName", c => Name = c);
            Column("cNameSeo", c => Seo = c);
            Column("cHomepage", c => Homepage = c);
            Column("nSortNr", c => Sort = c);

            ColumnWawiUtf8("cMetaTitle", c => MetaTitle = c);
            // The extra true argument is passed for the keyword, description and long-description
            // columns but not for the title.
            ColumnWawiUtf8("cMetaKeywords", c => MetaKeywords = c, true);
            ColumnWawiUtf8("cMetaDescription", c => MetaDescription = c, true);
            ColumnWawiUtf8("cBeschreibung", c => Beschreibung = c, true);
        }

        public static Hersteller GetHersteller(DatabaseConnector wawi, string name)
        {
            // Returns null when no row has that name; with several matches only the first one is
            // converted.
            return wawi.Query<THersteller>(q => q[nameof(Name)] == name).FirstOrDefault()?.Convert();
        }

        public Hersteller Convert()
        {
            Hersteller hersteller = new Hersteller();
            hersteller.AddAttribute<int>("KHersteller", c => Id);
            hersteller.AddAttribute("CName", c => Name);
            hersteller.AddAttribute("CHomepage", c => Homepage);
            mapAttributesSeo(hersteller);
            MapMetaProps(hersteller);
            mapFile(hersteller);
            mapAttributesDescriptions(hersteller);
            return hersteller;
        }
    }
}
