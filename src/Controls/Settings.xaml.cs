using System.IO.Compression;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Threading;
using GalaSoft.MvvmLight;
using SoldeNia.Inspector;
using Newtonsoft.Json;
using static System.Runtime.InteropServices.JavaScript.JSType;
using SoldeNia.Core.Features;
using SoldeNia.Core.Interfaces;
using SymeBex.Interfaces;
using SoldeNia.Core.Models;
using System.Windows.Controls.Primitives;

namespace DravaFen.Controls;

/// <summary>
/// Interaction logic for Settings.xaml
/// </summary>
public partial class Settings : UserControl
{
}
