/*
 * Code-behind for a pan-and-tilt control that adds two bool dependency properties, ShowKeyboard
 * and ShowButtonsOnly, for markup and hosts to bind.
 */
using DravaFen.API.Interfaces;
using DravaFen.Features.RDI;
using DravaFen.MediaCaptureWizard;
using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Features.Rayfin;

/// <summary>
/// Interaction logic for PanAndTilt.xaml
/// </summary>
public partial class PanAndTilt : UserControl
{
    /// <summary>
    /// Registered without metadata, so both default to false, bind one-way unless the binding asks
    /// for two-way, and run no change callback.
    /// </summary>
    public static readonly DependencyProperty ShowButtonsOnlyProperty = DependencyProperty.Register(nameof(ShowButtonsOnly), typeof(bool), typeof(PanAndTilt));
    public static readonly DependencyProperty ShowKeyboardProperty = DependencyProperty.Register(nameof(ShowKeyboard), typeof(bool), typeof(PanAndTilt));

    public PanAndTilt()
    {
        InitializeComponent();
    }

    public bool ShowKeyboard { get => (bool)GetValue(ShowKeyboardProperty); set => SetValue(ShowKeyboardProperty, value); }
    public bool ShowButtonsOnly { get => (bool)GetValue(ShowButtonsOnlyProperty); set => SetValue(ShowButtonsOnlyProperty, value); }
}
