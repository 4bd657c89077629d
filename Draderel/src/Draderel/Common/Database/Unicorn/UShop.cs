namespace Draderel.Common.Database.Unicorn
{
    public partial class UShop
    {
    }
}
