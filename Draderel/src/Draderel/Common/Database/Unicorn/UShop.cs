namespace Draderel.Common.Database.Unicorn
{
    /// <summary>A shop of the Unicorn database (table shop): a shop on a marketplace.</summary>
    public partial class UShop
    {
        public long UnicornShopId { get; set; }

        public long MarketId { get; set; }

        public bool IsActive { get; set; }
    }
}
