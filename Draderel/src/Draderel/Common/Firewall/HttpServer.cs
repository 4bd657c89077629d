namespace Draderel.Common.Firewall
{
    public static partial class HttpServer
    {
        /// <summary>Whether the program's own HTTP server is running.</summary>
        public static bool Running { get; set; }
    }
}
