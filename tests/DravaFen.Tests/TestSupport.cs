using System.Drawing;
using DravaFen.Features.DataSync;
using SoldeNia.Standard.Enum;
using Xunit;
using System.Net;
using System.Net.Sockets;
using DravaFen.Features.Rayfin;
using RayfinCamera;
using SoldeNia.Core.Interfaces;
using SymeBex.Interfaces;

namespace DravaFen.Tests;

/// <summary>
/// Runs dispatched work at once, on the caller's thread.
/// </summary>
public class ImmediateDispatcher : IDispatcher
{
    public bool HasShutdownStarted => false;

    public Task DispatchAsync(Action action)
    {
        action();
        return Task.CompletedTask;
    }

    public Task DispatchAsync(Func<Task> action) => action();
}

/// <summary>
/// The local clock as a time source.
/// </summary>
public class LocalClock : ITimeSourceService
{
    public DateTime Now() => DateTime.Now;
}

/// <summary>
/// A camera stand-in on a free loopback port, and the camera setting that points at it.
/// </summary>
public sealed class Camera : IDisposable
{
    public Camera()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        Address = $"127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}";
        probe.Stop();
        StandIn = new RayfinCameraStandIn(Address);
        IPService = new RayfinIPService { IPAddress = Address };
    }

    public string Address { get; }

    public RayfinCameraStandIn StandIn { get; }

    public RayfinIPService IPService { get; }

    public RestHelper Rest => new RestHelper(IPService);

    public void Dispose() => StandIn.Dispose();
}

public static class Wait
{
    /// <summary>
    /// Waits up to ten seconds for the condition, and fails the test if it never holds.
    /// </summary>
    public static async Task Until(Func<bool> condition)
    {
        for (var i = 0; i < 200 && !condition(); i++)
        {
            await Task.Delay(50);
        }
        Assert.True(condition());
    }
}

/// <summary>
/// A data stream input that connects when its owner says so, and counts its starts.
/// </summary>
public class StreamInput : IDataStreamInput
{
    public int Starts { get; private set; }

    public TransmissionTypes TransmissionType => TransmissionTypes.SRT;

    public bool IsDataEmbedded { get; set; }

    public int EmbeddedDataFrequency { get; set; }

    public event EventHandler Connected;

    public event EventHandler Disconnected;

    public void Connect() => Connected?.Invoke(this, EventArgs.Empty);

    public void Disconnect() => Disconnected?.Invoke(this, EventArgs.Empty);

    public void SetName(string name)
    {
    }

    public void LockResolution(Size resolution)
    {
    }

    public string GetAddress() => null;

    public Task StopAsync() => Task.CompletedTask;

    public Task RestartInput() => Task.CompletedTask;

    public Task StartAsync(string address)
    {
        Starts++;
        return Task.CompletedTask;
    }
}
