namespace Draderel.Common.Settings
{
    /// <summary>The settings of a shop (its row of shopsettings in the Unicorn database).</summary>
    public partial class ShopSettings
    {
    }

    /// <summary>Features a shop's marketplace supports.</summary>
    public enum Features
    {
    }
}
