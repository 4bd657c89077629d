namespace Draderel.Common.Database.Unicorn
{
    public partial class UShopKategorie
    {
        /// <summary>The category's id (what a shop category is found by, as a category is by its Id).</summary>
        public int Id => IdKategorie;
    }
}
