namespace Draderel.Marketplace.MeinPaket.Comunication
{
    /// <summary>
    /// Represents a MeinPaket API request which acknowledges the result
    /// </summary>
    public interface IRequest<in T>
    {
        /// <summary>
        /// Processes MeinPaket's response to an "ack" request
        /// </summary>
        /// <param name="response">The response data from MeinPaket</param>
        void Handle(T response);

        /// <summary>
        /// Determines if the request has any content to send to MeinPaket
        /// </summary>
        /// <returns>True if the request has items to send false if not</returns>
        bool HasContent();
    }
}
