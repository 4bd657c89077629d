using System.Configuration;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Draderel.CoreUtils
{
    public enum OnlineState
    {
        Online,
        Ping,
        Firewall
    }

    /// <summary>The way to the vendor's servers (licence, updates): Address, host:port (setting GatewayAddress).</summary>
    public static class Gateway
    {
        public static string Address { get; set; } = ConfigurationManager.AppSettings["GatewayAddress"];

        /// <summary>Ping when the host answers no ping, Firewall when it does but its port takes no connection, else Online.</summary>
        public static OnlineState CheckCommunication()
        {
            var state = OnlineState.Ping;
            try
            {
                var address = Address.Split(':');
                if (new Ping().Send(address[0], 3000).Status != IPStatus.Success)
                {
                    return state;
                }
                state = OnlineState.Firewall;
                using (var client = new TcpClient())
                {
                    return client.ConnectAsync(address[0], int.Parse(address[1])).Wait(3000) ? OnlineState.Online : state;
                }
            }
            catch (System.Exception)
            {
                return state;
            }
        }
    }
}
