using System;
using Draderel.Interface;

namespace Draderel.Common.Database.Unicorn
{
    // Rows of the Unicorn database that the Wawi table classes read; each reads from the table of its name.

    public partial class UArtikel
    {
        public int Id { get; set; }
        public long WawiId { get; set; }
        public bool IsMainArticle { get; set; }
        public int ParentId { get; set; }
    }

    public partial class UKategorie : ArtikelKategorie
    {
        public int ParentId { get; set; }
    }

    public partial class UShopKategorie
    {
        public int IdKategorie { get; set; }
        public int IdShop { get; set; }
        public int Level { get; set; }
    }

    public partial class UKategorieArtikel
    {
        public int IdArtikel { get; set; }
        public int IdKategorie { get; set; }
    }

    public partial class UArtikelWawiArticle
    {
        public int IdArticle { get; set; }
        public long WawiId { get; set; }
    }

    public partial class UMerkmal
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public partial class UAttribut
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>Unicorn running inside the Wawi database.</summary>
    public partial class UWawi2 : DatabaseConnector
    {
        public UWawi2() : base(new WawiLogin())
        {
        }
    }

    /// <summary>A Unicorn database that checks the Wawi version itself.</summary>
    public partial class UNetting : DatabaseConnector
    {
        public UNetting(DatabaseLogin login) : base(login)
        {
        }

        /// <summary>The lowest Wawi version this Unicorn works with (none: any).</summary>
        public Version RequiredVersion { get; set; }

        public bool VersionCheck(Version version)
        {
            return version == null || RequiredVersion == null || version >= RequiredVersion;
        }
    }
}
