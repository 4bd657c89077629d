/*
 * Maps the tBild table as a WawiTable describing an image and its preview by source, file sizes,
 * dimensions, hash, checksum and two nullable timestamps. RegisterColumns adds nothing here, and
 * AutoIncrement keeps the base default.
 */
using System;
using Draderel.Common.Database;

namespace Draderel.Wawi.JTL.NewTable
{
    public sealed class TBild : WawiTable
    {
        public override string TableName => "tBild";


        public string Quelle { get; set; }
        public int Dateigroesse { get; set; }
        public int Breite { get; set; }
        public int Hoehe { get; set; }
        public string Hash { get; set; }
        public string Checksum { get; set; }
        public int VorschauDateigroesse { get; set; }
        public int VorschauBreite { get; set; }
        public int VorschauHoehe { get; set; }
        public DateTime? Erstellt { get; set; }
        public DateTime? Aenderung { get; set; }

        protected override void RegisterColumns()
        {   
        }
    }
}
