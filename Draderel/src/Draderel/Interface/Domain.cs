/*
 * Holds the shop-facing domain model as partial classes: articles with attributes, variations and
 * images, Wawi shops and their languages, orders, customers, manufacturers, shipping data and
 * article properties. Most members are plain data; the few methods read an article's name from the
 * Wawi database, find an attribute by name, pick an attribute value by the shop's name, copy an
 * image's fields and compare languages by their ID. ShopLanguage turns into its int id implicitly,
 * and Sprache's equality and hash code both rest on ID.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;
using Draderel.Common.Exchange.Wawi;

namespace Draderel.Interface
{
    public partial class ArtikelBase
    {
        /// <summary>
        /// Only forwards to Id, so setting either one changes the value both return.
        /// </summary>
        public int ArtikelId { get => Id; set => Id = value; }
    }

    /// <summary>An article as the shops see it.</summary>
    public partial class Artikel : ArtikelBase
    {
        public string Name { get; set; }
        /// <summary>
        /// These collections start empty rather than null, so callers can add to them or loop over
        /// them at once; assigning null brings back the need for checks.
        /// </summary>
        public List<ArtikelAttributWert> Attributes { get; set; } = new List<ArtikelAttributWert>();
        public List<ArtikelAttribut> ArtikelAttribute { get; set; } = new List<ArtikelAttribut>();
        public List<Variation> Variationen { get; set; } = new List<Variation>();
        public IDictionary<int, ArtikelImage> Images { get; set; } = new Dictionary<int, ArtikelImage>();

        /// <summary>An attribute of the article for a variation's name and value.</summary>
        public ArtikelAttribut VariationenErstelleAttribut(string name, string value) => new ArtikelAttribut { name = name, stringValue = value, ValueName = value };

        /// <summary>Takes the Wawi article's id (and name) into this article.</summary>
        public void GetWawiArtikel(DatabaseConnector wawi, int artikelId)
        {
            // The id is set before the query runs, so if the query throws, the article keeps the
            // new id with its old Name.
            ArtikelId = artikelId;
            // The id goes in as the @kArtikel parameter rather than being pasted into the SQL
            // text.
            Name = wawi.ExecuteScalarString("SELECT cName FROM tArtikel WHERE kArtikel = @kArtikel", "@kArtikel", artikelId);
        }
    }

    /// <summary>An attribute value of an article, and whether it belongs to the Unicorn shop.</summary>
    public partial class ArtikelAttributWert
    {
        public int WawiId { get; set; }
        /// <summary>
        /// Keyed by shop name with the default, case-sensitive comparer, so "Shop" and "shop" are
        /// different keys.
        /// </summary>
        public Dictionary<string, string> Werte { get; set; } = new Dictionary<string, string>();
        public HashSet<string> UnicornShops { get; set; } = new HashSet<string>();

        /// <summary>
        /// A null shop gives false, and a shop without a name is looked up as "", so it matches
        /// only an entry stored under "". Example: with UnicornShops {"A"}, a shop named "A" gives
        /// true and one named "a" gives false.
        /// </summary>
        public bool IsUnicornAttribute(UShop shop) => shop != null && UnicornShops.Contains(shop.Name ?? "");

        /// <summary>
        /// Gives null both for a null shop and for a shop with no entry. Example: with Werte {"A":
        /// "rot"}, shop "A" gives "rot" and shop "B" gives null.
        /// </summary>
        public string GetWert(UShop shop) => shop != null && Werte.TryGetValue(shop.Name ?? "", out var wert) ? wert : null;
    }

    public partial class Variation
    {
        public List<VariationAttribut> Attributes { get; set; } = new List<VariationAttribut>();
    }

    public partial class VariationAttribut
    {
        public string name { get; set; }
        public string value { get; set; }
    }

    public partial class ArtikelImage
    {
        public string ImageName { get; set; }
        public int ImageIdSource { get; set; }
    }

    public partial class ArtikelAttribut
    {
        public string stringValue { get; set; }
        public string ValueName { get; set; }
    }

    public partial class Attribut
    {
        /// <summary>The article's attribute of that name, null when it has none.</summary>
        public static ArtikelAttribut GetAttribut(List<ArtikelAttribut> attribute, string name) => attribute?.Find(a => a.name == name);
    }

    /// <summary>An image of an article, with the master image it was made from.</summary>
    public partial class ArtikelBild
    {
        public string altTag { get; set; }
        /// <summary>
        /// A byte, so the order can only range from 0 to 255.
        /// </summary>
        public byte order { get; set; }
        public bool? IsVariation { get; set; }
        public long filesize { get; set; }
        public string md4sum { get; set; }
        public bool isMainImage { get; set; }
        public VariationAttribut variation { get; set; }
        /// <summary>
        /// getBild returns Url when it is set, else masterImage.details.path; a fresh MasterImage
        /// has null details, so an image without a Url gives null.
        /// </summary>
        public MasterImage masterImage { get; set; } = new MasterImage();
        public string Url { get; set; }

        /// <summary>The image's address in the shop.</summary>
        public string getBild(UShop shop) => Url ?? masterImage?.details?.path;

        /// <summary>
        /// A shallow copy: target shares the same variation and masterImage objects, so changing
        /// one of them through either image changes it for both. A null target throws
        /// NullReferenceException.
        /// </summary>
        public void CopyTo(ArtikelBild target)
        {
            target.altTag = altTag;
            target.order = order;
            target.IsVariation = IsVariation;
            target.filesize = filesize;
            target.md4sum = md4sum;
            target.isMainImage = isMainImage;
            target.variation = variation;
            target.masterImage = masterImage;
            target.Url = Url;
        }
    }

    public partial class MasterImage
    {
        public string fileName { get; set; }
        public byte order { get; set; }
        public int id { get; set; }
        public int shippingClassId { get; set; }
        public int fileSize { get; set; }
        public byte[] fileData { get; set; }
        public ImageDetails details { get; set; }
    }

    public partial class ImageDetails
    {
        public string path { get; set; }
        public string realPath { get; set; }
    }

    public partial class WawiShop
    {
        public int WawiShopId { get; set; }
        /// <summary>
        /// Can be passed where an int is expected through ShopLanguage's implicit conversion, which
        /// yields 0 when Language is null.
        /// </summary>
        public ShopLanguage Language { get; set; }
        public List<Artikel> Artikel { get; set; } = new List<Artikel>();
        public List<Kategorie> Kategorien { get; set; } = new List<Kategorie>();
    }

    /// <summary>A shop's language: its id in the Wawi, and its ISO code.</summary>
    public partial class ShopLanguage
    {
        public int Id { get; set; }
        public string LanguageIso { get; set; }

        /// <summary>
        /// Example: a language with Id 3 converts to 3, and a null language converts to 0, so a
        /// missing language cannot be told apart from an Id of 0.
        /// </summary>
        public static implicit operator int(ShopLanguage language) => language?.Id ?? 0;
    }

    public partial class Bestellung
    {
        public long Id { get; set; }
        public int KundenId { get; set; }
    }

    /// <summary>A language: ISO codes, names and culture.</summary>
    public partial class Sprache
    {
        /// <summary>Two languages are the same when their Wawi ids are.</summary>
        public static bool operator ==(Sprache left, Sprache right) => ReferenceEquals(left, right) || (left is object && right is object && left.ID == right.ID);

        /// <summary>
        /// Follows ==: two nulls are equal, and a null is never equal to an instance.
        /// </summary>
        public static bool operator !=(Sprache left, Sprache right) => !(left == right);

        /// <summary>
        /// An object that isn't a Sprache, null included, gives false; otherwise this is the same
        /// ID comparison as ==.
        /// </summary>
        public override bool Equals(object obj) => obj is Sprache other && this == other;

        /// <summary>
        /// Uses ID, which matches equality, so equal languages land in the same hash bucket;
        /// changing ID while the object sits in a set or dictionary makes it unfindable.
        /// </summary>
        public override int GetHashCode() => ID;

        public string ISO639 { get; set; }
        public CultureInfo CultureInfo { get; set; }
    }

    public partial class Anschrift
    {
        public string Anrede { get; set; }
    }

    public partial class Kunde
    {
        public string KundenNr { get; set; }
        public Kundenkonto Kundenkonto { get; set; }
    }

    public partial class Kundenkonto
    {
        public string Anrede { get; set; }
        public string Nachname { get; set; }
        public string PLZ { get; set; }
        public string Strasse { get; set; }
        public string Vorname { get; set; }
        public string Ort { get; set; }
    }

    public partial class Kundengruppe
    {
    }

    public partial class Hersteller
    {
        public string Name { get; set; }
        public string Homepage { get; set; }
        public string MetaTitle { get; set; }
        public string MetaKeywords { get; set; }
        public string MetaDescription { get; set; }
        public string Beschreibung { get; set; }
    }

    public partial class Waehrung
    {
        public string ISO { get; set; }
    }

    public partial class Zahlungsart
    {
        public int Id { get; set; }
    }

    public partial class Land
    {
        public string ISO { get; set; }
    }

    public partial class LieferscheinVersandInfo
    {
        public string LieferscheinNr { get; set; }
        public string Versandmethode { get; set; }
        public string Info { get; set; }
        public string InfoVersand { get; set; }
    }

    public partial class VersandInfo
    {
        public string Url { get; set; }
        public string TrackingID { get; set; }
        public string Info { get; set; }
        public string Tracking { get; set; }
        public long BestellungId { get; set; }
    }

    public partial class BestellVersandInfo
    {
    }

    public partial class EigenschaftBase
    {
        public string Bezeichnung { get; set; }
        public string Bezeichnung_A2E { get; set; }
        public List<Eigenschaftswert> Values { get; set; } = new List<Eigenschaftswert>();
    }

    public partial class Eigenschaftswert
    {
        /// <summary>
        /// Leaves Base null.
        /// </summary>
        public Eigenschaftswert()
        {
        }

        /// <summary>
        /// Sets only Base; the value is not added to eigenschaftBase.Values, so the caller has to
        /// add it there when the property should list it.
        /// </summary>
        public Eigenschaftswert(EigenschaftBase eigenschaftBase)
        {
            Base = eigenschaftBase;
        }

        public string Wert { get; set; }
        public string Wert_A2E { get; set; }
        public decimal Aufpreis { get; set; }
        public int AufpreisTyp { get; set; }
        public decimal Gewicht { get; set; }
        public int Sortierung { get; set; }
        public EigenschaftBase Base { get; set; }
        public List<UMediaFile> Bilder { get; set; } = new List<UMediaFile>();
    }

    public partial class Versandart
    {
        public EVersandSchnittstelle Schnittstelle { get; set; }
        public decimal Preis { get; set; }
        public Regex SelfDeliveryRegex { get; set; }
        public Regex TrackingRegex { get; set; }
        public EDruckvorlage? EtikettenFormular { get; set; }
        public EDruckvorlage? PackFormular { get; set; }
        public bool Auswiegen { get; set; }
        public EEtikettenDruckenBeimVersand PrintWhenShipping { get; set; }
    }

    public partial class ShopModule
    {
        public string identifier { get; set; }
    }
}
