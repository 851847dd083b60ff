/*
 * A data-routing endpoint that is both a sender-receiver and a string receiver; its text form is
 * "Data Routing", its SendAsync completes at once without sending, and Delay is read-only.
 */
using GalaSoft.MvvmLight;
using SoldeNia.Core;
using SymeBex.Communicators.DataTypes;
using SymeBex.Communicators.Interfaces;
using System.Threading.Tasks;

namespace DravaFen.Features.DataRouting;

public class SignalRReceivingService : ObservableObject, ISenderReceiver<CommunicationData>, IReceiver<string>
{
    private int delay;

    public int Delay => delay;

    public event EventHandler<string> DataReceived;
    public event EventHandler<string> Received;

    public override string ToString()
    {
        return "Data Routing";
    }
    public Task SendAsync(CommunicationData data)
    {
        return Task.CompletedTask;
    }
}
