/*
 * Maps rows of the twaehrung table to typed properties, each getter and setter passing the same
 * column name to the WawiTable helpers. Two static lookups query through a DatabaseConnector:
 * GetDefault filters on cStandard equal to 1 and accepts only exactly one match, and GetKurs
 * selects by cISO and returns that row's Faktor as a double.
 */
using System;
using Draderel.Interface;
using Draderel.Common.Database;

namespace Draderel.Wawi.JTL.NewTable
{
    public sealed class TWaehrung : WawiTable
    {
        public override string TableName { get; } = "twaehrung";

        public string Name
        {
            get => GetString("cName");
            set => SetValue("cName", value);
        }

        public string NameHTML
        {
            get => GetString("cNameHTML");
            set => SetValue("cNameHTML", value);
        }

        public decimal Faktor
        {
            get => GetDecimal("fFaktor");
            set => SetValue("fFaktor", value);
        }

        public string EAMapping
        {
            get => GetString("cEAMapping");
            set => SetValue("cEAMapping", value);
        }

        /// <summary>
        /// Byte column; GetDefault treats the value 1 as the marker of the default currency.
        /// </summary>
        public byte Standard
        {
            get => GetByte("cStandard");
            set => SetValue("cStandard", value);
        }
        public byte VorBetrag
        {
            get => GetByte("cVorBetrag");
            set => SetValue("cVorBetrag", value);
        }

        public string TrennzeichenCent
        {
            get => GetString("cTrennzeichenCent");
            set => SetValue("cTrennzeichenCent", value);
        }

        public string TrennzeichenTausend
        {
            get => GetString("cTrennzeichenTausend");
            set => SetValue("cTrennzeichenTausend", value);
        }


        public DateTime? Aktualisiert
        {
            get => GetDateTimeNullable("dAktualisiert");
            set => SetValue("dAktualisiert", value);
        }

        /// <summary>
        /// Left empty, because the properties address their columns by literal name and nothing
        /// needs registering here.
        /// </summary>
        protected override void RegisterColumns()
        {
        }

        /// <summary>
        /// ReadAll returns every matching row, so zero matches and two or more matches each raise
        /// InvalidOperationException with a German message; only a single match is returned.
        /// </summary>
        public static TWaehrung GetDefault(DatabaseConnector wawi)
        {
            var query = wawi.Row();
            query["cStandard"].EQ(1);
            var waehrungen = query.ReadAll<TWaehrung>();
            if (waehrungen.Count <= 0)
                throw new System.InvalidOperationException("Es wurde keine Standardwährung gefunden!");
            if (waehrungen.Count > 1)
                throw new System.InvalidOperationException("Es wurden mehrere Standardwährungen gefunden!");
            return waehrungen[0];
        }

        /// <summary>
        /// Looks the currency up by its cISO code and returns its Faktor as a double, converted
        /// through ToDouble().
        /// </summary>
        public static double GetKurs(DatabaseConnector wawi, Waehrung waehrung)
        {
            // Filters on a cISO column that has no property on this class; the value to match
            // comes from the passed Waehrung's ISO.
            var query = wawi.Row();
            query["cISO"].EQ(waehrung.ISO);
            var eintrag = query.ReadSingle<TWaehrung>();
            return eintrag.Faktor.ToDouble();
        }
    }
}
