using System.Windows;
using System.Windows.Controls;
using SoldeNia.Core.Interfaces;
using SoldeNia.Standard.Enum;
using SoldeNia.Standard.Models;
using DravaFen.Environment;
using DravaFen.Features.OneTimePresentations;
using DravaFen.Helpers;
using DravaFen.Services.OneTimePresentations;
using DravaFen.ViewModels;
using SymeBex.Environment;

namespace DravaFen.Features.OneTimePresentations;

/// <summary>
/// Interaction logic for StreamUrlDialog.xaml
/// </summary>
public partial class StreamUrlDialog : UserControl
{
}
