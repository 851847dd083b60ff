/*
 * Adds a read-only Name to an observable UDP communicator.
 */
using SoldeNia.Core.Desktop.Communicators;
using System.Reflection;

namespace DravaFen.Features.Data;

[Obfuscation(Exclude = true)]
public class NamedUDPCommunicator : SoldeNiaObservableUDP
{
    private string name;

    public string Name => name;
}
