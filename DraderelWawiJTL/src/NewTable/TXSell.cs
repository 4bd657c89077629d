/*
 * Maps rows of the tXsell table to four typed properties, three integer k columns and one byte
 * column, each read and written by literal column name through the WawiTable helpers.
 */
using System;

namespace Draderel.Wawi.JTL.NewTable
{
    public sealed class TXSell : WawiTable
    {
        public override string TableName { get; } = "tXsell";

        public int Artikel
        {
            get => GetInt("kArtikel");
            set => SetValue("kArtikel", value);
        }
        /// <summary>
        /// XSellArtikel maps to kArtikelXSell, whose word order is reversed from the property name.
        /// </summary>
        public int XSellArtikel
        {
            get => GetInt("kArtikelXSell");
            set => SetValue("kArtikelXSell", value);
        }
        public int XSellGruppe
        {
            get => GetInt("kXSellGruppe");
            set => SetValue("kXSellGruppe", value);
        }
        public Byte EigenesFeld
        {
            get => GetByte("cEigenesFeld");
            set => SetValue("cEigenesFeld", value);
        }

        protected override void RegisterColumns()
        {
        }
    }
}
