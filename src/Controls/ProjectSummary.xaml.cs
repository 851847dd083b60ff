/*
 * Declares a project summary control with one bool dependency property, OpensFolder, registered on
 * ProjectSummary next to a CLR property of the same name.
 */
using System.Windows.Controls;
using System.Windows;
using Newtonsoft.Json;
using SymeBex.Attributes;
using SoldeNia.Standard.Models;
using GalaSoft.MvvmLight.Command;
using SoldeNia.Standard.Interfaces;
using SoldeNia.Core.Models;
using DravaFen.Factories;
using SoldeNia.Core.Interfaces;
using Newtonsoft.Json.Linq;
using DravaFen.Services;
using System.Windows.Threading;
using SymeBex.Factories;

namespace DravaFen.Controls;

/// <summary>
/// Interaction logic for ProjectSummary.xaml
/// </summary>
public partial class ProjectSummary : UserControl
{
    /// <summary>
    /// The false default in the metadata is what the property system returns until a binding or
    /// setter supplies a value.
    /// </summary>
    public static readonly DependencyProperty OpensFolderProperty =
        DependencyProperty.Register(nameof(OpensFolder), 
            typeof(bool), typeof(ProjectSummary), new PropertyMetadata(false));

    public bool OpensFolder
    {
        get;
        set;
    }
}
