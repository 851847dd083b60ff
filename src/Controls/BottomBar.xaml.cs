/*
 * Exposes the StartStreaming, StartStreamingOneTime and StartStreamingEdge buttons and the
 * Column2Sizer grid of a bottom bar to other code in the assembly as internal fields.
 */
using GalaSoft.MvvmLight;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace DravaFen.Controls;

/// <summary>
/// Interaction logic for BottomBar.xaml
/// </summary>
public partial class BottomBar : UserControl
{
    internal System.Windows.Controls.Button StartStreaming;

    internal System.Windows.Controls.Button StartStreamingOneTime;

    internal System.Windows.Controls.Button StartStreamingEdge;

    internal System.Windows.Controls.Grid Column2Sizer;
}
