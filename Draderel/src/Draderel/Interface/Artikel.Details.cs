using System.Collections.Generic;

namespace Draderel.Interface
{
    // What the Wawi's view of an article for a shop (TArtikel2) gives the article: its code, prices and tax, stock,
    // variations, children, cross-selling and configuration articles.

    public partial class Artikel
    {
        /// <summary>The article's EAN (GTIN) as digits, null when the Wawi has no valid one.</summary>
        public string Ean { get; set; }

        /// <summary>The net price for the shop, and the gross price with the article's tax.</summary>
        public decimal Preis { get; set; }
        public decimal Brutto { get; set; }

        /// <summary>Scale prices (net) by the quantity they start at.</summary>
        public Dictionary<int, decimal> Staffelpreise { get; set; } = new Dictionary<int, decimal>();

        /// <summary>The special price (net and gross) while one is active, null without; SonderpreisBis: its last day, if it has one.</summary>
        public decimal? Sonderpreis { get; set; }
        public decimal? SonderpreisBrutto { get; set; }
        public System.DateTime? SonderpreisBis { get; set; }

        public Steuer Steuer { get; set; }
        public decimal Lagerbestand { get; set; }

        /// <summary>The article's variations, each with its values.</summary>
        public List<EigenschaftBase> Eigenschaften { get; set; } = new List<EigenschaftBase>();

        /// <summary>The child articles (one per combination of variation values).</summary>
        public List<VakoArtikel> Children { get; set; } = new List<VakoArtikel>();

        /// <summary>Cross-selling articles.</summary>
        public List<Artikel> Querverweise { get; set; } = new List<Artikel>();

        /// <summary>The articles the article can be configured with.</summary>
        public List<Artikel> Konfigartikel { get; set; } = new List<Artikel>();
    }

    /// <summary>A child of an article: an article of its own with the variation values it stands for.</summary>
    public partial class VakoArtikel : Artikel
    {
        public List<Eigenschaftswert> Werte { get; set; } = new List<Eigenschaftswert>();
    }

    /// <summary>A tax: the Wawi's tax class, the tax zone it was found in (0: none) and its rate in percent.</summary>
    public partial class Steuer
    {
        public int Steuerklasse { get; set; }
        public long Steuerzone { get; set; }
        public decimal Satz { get; set; }
    }

    public partial class Option<T>
    {
        /// <summary>No value.</summary>
        public static Option<T> None { get; } = new Option<T>(default(T));
    }
}
