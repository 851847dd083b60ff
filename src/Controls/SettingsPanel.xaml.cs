/*
 * Code-behind for a user control that registers a Header string dependency property with an
 * empty-string default and declares a Header CLR property.
 */
using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Controls
{
    /// <summary>
    /// Interaktionslogik für SettingsPanel.xaml
    /// </summary>
    public partial class SettingsPanel : UserControl
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(string), typeof(SettingsPanel), new PropertyMetadata(""));

        public string Header
        {
            get;
            set;
        }

    }
}
