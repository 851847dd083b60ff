using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QRCoder;
using SoldeNia.Core.Desktop.Extensions;
using SoldeNia.Core.Desktop.Features.File;
using SoldeNia.Core.Desktop.Features.UI;
using SoldeNia.Core.Desktop.Interfaces;
using SoldeNia.Core.Desktop.Messaging;
using SoldeNia.Standard.Enum;
using DravaFen.Features.Media;
using DravaFen.Features.TranscoderProfiles;
using DravaFen.ViewModels;
using SymeBex.Anonymize;
using SymeBex.Attributes;
using SymeBex.Containers;
using SymeBex.DVR.Features.ClosedCaptioning;
using SymeBex.DVR.Features.Encoding;
using SymeBex.Encryption;
using SymeBex.EventArguments;
using SymeBex.Extensions;
using SymeBex.Overlay;
using SymeBex.Secret;
using SymeBex.SoldeNiaLive.Encoding;
using SymeBex.SoldeNiaLive.Features.Channels;
using SymeBex.SoldeNiaLive.Features.Output;
using SymeBex.SoldeNiaLive.Features.Scaling;
using SymeBex.SoldeNiaLive.ViewModels;
using SymeBex.SubCUI.Settings;
using SymeBex.Validation;

namespace DravaFen.Views;

public partial class DVROSettings : UserControl
{
}
