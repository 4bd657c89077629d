/*
 * Maps the article-image-per-platform table and inserts one row for each image of an article.
 * AddImages walks the article's Images and numbers each row from the image key plus one. It stores
 * the trimmed image name and the source image id under the given shop id, and writes through the
 * unicorn connector rather than wawi.
 */
using System;
using Draderel.Common.Database;
using Draderel.Interface;
using Draderel.Utils;

namespace Draderel.Wawi.JTL.NewTable
{
    /// <summary>
    /// Wawitabelle für Bilder
    /// 
    /// </summary>
    public sealed class TArtikelbildPlattform : WawiTable
    {
        public override string TableName { get; } = Table.ArtikelBildPlattform;
        public int Bild { get; set; }
        public int Artikel { get; set; }
        public int Plattform { get; set; }
        public int Shop { get; set; }
        public int Nr { get; set; }
        public byte Inet { get; set; }
        public int EbayUser { get; set; }
        public string Bildname { get; set; }


        protected override void RegisterColumns()
        {
            // Bild is the id and key column; AddImages fills it from ImageIdSource.
            AddColumn(new TableColumn(this, nameof(Bild), Column.Id + Column.Key));
            AddColumn(new TableColumn(this, nameof(Artikel), Column.Description + Column.Key, Column.NotNull, Column.Unsigned));
            AddColumn(new TableColumn(this, nameof(Plattform), Column.Key, Column.Unsigned, Column.Default0));
            AddColumn(new TableColumn(this, nameof(Shop), Column.Key, Column.Unsigned, Column.Default0));
            AddColumn(new TableColumn(this, nameof(Nr), Column.Key, Column.Unsigned));
            AddColumn(new TableColumn(this, nameof(Inet), Column.TinyInt, Column.Unsigned, Column.NotNull, Column.Default0));
            AddColumn(new TableColumn(this, nameof(EbayUser), Column.Int, Column.Unsigned, Column.Default0));
            AddColumn(new TableColumn(this, nameof(Bildname), Column.Varchar50));
        }

        /// <summary>
        /// artikel must be an Artikel at runtime; otherwise the as-cast yields null and reading
        /// Images throws NullReferenceException.
        /// </summary>
        public static void AddImages(DatabaseConnector unicorn, DatabaseConnector wawi, Draderel.Common.Database.Unicorn.UShop shop, ArtikelBase artikel, int shopId)
        {
            foreach (var kvpImage in (artikel as Artikel).Images)
            {
                // Example: image keys 0 and 1 become Nr 1 and 2, and every row gets Inet 1 and
                // EbayUser 0.
                TArtikelbildPlattform tImage = new TArtikelbildPlattform
                {
                    Artikel = artikel.ArtikelId,
                    Inet = 1,
                    EbayUser = 0,
                    Nr = kvpImage.Key + 1,
                    Plattform = 0, //siehe BildPlatform
                    Shop = shopId,
                    Bildname = kvpImage.Value.ImageName.Trim(),
                    Bild = kvpImage.Value.ImageIdSource
                };
                tImage.Insert(unicorn);
            }

        }
    }
}
