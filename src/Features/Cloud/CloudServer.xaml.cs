/*
 * A user control for a cloud server; its constructor only loads the XAML layout through
 * InitializeComponent.
 */
using SoldeNia.Inspector.WPF.UI;
using DravaFen.Services;
using DravaFen.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Features.Cloud;

/// <summary>
/// Interaction logic for CloudServer.xaml
/// </summary>
public partial class CloudServer : UserControl
{
    public CloudServer()
    {
        InitializeComponent();
    }
}
