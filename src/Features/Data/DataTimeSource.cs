using System.Globalization;
using SoldeNia.Core.Interfaces;
using SymeBex.Communicators.DataTypes;
using SymeBex.Communicators.Interfaces;

namespace DravaFen.Features.Data;

/// <summary>
/// A clock kept by the times that a data input sends: each piece of data that reads as a time
/// sets it.
/// </summary>
public class DataTimeSource : ITimeSourceService
{
    private ISenderReceiver<CommunicationData> input;
    private DateTime latestTime;
    private DateTime receivedAt;

    /// <summary>
    /// Keeps the times of the input selected from these.
    /// </summary>
    public DataTimeSource(IEnumerable<ISenderReceiver<CommunicationData>> inputs)
    {
        Inputs = inputs;
    }

    /// <summary>
    /// The inputs that the times can be taken from.
    /// </summary>
    public IEnumerable<ISenderReceiver<CommunicationData>> Inputs { get; }

    /// <summary>
    /// Raised with each time received from the input.
    /// </summary>
    public event EventHandler<DateTime> TimeReceived;

    /// <summary>
    /// Takes the times from this input from now on.
    /// </summary>
    public void Select(ISenderReceiver<CommunicationData> input)
    {
        if (this.input != null)
        {
            this.input.DataReceived -= Input_DataReceived;
        }
        this.input = input;
        input.DataReceived += Input_DataReceived;
    }

    /// <summary>
    /// The latest time received, moved on by the time passed since it came.
    /// </summary>
    public DateTime Now() => latestTime + (DateTime.Now - receivedAt);

    private void Input_DataReceived(object sender, string data)
    {
        if (DateTime.TryParse(data, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var time))
        {
            latestTime = time;
            receivedAt = DateTime.Now;
            TimeReceived?.Invoke(this, time);
        }
    }
}
