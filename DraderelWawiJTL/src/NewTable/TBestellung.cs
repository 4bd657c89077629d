/*
 * Maps rows of the tBestellung table onto the properties of this WawiTable subclass and turns them
 * into Bestellung objects. Static lookups read through a DatabaseConnector: every row matched
 * against a null Versandt, one row by id, or the first row matching a shop id and an external
 * order number. ToBestellung() copies the key and customer fields without touching the database.
 * Its connector overload builds on that result and also loads the delivery address row to fill the
 * shipping customer id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;
using Draderel.Interface;
using Draderel.Tools.Database;

namespace Draderel.Wawi.JTL.NewTable
{
    public sealed class TBestellung : WawiTable
    {

        /// <summary>
        /// Set to true only here; TBestellungEckDaten and TBild keep the base class default.
        /// </summary>
        public override bool AutoIncrement => true;
        public override string TableName => "tBestellung";


        public int Rechnung_kRechnung { get; set; }
        public int Benutzer_kBenutzer { get; set; }
        public int Adresse_kAdresse { get; set; }
        public int Text_kText { get; set; }
        public int Kunde_kKunde { get; set; }
        public string BestellNr { get; set; }
        public string Type { get; set; }
        public string Anmerkung { get; set; }
        public DateTime? Erstellt { get; set; }
        public int Zahlungsziel { get; set; }
        public int VersandArt_kVersandArt { get; set; }
        public decimal VersandBruttoPreis { get; set; }
        public decimal Rabatt { get; set; }
        public int InetBestellung { get; set; }
        public string VersandInfo { get; set; }
        /// <summary>
        /// Nullable, and GetNonSent builds its condition from this column paired with null.
        /// </summary>
        public DateTime? Versandt { get; set; }
        public string IdentCode { get; set; }
        public string Beschreibung { get; set; }
        public string Inet { get; set; }
        public DateTime? Lieferdatum { get; set; }
        public int BestellHinweis { get; set; }
        public string Erloeskonto { get; set; }
        public string Waehrung { get; set; }
        public decimal Faktor { get; set; }
        public int Shop { get; set; }
        public int Firma { get; set; }
        public int Logistik { get; set; }
        public byte Platform { get; set; }
        public int Sprache { get; set; }
        public decimal Gutschein { get; set; }
        public DateTime? Gedruckt { get; set; }
        public DateTime? MailVersandt { get; set; }
        public string InetBestellNr { get; set; }
        public int ZahlungsArt { get; set; }
        /// <summary>
        /// Key of a delivery address row, which ToBestellung(wawi) looks up in TLieferadresse to
        /// find the shipping customer.
        /// </summary>
        public int LieferAdresse { get; set; }
        public int RechnungsAdresse { get; set; }
        public byte IGL { get; set; }
        public byte UStFrei { get; set; }
        public string Status { get; set; }
        public DateTime? VersandMail { get; set; }
        public DateTime? ZahlungsMail { get; set; }
        public string UserName { get; set; }
        public string Verwendungszweck { get; set; }
        public decimal Skonto { get; set; }
        public int Color { get; set; }
        public byte Storno { get; set; }
        public string ModulID { get; set; }
        public int ZahlungsTyp { get; set; }
        public int HatUpload { get; set; }
        public decimal ZusatzGewicht { get; set; }
        public bool KomplettAusgeliefert { get; set; }
        public DateTime? Bezahlt { get; set; }
        public int SplitBestellung { get; set; }
        public string PUIZahlungsdaten { get; set; }
        public byte Prio { get; set; }
        public string VersandlandISO { get; set; }
        public string UstId { get; set; }
        public bool Premium { get; set; }
        public string VersandlandWaehrung { get; set; }
        public decimal VersandlandWaehrungFaktor { get; set; }
        public int RueckhalteGrund { get; set; }

        protected override void RegisterColumns()
        {
        }

        public static List<TBestellung> GetNonSent(DatabaseConnector wawi)
        {
            // ToList reads every returned row into memory at once, and an empty result gives an
            // empty list rather than null.
            return Get<TBestellung>(wawi, new Condition { { nameof(Versandt), null } }).ToList();
        }


        public static Bestellung GetBestellung(DatabaseConnector wawi, long wawiId)
        {
            // wawiId must lie within int range because it is cast to int; when GetById finds no
            // row, the null-conditional call returns null instead of a Bestellung.
            return new TBestellung().GetById(wawi, (int)wawiId)?.ToBestellung(wawi);
        }

        public static TBestellung GetByShopId(DatabaseConnector wawi, DatabaseConnector unicorn, UShop shop, Bestellung bestellung)
        {
            // Matches the shop id together with the external order id stored in InetBestellNr;
            // with several matches the first is returned, and with none the result is null.
            return Get<TBestellung>(wawi, new Condition { { nameof(Shop), shop.Id }, { nameof(InetBestellNr), bestellung.ExternalOrderId } }).FirstOrDefault();
        }

        public Bestellung ToBestellung()
        {
            // Example: Id 42 and Kunde_kKunde 7 give Id and OrderId 42, and KundenId and Kundennr
            // 7; there is no database access, so VersandCustomerId keeps its default.
            return new Bestellung { Id = Id, OrderId = Id, ExternalOrderId = InetBestellNr, KundenId = Kunde_kKunde, Kundennr = Kunde_kKunde };
        }

        /// <summary>The order with the customer it ships to: the one of its delivery address.</summary>
        public Bestellung ToBestellung(DatabaseConnector wawi)
        {
            var bestellung = ToBestellung();
            // When GetById finds no address row, the ?. yields null and the shipping customer id
            // falls back to 0.
            bestellung.VersandCustomerId = new TLieferadresse().GetById(wawi, LieferAdresse)?.Kunde ?? 0;
            return bestellung;
        }
    }
}
