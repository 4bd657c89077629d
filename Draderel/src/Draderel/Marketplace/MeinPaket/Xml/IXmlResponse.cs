using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;

namespace Draderel.Marketplace.MeinPaket.Xml
{
    /// <summary>
    /// Represents a meinpaket data request response
    /// </summary>
    public interface IXmlResponse
    {
        /// <summary>
        /// Gets raw xml received
        /// </summary>
        string Xml { get; }

        /// <summary>
        /// Processes response
        /// </summary>
        /// <param name="unicorn">Unicorn database instance</param>
        /// <param name="shop">Shopware database instance</param>
        /// <param name="xml">xml data</param>
        void Parse(DatabaseConnector unicorn, UShop shop, string xml);
    }
}
