/*
 * Adds a read-only Name to a UDP broadcast listener.
 */
using SoldeNia.Core.Desktop.Communicators;

namespace DravaFen.Features.Data;

public class NamedUDPBroadcastListener : SubCUDPBroadcastListener
{
    private string name;
    public string Name => name;
}
