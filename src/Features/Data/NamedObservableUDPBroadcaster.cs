/*
 * Adds a read-only Name to an observable UDP broadcaster; the parameterless constructor passes 0
 * to the base constructor.
 */
using SoldeNia.Core.Desktop.Communicators;
using System.Reflection;
using System.Text.Json.Serialization;

namespace DravaFen.Features.Data;

[Obfuscation(Exclude = true)]
public class NamedObservableUDPBroadcaster : ObservableUDPBroadcaster
{
    private string name;

    public string Name => name;

    public NamedObservableUDPBroadcaster() : base(0)
    {

    }
}
