/*
 * Holds one channel's name and its start-on-startup choice as a setting with an Id primary key;
 * the channel service reads StartChannelOnStartup when choosing which channels to watch after
 * start-up.
 */
using GalaSoft.MvvmLight;
using Newtonsoft.Json;
using SoldeNia.Core;
using SoldeNia.Standard;
using SoldeNia.Standard.Interfaces;
using DravaFen.Services;
using SymeBex.Attributes;
using SymeBex.SoldeNiaLive.Models;
using SymeBex.SoldeNiaLive.ViewModels;
using System.Reflection;
using System.Timers;
using System.Windows.Controls;
using System.Windows.Threading;
using SymeBex.Settings;

namespace DravaFen.Features.Channels;

[Obfuscation(Exclude = true)]
public class ChannelNameVM : ObservableObject, ISetting, IId
{
    private string channelName;

    public string ChannelName => channelName;

    [PrimaryKey]
    public int Id { get; set; }

    private bool startChannelOnStartup;

    /// <summary>
    /// Whether the channel starts streaming by itself once its input runs after start-up.
    /// </summary>
    public bool StartChannelOnStartup
    {
        get => startChannelOnStartup;
        // Set raises PropertyChanged only when the value differs from the current one.
        set => Set(ref startChannelOnStartup, value);
    }
}
