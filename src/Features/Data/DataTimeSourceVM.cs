using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Newtonsoft.Json;
using SoldeNia.Core;
using SoldeNia.Standard;
using SoldeNia.Standard.Interfaces;
using SymeBex.Attributes;
using SymeBex.Communicators.DataTypes;
using SymeBex.Communicators.Interfaces;
using SymeBex.Interfaces;
using SymeBex.ViewModels;
using System;
using System.Reflection;
using System.Timers;
using System.Windows.Controls;

namespace DravaFen.Features.Data;

/// <summary>
/// View model for a time source; serialized as a setting, identified by Id, with runtime-only
/// members marked JsonIgnore.
/// </summary>
[Obfuscation(Exclude = true)]
public class DataTimeSourceVM : ObservableObject, ISetting, IId
{
    /// <summary>
    /// The source whose received times feed LatestData.
    /// </summary>
    private readonly DataTimeSource timeSource;
    private ISenderReceiver<CommunicationData> selected;
    private DateTime latestData;
    private RelayCommand<SelectionChangedEventArgs> selectionChangedCmd;

    /// <summary>
    /// Runtime state only; excluded from the saved setting.
    /// </summary>
    [JsonIgnore]
    public DateTime LatestData
    {
        get => latestData;
        private set => Set(ref latestData, value);
    }
    [JsonIgnore]
    public DataIOCollectionVM InputCollection { get; }

    /// <summary>
    /// Shows the times that the time source receives.
    /// </summary>
    public DataTimeSourceVM(DataTimeSource timeSource)
    {
        this.timeSource = timeSource;
        timeSource.TimeReceived += OnTimeReceived;
    }
    [PrimaryKey]
    public int Id { get; set; }
    /// <summary>
    /// The first chosen data input becomes Selected, and the time source takes its times from it.
    /// </summary>
    [JsonIgnore]
    public RelayCommand<SelectionChangedEventArgs> SelectionChangedCmd => selectionChangedCmd ??= new RelayCommand<SelectionChangedEventArgs>(e =>
    {
        if (e.AddedItems.OfType<ISenderReceiver<CommunicationData>>().FirstOrDefault() is { } input)
        {
            Set(nameof(Selected), ref selected, input);
            timeSource.Select(input);
        }
    });
    public ISenderReceiver<CommunicationData> Selected => selected;

    /// <summary>
    /// Shows each time that the time source receives.
    /// </summary>
    private void OnTimeReceived(object sender, DateTime e)
    {
        LatestData = e;
    }
}
