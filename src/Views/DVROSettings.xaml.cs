using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QRCoder;
using SoldeNia.Core.Desktop.Messaging;
using SoldeNia.Standard.Enum;
using DravaFen.ViewModels;
using SymeBex.Attributes;
using SymeBex.DVR.Features.Encoding;
using SymeBex.Extensions;
using SymeBex.Overlay;
using SymeBex.SoldeNiaLive.ViewModels;

namespace DravaFen.Views;

public partial class DVROSettings : UserControl
{
}
