using System.Runtime.ConstrainedExecution;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using GalaSoft.MvvmLight.CommandWpf;
using Microsoft.Extensions.Hosting;
using Microsoft.Win32;
using SoldeNia.Standard.Interfaces;
using DravaFen.Features.Channels;
using DravaFen.Features.DataSync;
using DravaFen.Features.Input;
using DravaFen.Features.Output;
using DravaFen.Views;
using SymeBex.DVR.Features.Encoding;
using SymeBex.Extensions;
using SymeBex.Interfaces;
using Color = System.Windows.Media.Color;
using GalaSoft.MvvmLight.Command;
using System.Windows.Media.Animation;

namespace DravaFen.Pages;

public partial class SingleChannelMode : UserControl
{
}
