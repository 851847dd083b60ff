/*
 * A sender-receiver whose text form is "Presentation Data"; SendAsync returns a completed task
 * without sending, and the last received text is kept in a field.
 */
using SymeBex.Communicators.DataTypes;
using SymeBex.Communicators.Interfaces;
using System.Reflection;

namespace DravaFen.Features.DataSync;

[Obfuscation(Exclude = true)]
public class CompositeDataReceiver : ISenderReceiver<CommunicationData>
{
    private string lastReceived;

    public event EventHandler<string> DataReceived;

    public Task SendAsync(CommunicationData data) => Task.CompletedTask;

    public override string ToString()
    {
        return "Presentation Data";
    }
}
