/*
 * Defines a header control that pairs a string Header with a Geometry Icon and a Thickness Margin,
 * each registered as a dependency property on IconHeader alongside a CLR property of the same
 * name.
 */
using System.IO.Compression;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls.Primitives;

namespace DravaFen.Controls;

/// <summary>
/// Interaction logic for IconHeader.xaml
/// </summary>
public partial class IconHeader : UserControl
{
    /// <summary>
    /// Registered with an empty-string default, so a Header that was never set reads back from the
    /// property system as empty, not null.
    /// </summary>
    public static readonly DependencyProperty HeaderProperty =
        DependencyProperty.Register(nameof(Header), typeof(string), 
            typeof(IconHeader), new PropertyMetadata(string.Empty));
    public static readonly DependencyProperty IconProperty =
        DependencyProperty.Register(nameof(Icon), typeof(Geometry), 
            typeof(IconHeader));
    public static readonly DependencyProperty MarginProperty
        = DependencyProperty.Register(nameof(Margin),
            typeof(Thickness), typeof(IconHeader));
    public string Header
    {
        get;
        set;
    }
    public Geometry Icon
    {
        get;
        set;
    }
    public Thickness Margin
    {
        get;
        set;
    }
}
