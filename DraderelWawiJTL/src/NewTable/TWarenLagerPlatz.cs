/*
 * Maps rows of the WarenLagerPlatz table to typed properties through the WawiTable column helpers,
 * each property passing one literal column name to both getter and setter. The column names mix
 * prefixed forms such as kWarenLager with unprefixed ones such as GewichtMax, so the strings here
 * must be matched exactly rather than derived from the property names.
 */
using System;

namespace Draderel.Wawi.JTL.NewTable
{
    public sealed class TWarenLagerPlatz : WawiTable
    {
        public override string TableName { get; } = "WarenLagerPlatz";

        /// <summary>
        /// Integer column kWarenLager; the property holds only the key value, not a loaded
        /// TWarenLager.
        /// </summary>
        public int WarenLager
        {
            get => GetInt("kWarenLager");
            set => SetValue("kWarenLager", value);
        }
        public decimal GewichtMax
        {
            get => GetDecimal("GewichtMax");
            set => SetValue("GewichtMax", value);
        }
        public string Kommentar
        {
            get => GetString("Kommentar");
            set => SetValue("Kommentar", value);
        }
        public decimal Laenge
        {
            get => GetDecimal("Laenge");
            set => SetValue("Laenge", value);
        }
        public decimal Breite
        {
            get => GetDecimal("Breite");
            set => SetValue("Breite", value);
        }
        public decimal Hoehe
        {
            get => GetDecimal("Hoehe");
            set => SetValue("Hoehe", value);
        }
        public int Sort
        {
            get => GetInt("Sort");
            set => SetValue("Sort", value);
        }
        /// <summary>
        /// The property is called Name but reads and writes the column Lagerplatz.
        /// </summary>
        public string Name
        {
            get => GetString("Lagerplatz");
            set => SetValue("Lagerplatz", value);
        }
        public int WarenLagerPlatzTyp
        {
            get => GetInt("kWarenLagerPlatzTyp");
            set => SetValue("kWarenLagerPlatzTyp", value);
        }
        public int Status
        {
            get => GetInt("kStatus");
            set => SetValue("kStatus", value);
        }
        /// <summary>
        /// Read with GetDateTimeNullable, this is the only nullable property in the class.
        /// </summary>
        public DateTime? WmsInventurDatum
        {
            get => GetDateTimeNullable("dWmsInventurDatum");
            set => SetValue("dWmsInventurDatum", value);
        }
        public int WmsInventur
        {
            get => GetInt("kWmsInventur");
            set => SetValue("kWmsInventur", value);
        }
        public int PreInvStatus
        {
            get => GetInt("kPreInvStatus");
            set => SetValue("kPreInvStatus", value);
        }
        public byte InvGezaehlt
        {
            get => GetByte("nInvGezaehlt");
            set => SetValue("nInvGezaehlt", value);
        }
        public byte Gesperrt
        {
            get => GetByte("nGesperrt");
            set => SetValue("nGesperrt", value);
        }

        /// <summary>
        /// Left empty, because the columns are addressed by name in the properties.
        /// </summary>
        protected override void RegisterColumns()
        {
        }
    }
}
