/*
 * Offers a Sources dependency property holding an observable collection of edge sources. It
 * defaults to null, so a host must set or bind it before the control has any sources.
 */
using SoldeNia.Core.Desktop;
using SoldeNia.Standard;
using SoldeNia.Standard.Attributes;
using DravaFen.Features.DataSync;
using DravaFen.ViewModels;
using SymeBex.SoldeNiaLive.Interfaces;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Features.Edge
{
    /// <summary>
    /// Interaction logic for EdgeInput.xaml
    /// </summary>
    public class EdgeInput : UserControl
    {
        /// <summary>
        /// The owner type is EdgeInput and the name comes from nameof, so XAML bindings to Sources
        /// resolve to this registration.
        /// </summary>
        public static readonly DependencyProperty SourcesProperty =
            DependencyProperty.Register(nameof(Sources), typeof(ObservableCollection<EdgeSource>), typeof(EdgeInput), new PropertyMetadata(null));
        public ObservableCollection<EdgeSource> Sources { get => (ObservableCollection<EdgeSource>)GetValue(SourcesProperty); set => SetValue(SourcesProperty, value); }

    }
}
