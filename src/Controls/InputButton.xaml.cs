/*
 * Exposes the Input button of a user control to other code in the assembly through an internal
 * field, beside handlers for data-context changes and for frame grabs that name a file.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using SoldeNia.Core.Interfaces;
using DravaFen.ViewModels;
using SymeBex.Interfaces;
using SymeBex.Services;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using SymeBex.SoldeNiaLive.Services;
using SymeBex.SoldeNiaLive.ViewModels;

namespace DravaFen.Controls;

/// <summary>
/// Interaction logic for InputButton.xaml
/// </summary>
public partial class InputButton : UserControl
{
    internal System.Windows.Controls.Button Input;

    private void InputButton_DataContextChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
    {
    }

    private void InputButton_FrameGrabTaken(object sender, string file)
    {
    }
}
