/*
 * Holds a read-only reference to a NetworkStatsService, which C# lets only a constructor or field
 * initializer assign.
 */
using System.Net.NetworkInformation;
using System.Net.Sockets;
using SymeBex.SoldeNiaLive.Services;

namespace DravaFen.Features.Signalling
{
    public class NetworkStatsSelectionService
    {
        private readonly NetworkStatsService networkStats;
    }
}
