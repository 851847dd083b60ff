using System.Windows;
using System.Windows.Controls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DravaFen.Views;

public partial class AccessCodeEntry : UserControl
{
}
