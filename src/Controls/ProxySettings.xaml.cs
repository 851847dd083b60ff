using System.Windows.Controls;
using System.Windows;
using System.Windows.Threading;
using System.Net.Mail;

namespace DravaFen.Controls;

/// <summary>
/// Interaction logic for ProxySettings.xaml
/// </summary>
public partial class ProxySettings : UserControl
{
 }
