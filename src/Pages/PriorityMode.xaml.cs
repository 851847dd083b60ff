using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.CommandWpf;
using SoldeNia.Core.Desktop.Features.Scaling;
using DravaFen.Features.Channels;
using DravaFen.Features.Media;
using DravaFen.Features.Output.Preview;
using DravaFen.ViewModels;
using SymeBex.Containers;
using SymeBex.DVR.Features.Encoding;
using SymeBex.Infrastructure;
using SymeBex.SoldeNiaLive.Features.Scaling;
using SymeBex.SubCUI.Settings;
using SymeBex.Validation;
using System.Windows.Media.Animation;
using SymeBex.Controls.Animation;

namespace DravaFen.Pages;

public partial class PriorityMode : UserControl
{
}
