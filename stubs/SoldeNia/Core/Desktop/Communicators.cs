// Stand-in for SoldeNia.Core.Desktop.Communicators, part of the maker's SoldeNia libraries, which no registry serves.
namespace SoldeNia.Core.Desktop.Communicators
{
    /// <summary>
    /// Broadcasts data over UDP on a port.
    /// </summary>
    public class ObservableUDPBroadcaster
    {
        public ObservableUDPBroadcaster(int port)
        {
        }
    }

    public class SoldeNiaObservableSerial
    {
    }

    public class SoldeNiaObservableTCPClient
    {
    }

    public class SoldeNiaObservableUDP
    {
    }

    public class SubCUDPBroadcastListener
    {
    }
}
