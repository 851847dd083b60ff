using System.Windows;
using System.Windows.Controls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SymeBex.SubCUI.Settings;

namespace DravaFen.Views;

public partial class AccessCodeEntry : UserControl
{
}
