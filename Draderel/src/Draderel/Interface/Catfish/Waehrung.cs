namespace Draderel.Interface.Catfish
{
    public static partial class WaehrungExtensions
    {
        /// <summary>The currency as the Wawi names it (tWaehrung.cISO, e.g. EUR).</summary>
        public static string ToJTLWaehrung(this string name)
        {
            return name?.Trim().ToUpperInvariant();
        }
    }
}
