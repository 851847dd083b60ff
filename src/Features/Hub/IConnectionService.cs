namespace DravaFen.Features.Hub;

/// <summary>
/// A connection to the hub, which reports when it connects and disconnects.
/// </summary>
public interface IConnectionService
{
    bool IsConnected { get; }

    event EventHandler<bool> IsConnectedChanged;
}
