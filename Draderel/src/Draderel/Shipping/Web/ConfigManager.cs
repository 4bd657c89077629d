namespace Draderel.Shipping.Web
{
    public partial class ConfigManager
    {
        /// <summary>A carrier's tracking URL templates, with and without the postcode.</summary>
        public partial class ShippingCarrier
        {
            public string Tracking_Target;
            public string Tracking_Target_ohne_PLZ;
        }
    }
}
