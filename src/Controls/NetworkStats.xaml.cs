/*
 * Registers a string Server dependency property on a network statistics control next to a Server
 * CLR property; with no metadata given, the property system's value starts as null.
 */
using DravaFen.Features.Channels;
using DravaFen.Services;
using SymeBex.SoldeNiaLive.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Controls;

/// <summary>
/// Interaction logic for NetworkStats.xaml
/// </summary>
public partial class NetworkStats : UserControl
{
    public static readonly DependencyProperty ServerProperty =
        DependencyProperty.Register(nameof(Server), typeof(string),
            typeof(NetworkStats));
    public string Server
    {
        get;
        set;
    }
}
