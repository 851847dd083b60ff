// Stand-in for SoldeNia.Core.Communicators, part of the maker's SoldeNia libraries, which no registry serves.
namespace SoldeNia.Core.Communicators
{
    /// <summary>
    /// Listens for UDP datagrams on a port.
    /// </summary>
    public class SubCUDPListener : IDisposable
    {
        private readonly System.Net.Sockets.UdpClient client;

        public SubCUDPListener(int port)
        {
            client = new System.Net.Sockets.UdpClient(port);
        }

        public void Dispose()
        {
            client.Dispose();
        }
    }
}
