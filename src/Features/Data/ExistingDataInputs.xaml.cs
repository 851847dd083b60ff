using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Features.Data;

/// <summary>
/// Interaction logic for ExistingDataInputs.xaml
/// </summary>
public partial class ExistingDataInputs : UserControl
{
    /// <summary>
    /// Registered with an empty-string default, so a binding reads empty rather than null when
    /// nothing is set.
    /// </summary>
    public static readonly DependencyProperty IOProperty =
        DependencyProperty.Register(nameof(IO), typeof(string),
            typeof(ExistingDataInputs), new PropertyMetadata(string.Empty));
    /// <summary>
    /// Registered without metadata, so the default is false.
    /// </summary>
    public static readonly DependencyProperty ShowTitleProperty
        = DependencyProperty.Register(nameof(ShowTitle), typeof(bool),
            typeof(ExistingDataInputs));
    /// <summary>
    /// Reads and writes IOProperty, so bindings to IO and code setting IO see each other.
    /// </summary>
    public string IO
    {
        get => (string)GetValue(IOProperty);
        set => SetValue(IOProperty, value);
    }
    public bool ShowTitle
    {
        get => (bool)GetValue(ShowTitleProperty);
        set => SetValue(ShowTitleProperty, value);
    }
}
