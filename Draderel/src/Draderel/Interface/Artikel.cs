/*
 * Declares the data types for articles, categories, languages, variations, manufacturers and
 * attributes, with little logic of their own. Keys pass through Identity, which converts
 * implicitly to and from int and turns a missing key into 0. Descriptions are looked up per
 * language by ISO code. Variation values and manufacturers collect extra columns in a
 * name-to-object attribute map.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Draderel.Common.Exchange;

namespace Draderel.Interface
{
    // The domain types that the Wawi table classes build and read (articles, categories, languages, attributes).

    public partial class ArtikelBase
    {
        public int Id { get; set; }
        /// <summary>
        /// Starts as an empty list, so callers can enumerate it without a null check.
        /// </summary>
        public IEnumerable<string> ImagesPfad { get; set; } = new List<string>();
        public List<MedienDatei> MedienDateienList { get; set; } = new List<MedienDatei>();
        public string VideoUrl { get; set; }
    }

    /// <summary>A media file of an article (pdf, video, ...).</summary>
    public partial class MedienDatei
    {
        public string Type { get; set; }
        public string Name { get; set; }
    }

    public partial class Artikel : ArtikelBase
    {
        /// <summary>The article's key (Id), null while it has none.</summary>
        public Identity ID
        {
            // Id 0 or below means no key. For example, Id 5 gives Identity(5) and Id 0 gives null.
            get => Id > 0 ? new Identity(Id) : null;
            // null converts to Identity(0) and then to int, so assigning null sets Id to 0.
            set => Id = value ?? 0;
        }

        public long WawiId { get; set; }
        public long MasterArtikelId { get; set; }
        public string Sku { get; set; }
        public List<Node<Kategorie>> Categories { get; set; } = new List<Node<Kategorie>>();
        public Dictionary<string, object> Fields { get; } = new Dictionary<string, object>();

        /// <summary>Descriptions and short descriptions (HTML) by language ISO code.</summary>
        public Dictionary<string, string> Beschreibungen { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, string> KurzBeschreibungen { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string KurzBeschreibungsDescribe(Sprache sprache)
        {
            // A language without an ISO looks up the empty key, so it finds only text stored under
            // "".
            return KurzBeschreibungen.TryGetValue(sprache.ISO ?? "", out var text) ? text : null;
        }

        public string DescribeHtml(Sprache sprache)
        {
            return Beschreibungen.TryGetValue(sprache.ISO ?? "", out var text) ? text : null;
        }

        /// <summary>
        /// Uses the same lookup as DescribeHtml and gives null when the language has no
        /// description.
        /// </summary>
        public string BeschreibungsDescribeHtml(Sprache sprache)
        {
            return DescribeHtml(sprache);
        }
    }

    public partial class Kategorie
    {
        public Kategorie()
        {
        }

        /// <summary>The Wawi's category with this key.</summary>
        public Kategorie(int id)
        {
            // The Wawi key serves as both Id and WawiId.
            Id = id;
            WawiId = id;
        }

        public int Id { get; set; }
        public long WawiId { get; set; }
        public int Level { get; set; }
        public bool IsActive { get; set; }
        public List<int> ShopIds { get; set; } = new List<int>();
        public List<Node<Kategorie>> Childs { get; set; } = new List<Node<Kategorie>>();
    }

    public partial class ArtikelKategorie : Kategorie
    {
        public List<Artikel> Artikel { get; set; } = new List<Artikel>();
        /// <summary>
        /// Kept apart from the Artikel list; nothing here keeps the two equal.
        /// </summary>
        public int ArtikelCount { get; set; }
    }

    public partial class Node<T>
    {
        public Node(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }

    /// <summary>A value that may be absent.</summary>
    public partial class Option<T>
    {
        public Option(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }

    public partial class FilterArtikel
    {
    }

    public partial class Land
    {
    }

    public partial class Sprache
    {
        public Sprache()
        {
        }

        public Sprache(string iso, string name)
        {
            ISO = iso;
            Deutsch = name;
        }

        /// <summary>The language of a Wawi language row (its key, ISO code and names).</summary>
        public Sprache(object row)
        {
            // Members are bound at run time. A row without Id, ISO, NameDeu or NameEng throws
            // RuntimeBinderException, and Id is cast to int before it becomes an Identity.
            dynamic language = row;
            ID = (int)language.Id;
            ISO = language.ISO;
            Deutsch = language.NameDeu;
            Eng = language.NameEng;
        }

        public Identity ID { get; set; }
        public string ISO { get; set; }
        public string Deutsch { get; set; }
        public string Eng { get; set; }
    }

    public static partial class SpracheExtensions
    {
        public static Sprache ByID(this List<Sprache> sprachen, int id)
        {
            // id becomes an Identity for the comparison. A language without a key therefore never
            // matches, not even for id 0. A null list or no match gives null.
            return sprachen?.FirstOrDefault(s => s.ID == id);
        }

        public static bool NullOrEmpty(this Sprache sprache)
        {
            // Only null counts as empty; a language with no ISO or names does not.
            return sprache == null;
        }

        public static bool NullOrEmpty<T>(this IEnumerable<T> values)
        {
            // Any starts the enumeration, so a lazy sequence runs up to its first element.
            return values == null || !values.Any();
        }
    }

    public enum LoadStrategy
    {
        Full,
        Minimal
    }

    public partial class EigenschaftBase
    {
        public int Id { get; set; }
        /// <summary>
        /// A new variation gets Full, the enum's zero value.
        /// </summary>
        public LoadStrategy LoadStrategy { get; set; }
    }

    /// <summary>A value of a variation; its Wawi columns are kept as named attributes.</summary>
    public partial class Eigenschaftswert
    {
        public int Id { get; set; }
        public string Value { get; set; }
        public bool Uploadable { get; set; }
        public Dictionary<string, object> Attributes { get; } = new Dictionary<string, object>();

        public void AddAttribute<T>(string name, Func<object, T> value)
        {
            // The delegate receives this value object itself. Its result is stored as object and
            // replaces any earlier attribute of that name.
            Attributes[name] = value(this);
        }
    }

    /// <summary>A manufacturer; its Wawi columns are kept as named attributes.</summary>
    public partial class Hersteller
    {
        public Dictionary<string, object> Attributes { get; } = new Dictionary<string, object>();

        public void AddAttribute<T>(string name, Func<object, T> value)
        {
            // Works as for variation values: the delegate gets this manufacturer, and a repeated
            // name overwrites the earlier entry.
            Attributes[name] = value(this);
        }
    }

    public partial class Identity
    {
        public Identity(int value)
        {
            Value = value;
        }

        public int Value { get; }

        /// <summary>A key where an int is wanted; no key (null) as 0.</summary>
        public static implicit operator int(Identity identity) => identity?.Value ?? 0;

        public static implicit operator Identity(int value) => new Identity(value);

        /// <summary>
        /// Two missing keys are equal, but a missing key is not equal to Identity(0), although both
        /// convert to int 0.
        /// </summary>
        public static bool operator ==(Identity left, Identity right) => left?.Value == right?.Value;

        public static bool operator !=(Identity left, Identity right) => !(left == right);

        public override bool Equals(object obj) => obj is Identity other && other.Value == Value;

        public override int GetHashCode() => Value;

        public override string ToString() => Value.ToString();
    }

    public partial class ArtikelAttribut
    {
        public Identity id;
        public string name;

        public ArtikelAttribut()
        {
        }

        /// <summary>The attribute of a Wawi feature (if there is one), else of the Unicorn attribute, with the Wawi key.</summary>
        public ArtikelAttribut(ITransformable<ArtikelAttribut> wawiAttribut, object unicornAttribut, long wawiId)
        {
            // Convert runs once, and id and name fall back separately. A Wawi attribute with a
            // name but no id still gets wawiId as its key.
            var source = wawiAttribut?.Convert();
            id = source?.id ?? new Identity((int)wawiId);
            // When the Wawi side gives no name, the Unicorn attribute's Name is used. A null
            // unicornAttribut gives null, and one without a Name member throws
            // RuntimeBinderException.
            name = source?.name ?? (unicornAttribut as dynamic)?.Name;
        }

        public int Position { get; set; }
    }

    public enum Marketplaces
    {
        Ricardo,
        SumoScout,
        Auvito,
        MeinPaket,
        Rakuten,
        Hitmeister,
        Ricardoshops
    }
}
