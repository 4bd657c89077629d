/*
 * Declares data holders for orders, customers, customer groups, addresses, shops, shipping,
 * payment, warehouses and delivery notices, mostly plain properties. The little logic there is
 * lives in two places. UOnlineShopHelper.Convert turns the text of a shop number into an int. The
 * three-argument LieferscheinVersandInfo constructor requires the time a delivery note was mailed.
 */
using System;
using System.Collections.Generic;
using Utils;

namespace Draderel.Interface
{
    // The domain types of orders, customers, shops, shipping and payment that the Wawi table classes build.

    public partial class Bestellung
    {
        public string ExternalOrderId { get; set; }
        public long OrderId { get; set; }
        public long Kundennr { get; set; }
        public long VersandCustomerId { get; set; }
    }

    public partial class Kunde
    {
        public string ExternalId { get; set; }
        public long CustomerId { get; set; }
    }

    public partial class Kundengruppe
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public Tribool Standard { get; set; }
        public Tribool Shoplogin { get; set; }
        public Tribool Netto { get; set; }
    }

    public partial class Anschrift
    {
        /// <summary>
        /// Every part of the address is text, null until set, and nothing here checks its form,
        /// such as the postal code or mail address.
        /// </summary>
        public string Firma { get; set; }
        public string Vorname { get; set; }
        public string Name { get; set; }
        public string Strasse { get; set; }
        public string PLZ { get; set; }
        public string Ort { get; set; }
        public string Land { get; set; }
        public string Mail { get; set; }
        public string Tel { get; set; }
        public string Ansprechpartner { get; set; }
    }

    /// <summary>A Wawi shop with an article's markers in it.</summary>
    public partial class WawiShop
    {
        public Shop Shop { get; set; }
        public string Inet { get; set; }
        public string DelInet { get; set; }
    }

    public partial class Shop
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public int OnlineShop { get; set; }
    }

    public static partial class Constants
    {
        /// <summary>How tShop.cNutzen starts for shops of the JTL shop system.</summary>
        public const string JTLShopSystemName = "JTL-Shop";
    }

    public static partial class UOnlineShopHelper
    {
        /// <summary>The online shop number of its text form (0 if there is none).</summary>
        public static int Convert(string value)
        {
            // int.TryParse with its default style allows surrounding spaces and a sign, so " 12 "
            // gives 12 and "-3" gives -3. null, "", "12a" and numbers outside the int range all
            // give 0.
            return int.TryParse(value, out var number) ? number : 0;
        }
    }

    public partial class Versandart
    {
        /// <summary>
        /// ID and Price are nullable, so an absent value stays distinct from 0.
        /// </summary>
        public long? ID { get; set; }
        public string Name { get; set; }
        public decimal? Price { get; set; }
        public bool Express { get; set; }
    }

    public partial class Versandklasse
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string ExternalId { get; set; }
    }

    public partial class Zahlungsart
    {
        public string Name { get; set; }
        /// <summary>
        /// A new payment type gets Others, the enum's only value and its zero value.
        /// </summary>
        public WawiPayment Payment { get; set; }
    }

    /// <summary>Payment kinds by the name the Wawi keeps in tZahlungsart.cPaymentOption.</summary>
    public enum WawiPayment
    {
        Others
    }

    public partial class WarenLager
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public Filiale Filiale { get; set; }
    }

    public partial class Filiale
    {
        public int Id { get; set; }
    }

    public partial class Waehrung
    {
        public string Name { get; set; }
    }

    public partial class VersandInfo
    {
        public long DocId { get; set; }
        public string IdentCode { get; set; }
        public int Logistics { get; set; }
        public string CarrierCode { get; set; }
        public string TrackingURLWithPlz { get; set; }
        public string TrackingURLWithoutPlz { get; set; }
    }

    public partial class BestellVersandInfo
    {
        public long Id { get; set; }
        /// <summary>
        /// Get-only and created empty, so callers add delivery notes to this list instead of
        /// replacing it.
        /// </summary>
        public List<LieferscheinVersandInfo> Lieferscheine { get; } = new List<LieferscheinVersandInfo>();
    }

    public partial class LieferscheinVersandInfo
    {
        /// <summary>
        /// Leaves Date at DateTime's default and every id at 0.
        /// </summary>
        public LieferscheinVersandInfo()
        {
        }

        /// <summary>A delivery note that was mailed; without the mail time it throws InvalidOperationException.</summary>
        public LieferscheinVersandInfo(int bestellung, int benutzer, DateTime? mailVersand)
        {
            // The ids are stored first, but a null mailVersand makes .Value throw
            // InvalidOperationException, so no object is returned. Id is never set here and stays
            // 0.
            BestellungId = bestellung;
            BenutzerId = benutzer;
            Date = mailVersand.Value;
        }

        public int Id { get; set; }
        public int BestellungId { get; set; }
        public int BenutzerId { get; set; }
        /// <summary>
        /// Holds the mail time when the object is built through the three-argument constructor.
        /// </summary>
        public DateTime Date { get; set; }
        public string KundeNr { get; set; }
        public string BestellNr { get; set; }
        public VersandInfo VersandInfo { get; set; }
    }

    public partial class ActionValue
    {
    }

    public enum TypeValue
    {
    }

    public enum PropertyValue
    {
    }
}
