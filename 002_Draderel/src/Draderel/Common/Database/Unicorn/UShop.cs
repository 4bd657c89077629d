namespace Draderel.Common.Database.Unicorn
{
    public class UShop
    {
    }
}
