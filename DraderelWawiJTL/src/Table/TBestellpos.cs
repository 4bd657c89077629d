/*
 * Maps one order line of the table tBestellpos to properties, each registered in RegisterColumns
 * with its column name and an English alias. A line holds the keys of its item and its order, the
 * gross and net sale price, VAT, quantity, discount, net purchase price, name and item number. It
 * also holds references from sales channels such as Amazon order item ids. The class declares no
 * queries of its own.
 */
using System;
using Draderel.Common;
using Draderel.Common.Database;
using Draderel.Common.Database.MsSql;

namespace Draderel.Wawi.JTL.Table
{
	public sealed partial class TBestellpos : WawiTable
	{
		public override string TableName => "tBestellpos";

		/// <summary>
		/// The item and order keys are long here, while TArtikelBild and TArtikelMerkmal hold
		/// kArtikel as int.
		/// </summary>
		public long Artikel_kArtikel { get; set; }
		public long Bestellung_kBestellung { get; set; }
		public float VKPreis { get; set; }
		public float MwSt { get; set; }
		/// <summary>
		/// Quantity is decimal, so it can hold fractional amounts, while the price, VAT and
		/// discount columns are float.
		/// </summary>
		public decimal Anzahl { get; set; }
		public float Rabatt { get; set; }
		public string String { get; set; }
		public float VKNetto { get; set; }
		public string ArtNr { get; set; }
		public int Type { get; set; }
		public string Hinweis { get; set; }
		public int HatUpload { get; set; }
		public string Unique { get; set; }
		public long Konfigitem { get; set; }
		public Byte Dropshipping { get; set; }
		public float EKNetto { get; set; }
		public string OrderItemId { get; set; }
		public string ItemID { get; set; }
		public string TransactionID { get; set; }
		public int AmazonBestellungPos { get; set; }
		public int Sort { get; set; }
		
		protected override void RegisterColumns()
		{
			this.RegisterColumn(() => Artikel_kArtikel, new QColumn("kArtikel       ", "Article"));
			this.RegisterColumn(() => Bestellung_kBestellung, new QColumn("kBestellung    ", "Order"));
			// VKPreis is the gross price (fVKPreis), VKNetto the net price (fVKNetto).
			this.RegisterColumn(() => VKPreis, new QColumn("fVKPreis      ", "GrossPrice"));
			this.RegisterColumn(() => MwSt, new QColumn("fMwSt         ", "Vat"));
			this.RegisterColumn(() => Anzahl, new QColumn("nAnzahl        ", "Quantity"));
			this.RegisterColumn(() => Rabatt, new QColumn("fRabatt        ", "LineDiscount"));
			this.RegisterColumn(() => String, new QColumn("cName          ", "Name"));
			// The net price; VKPreis above holds the gross price.
			this.RegisterColumn(() => VKNetto, new QColumn("fVKNetto       ", "NetPrice"));
			this.RegisterColumn(() => ArtNr, new QColumn("cArtNr         ", "ItemNumber"));
			this.RegisterColumn(() => Type, new QColumn("Type           ", "Type"));
			this.RegisterColumn(() => Hinweis, new QColumn("cHinweis       ", "Hint"));
			this.RegisterColumn(() => HatUpload, new QColumn("nHatUpload     ", "HaveUpload"));
			this.RegisterColumn(() => Unique, new QColumn("cUnique        ", "Unique"));
			this.RegisterColumn(() => Konfigitem, new QColumn("kKonfigitem    ", "ConfigItem"));
			this.RegisterColumn(() => Dropshipping, new QColumn("bPosDropshipping", "Dropshipping"));
			this.RegisterColumn(() => EKNetto, new QColumn("fEKNetto       ", "PurchasePrice"));
			// OrderItemId and AmazonBestellungPos carry the Amazon references. ItemID and
			// TransactionID map to cItemId and cTransactionId.
			this.RegisterColumn(() => OrderItemId, new QColumn("cAmazonOrderItemId", "AmazonOrderItemId"));
			this.RegisterColumn(() => ItemID, new QColumn("cItemId        ", "IemId"));
			this.RegisterColumn(() => TransactionID, new QColumn("cTransactionId  ", "TransactionId"));
			this.RegisterColumn(() => AmazonBestellungPos, new QColumn("kAmazonBestellungPos     ", "AmazonOrderPosition"));
			this.RegisterColumn(() => Sort, new QColumn("nSort             ", "Sort"));
		}
	}
}
