// Stand-in for SymeBex.SubCUI's DragHost, the maker's drag-and-snap panel that the grid view
// holds. The real control is not served; this is a plain panel so that the view can be built.
using System.Windows.Controls;

namespace SymeBex.SubCUI.Controls
{
    public class DragHost : Canvas
    {
    }
}
