/*
 * Maps one reservation row that ties an article and a quantity to an order key and a platform
 * value. AddReserviert first selects rows with the same order key and article id and stops if any
 * exist, so each pair is reserved at most once; otherwise it builds a new row from the order
 * position and saves it, with the platform fixed at 2.
 */
using System;
using Draderel.Common.Database;
using Draderel.Interface;
using Draderel.Interface.ORM;
using Draderel.Wawi.SQL;

namespace Draderel.Wawi.JTL.Table
{
    public sealed class TReserviert : WawiTable
    {
        public override string TableName => Tabelle.Reserviert;
        public override bool HasId => true;
        public int Artikel { get; set; }
        public float Anzahl { get; set; }
        public int Key { get; set; }
        public int Platform { get; set; }

        protected override void RegisterColumns()
        {
            Column("kArtikel", new JTLForeignKey<TArtikel>("Artikel", x => x.Artikel));
            Column("fAnzahl", new NonNullValue<float>("Anzahl", x => x.Anzahl));
            
            Column("kInetBestellung", new NonNullValue<int>("Key", x => x.Key));
            Column("kPlattform", new JTLPlatform("Platform", x => x.Platform));
        }

        public static void AddReserviert(
            DatabaseConnector wawi,
            Artikel artikel,
            TBestellpos tBestellpos
        ) {
            var existing = new MySQLSelect()
                .Select("*")
                .From(Tabelle.Reserviert)
                .Where("kInetBestellung", tBestellpos.InetBestellung.ToString())
                .Where("kArtikel", artikel.Id.ToString())
                .ToList<TReserviert>(wawi);

            // An existing row is kept as it is, even when the position's quantity has changed
            // since.
            if (existing.Count > 0) return;

            new TReserviert {
                Artikel = artikel.Id,
                Anzahl = (float) Math.Abs(tBestellpos.Anzahl),
                Key = (int) tBestellpos.InetBestellung,
                Platform = 2
            }.Save(wawi);
        }
    }
}
