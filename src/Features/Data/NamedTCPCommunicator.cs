/*
 * Adds a read-only Name, backed by a private field, to an observable TCP client.
 */
using SoldeNia.Core.Desktop.Communicators;
using System.Net.Sockets;
using System.Reflection;

namespace DravaFen.Features.Data;

[Obfuscation(Exclude = true)]
public class NamedTCPCommunicator : SoldeNiaObservableTCPClient
{
    private string name;

    public string Name => name;
}
