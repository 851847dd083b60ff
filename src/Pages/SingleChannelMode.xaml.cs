using System.Runtime.ConstrainedExecution;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using GalaSoft.MvvmLight.CommandWpf;
using Microsoft.Extensions.Hosting;
using Microsoft.Win32;
using SoldeNia.Core.Desktop.Controls.ValueConverters;
using SoldeNia.Core.Desktop.Features.File;
using SoldeNia.Core.Desktop.Features.Scaling;
using SoldeNia.Core.Desktop.Features.UI;
using SoldeNia.Standard.Interfaces;
using DravaFen.Features.Channels;
using DravaFen.Features.DataSync;
using DravaFen.Features.Input;
using DravaFen.Features.Media;
using DravaFen.Features.Output;
using DravaFen.Features.Output.Preview;
using DravaFen.Features.RtspServer;
using DravaFen.Features.Settings;
using DravaFen.Views;
using SymeBex.ApplicationState;
using SymeBex.Containers;
using SymeBex.DVR.Features.Encoding;
using SymeBex.Extensions;
using SymeBex.Infrastructure;
using SymeBex.Interfaces;
using SymeBex.SoldeNiaLive.Features.Channels;
using SymeBex.SoldeNiaLive.Features.Scaling;
using SymeBex.SubCUI.Settings;
using SymeBex.Synchronization;
using SymeBex.Validation;
using Color = System.Windows.Media.Color;
using GalaSoft.MvvmLight.Command;
using SymeBex.Controls.Animation;
using System.Windows.Media.Animation;

namespace DravaFen.Pages;

public partial class SingleChannelMode : UserControl
{
}
