/*
 * Adds a read-only Name, backed by a private field, to an observable serial communicator.
 */
using SoldeNia.Core.Desktop.Communicators;
using System.IO.Ports;
using System.Reflection;

namespace DravaFen.Features.Data;

[Obfuscation(Exclude = true)]
public class NamedSerialCommunicator : SoldeNiaObservableSerial
{
    private string name;
    public string Name => name;
}
