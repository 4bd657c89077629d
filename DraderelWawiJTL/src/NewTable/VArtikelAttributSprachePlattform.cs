using Draderel.Shared.IDataContainer;

namespace Draderel.Wawi.JTL.NewTable
{
	/// <summary>
	/// Sicht der Artikelattribute pro Sprache und Plattform
	/// </summary>
	public sealed class VArtikelAttributSprachePlattform : WawiTable
	{
		/// <summary>
		/// Tabellen name
		/// </summary>
		public override string TableName => "vArtikelAttributSprachePlattform";

		/// <summary>
		/// Hat diese Tabelle eine eigene Id?
		/// </summary>
		public override bool HasId => true;

		/// <summary>
		/// Attribut Id
		/// </summary>
		public int Attribut
		{
			get => GetValueInt("kAttribut");
			set => SetProperty("kAttribut", value);
		}

		/// <summary>
		/// Artikel Id
		/// </summary>
		public int Artikel
		{
			get => GetValueInt("kArtikel");
			set => SetProperty("kArtikel", value);
		}

		/// <summary>
		/// Shop Id
		/// </summary>
		public int Shop
		{
			get => GetValueInt("kShop");
			set => SetProperty("kShop", value);
		}

		/// <summary>
		/// Attribut Artikel Id
		/// </summary>
		public int ArtikelAttribut
		{
			get => GetValueInt("kArtikelAttribut");
			set => SetProperty("kArtikelAttribut", value);
		}
		
		/// <summary>
		/// Spaltenregistrierung der Tabelle
		/// </summary>
		protected override void RegisterColumns()
		{
			// This view reports HasId as true, so every row has its own id in addition to these
			// four key columns.
			Add(new WawiColumn("kAttribut", "Attribut", false, typeof(int)));
			Add(new WawiColumn("kArtikel", "Artikel", false, typeof(int)));
			Add(new WawiColumn("kShop", "Shop", false, typeof(int)));
			Add(new WawiColumn("kArtikelAttribut", "ArtikelAttribut", false, typeof(int)));
		}
	}
}
