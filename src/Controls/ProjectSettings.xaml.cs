/*
 * Declares a settings control with a Title dependency property that defaults to an empty string,
 * and exposes its InspectionNameTextBox to assembly code through an internal field.
 */
using System.IO.Compression;
using System.Windows.Controls;
using System.Windows;

namespace DravaFen.Controls;

/// <summary>
/// Interaction logic for ProjectSettings.xaml
/// </summary>
public partial class ProjectSettings : UserControl
{
    public static readonly DependencyProperty TitleProperty =
        DependencyProperty.Register(nameof(Title), typeof(string), 
            typeof(ProjectSettings), new PropertyMetadata(string.Empty));

    private int lastCaretIndex;
    private System.Windows.Controls.TextBox lastFocus;

    internal System.Windows.Controls.TextBox InspectionNameTextBox;

    public string Title
    {
        get;
        set;
    }
}
