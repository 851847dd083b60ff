using DravaFen.Services;
using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Features.AudioInput;

/// <summary>
/// Interaction logic for AudioInput.xaml
/// </summary>
public partial class AudioInput : UserControl
{
    /// <summary>
    /// Creates the controls declared in the XAML.
    /// </summary>
    public AudioInput()
    {
        InitializeComponent();
    }
}
