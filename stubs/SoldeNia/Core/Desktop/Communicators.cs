// Stand-in for SoldeNia.Core.Desktop.Communicators, part of the maker's SoldeNia libraries, which no registry serves.
namespace SoldeNia.Core.Desktop.Communicators
{
    public class ObservableUDPBroadcaster
    {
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
