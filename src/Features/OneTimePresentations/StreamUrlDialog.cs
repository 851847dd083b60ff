using System.Windows;
using System.Windows.Controls;
using SoldeNia.Core.Interfaces;
using SoldeNia.Standard.Enum;
using SoldeNia.Standard.Models;
using DravaFen.ViewModels;

namespace DravaFen.Features.OneTimePresentations;

/// <summary>
/// Interaction logic for StreamUrlDialog.xaml
/// </summary>
public partial class StreamUrlDialog : UserControl
{
}
