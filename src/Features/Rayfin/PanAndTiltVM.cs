/*
 * View model for a pan-and-tilt unit reached through RestHelper. When it is built with a poll
 * interval, it starts a timer whose ticks call GetState. GetState fetches api/pantilt and copies
 * pan, tilt and force into fields, raising change notifications through ObservableObject.Set.
 * DisableEndstops is settable and notifies; Id is marked as the primary key.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using SoldeNia.Standard.Interfaces;
using DravaFen.API.Interfaces;
using SymeBex.Attributes;
using System.Collections.Generic;
using System.Timers;
using System.Windows;
using Point = System.Windows.Point;

namespace DravaFen.Features.Rayfin;

[System.Reflection.Obfuscation(Exclude = true)]
public partial class PanAndTiltVM(RestHelper restHelper) : ObservableObject, ISetting, IId
{
    private readonly RestHelper restHelper = restHelper;
    private bool disableEndstops;
    private RelayCommand disableEndstopsCmd;
    private RelayCommand enableEndstopsCmd;
    private System.Windows.Point force;
    private bool invertTilt;
    private RelayCommand moveCmd;
    private int pan;
    /// <summary>
    /// Created and started only by the poll-interval constructor; the primary constructor leaves it
    /// null and nothing polls.
    /// </summary>
    private System.Timers.Timer pollTimer;
    private string rotationSelected;
    private RelayCommand stopAllCmd;
    private int tilt;

    public bool DisableEndstops
    {
        get => disableEndstops;
        set => Set(ref disableEndstops, value);
    }

    [PrimaryKey]
    public int Id { get; set; }

    public string SelectedRotation => rotationSelected;
    public bool InvertTilt => invertTilt;

    [Newtonsoft.Json.JsonIgnore]
    public List<string> RotationDegrees { get; }

    [Newtonsoft.Json.JsonIgnore]
    public RelayCommand EnableEndstopsCmd { get; }

    [Newtonsoft.Json.JsonIgnore]
    public RelayCommand DisableEndstopsCmd { get; }

    /// <summary>
    /// Polls the unit every pollInterval milliseconds.
    /// </summary>
    public PanAndTiltVM(RestHelper restHelper, double pollInterval) : this(restHelper)
    {
        pollTimer = new System.Timers.Timer(pollInterval);
        pollTimer.Elapsed += PollTimer_Elapsed;
        // System.Timers.Timer raises Elapsed on a thread-pool thread, so GetState and its property
        // notifications run off the UI thread.
        pollTimer.Start();
    }

    private void PollTimer_Elapsed(object sender, ElapsedEventArgs e)
    {
        GetState();
    }

    /// <summary>
    /// Reads the pan, tilt and force that the unit reports.
    /// </summary>
    private async void GetState()
    {
        // A null state skips all four reads through the null-conditional calls.
        var state = await restHelper.GetStateAsync("api/pantilt");
        state?.Read<int>("pan", v => Set(nameof(Pan), ref pan, v));
        state?.Read<int>("tilt", v => Set(nameof(Tilt), ref tilt, v));
        // forceX and forceY each rebuild the Point and keep the other axis from the current field,
        // so Force can notify up to twice per poll.
        state?.Read<double>("forceX", v => Set(nameof(Force), ref force, new Point(v, force.Y)));
        state?.Read<double>("forceY", v => Set(nameof(Force), ref force, new Point(force.X, v)));
    }

    [Newtonsoft.Json.JsonIgnore]
    public RelayCommand MoveCmd { get; }

    [Newtonsoft.Json.JsonIgnore]
    public int Pan => pan;

    [Newtonsoft.Json.JsonIgnore]
    public RelayCommand StopAllCmd { get; }

    private void EnableEndstops()
    {
        // Goes through the DisableEndstops setter so bindings are notified.
        DisableEndstops = false;
    }

    public Point Force => force;

    [Newtonsoft.Json.JsonIgnore]
    public int Tilt => tilt;
}
