/*
 * Presents a live audio source to the view, with level, gain, input choice, mute and started state
 * as read-only properties changed only through change notification. The constructor keeps the
 * source and dispatcher and builds the stop command. Executing it calls Stop, which stops the
 * source first and then marks IsStarted false so bound views update. Commands are left out of
 * JSON, and Id is marked as the primary key.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Newtonsoft.Json;
using SoldeNia.Core;
using SoldeNia.Core.Features;
using SoldeNia.Core.Interfaces;
using SoldeNia.Core.Models;
using SoldeNia.Inspector.WPF.UI;
using SoldeNia.Standard;
using SoldeNia.Standard.Interfaces;
using DravaFen.Features.Clients;
using DravaFen.Features.Cloud;
using DravaFen.Features.ClientIO;
using DravaFen.ViewModels;
using SymeBex.Attributes;
using SymeBex.Interfaces;
using SymeBex.Services;
using SymeBex.SoldeNiaLive.Models;
using SymeBex.SoldeNiaLive.ViewModels;
using System.Collections.ObjectModel;
using System.IO.Ports;
using System.Timers;
using System.Reflection;
using System.Windows.Controls;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Services;

namespace DravaFen.Features.AudioInput;

[Obfuscation(Exclude = true)]
public partial class AudioInputVM : ObservableObject, ISetting, IId
{
    private readonly SoldeNiaLiveSource audioInput;
    private readonly IDispatcher dispatcher;
    private int audioGain;
    private double audioLevel;
    private string input;
    private bool isMuted;
    private bool? isStarted;
    private RelayCommand muteCmd;
    private int previousGain;
    private RelayCommand startCmd;
    private RelayCommand stopCmd;

    public double AudioLevel => audioLevel;
    public int AudioGain => audioGain;
    public bool? IsStarted => isStarted;
    [JsonIgnore]
    public RelayCommand StartCmd { get; }
    [JsonIgnore]
    public ObservableCollection<string> Inputs { get; }
    public string Input => input;
    [JsonIgnore]
    public RelayCommand MuteCmd { get; }
    public bool IsMuted => isMuted;
    [JsonIgnore]
    public RelayCommand StopCmd
    {
        get;
    }

    [PrimaryKey]
    public int Id { get; set; }

    /// <summary>
    /// Controls the live audio source.
    /// </summary>
    public AudioInputVM(SoldeNiaLiveSource audioInput, IDispatcher dispatcher)
    {
        this.audioInput = audioInput;
        this.dispatcher = dispatcher;
        // The command is kept both in the backing field and in the get-only StopCmd property,
        // which can only be assigned here.
        StopCmd = stopCmd = new RelayCommand(ExecuteStop);
    }

    /// <summary>
    /// Stops the live audio source.
    /// </summary>
    private void Stop()
    {
        audioInput.Stop();
        // Set is given the property name because IsStarted has no setter; it raises
        // PropertyChanged only when the value changes, for instance from null or true to false.
        Set(nameof(IsStarted), ref isStarted, false);
    }

    private void ExecuteStop()
    {
        Stop();
    }
}
