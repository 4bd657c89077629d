using System.Xml;
using Draderel.Common.Database;
using Draderel.Common.Database.Unicorn;

namespace Draderel.Marketplace.MeinPaket.Xml
{
    /// <summary>
    /// Build nodes through the supplied document, since System.Xml refuses to append a node owned
    /// by a different XmlDocument.
    /// </summary>
    public interface IContentElement
    {
        /// <summary>
        /// Creates a list of xmlnodes to send to MeinPaket
        /// </summary>
        /// <param name="document">The xmldocument instance to use when creating nodes</param>
        /// <param name="unicorn">Unicorn database instance</param>
        /// <param name="shop">Shopware database instance</param>
        /// <returns>A list of nodes</returns>
        System.Collections.Generic.List<XmlNode> CreateContentNodes(XmlDocument document, DatabaseConnector unicorn, UShop shop);
    }
}
