/*
 * Holds a dispatcher, a set of Nexus TCP servers and a composite time source.
 */
using SoldeNia.Core;
using SymeBex.Interfaces;
using System.Collections.Generic;

namespace DravaFen.Features.Nexus;

public class NexusTimeSourceSelectionService
{
    private readonly IDispatcher dispatcher;
    private readonly IEnumerable<NexusTCPServer> nexusTCPServers;
    private readonly CompositeTimeSource timeSource;
}
