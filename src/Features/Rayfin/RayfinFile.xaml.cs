using System.Windows;
using System.Windows.Controls;

namespace DravaFen.Features.Rayfin
{
    /// <summary>
    /// Interaction logic for RayfinFile.xaml
    /// </summary>
    public partial class RayfinFile : UserControl
    {
        /// <summary>
        /// Registered for binding; the CLR wrapper below reads and writes it.
        /// </summary>
        public static readonly DependencyProperty CanChangeRecordProperty = DependencyProperty
            .Register(nameof(CanChangeRecord), typeof(bool), typeof(RayfinFile));

        public bool CanChangeRecord { get => (bool)GetValue(CanChangeRecordProperty); set => SetValue(CanChangeRecordProperty, value); }
    }
}
