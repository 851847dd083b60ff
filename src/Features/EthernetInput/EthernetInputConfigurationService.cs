/*
 * Setting, stored under an integer primary key, that holds named presets, each pairing a buffer
 * string with a low-latency properties string, and exposes the chosen preset's name read-only for
 * binding.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SoldeNia.Standard.Interfaces;
using SymeBex.Attributes;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Controls;

namespace DravaFen.Features.EthernetInput;

[Obfuscation(Exclude = true)]
public class EthernetInputConfigurationService : ObservableObject, ISetting
{
    private readonly EthernetInputVM ethernetInputVM;

    private RelayCommand<SelectionChangedEventArgs> applyPresetCmd;
    private string selectedPreset;
    [PrimaryKey]
    public int Id { get; set; }
    /// <summary>
    /// JsonIgnore keeps the preset table out of the serialized setting, so presets are not saved or
    /// restored with it.
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    public Dictionary<string, (string Buffer, string LowLatencyProperties)> Presets { get; }
    public string SelectedPreset => selectedPreset;
}
