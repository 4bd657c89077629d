namespace Draderel.Common.Exchange
{
    /// <summary>A row that converts into its exchange (domain) type.</summary>
    public partial interface ITransformable<T>
    {
        T Convert();
    }
}
