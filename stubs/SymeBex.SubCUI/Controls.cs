// Stand-in for SymeBex.SubCUI.Controls, the maker's drag-and-snap controls, which no registry
// serves. DragHost is the panel that the grid view holds, here a plain panel.
using System.Windows.Controls;

namespace SymeBex.SubCUI.Controls
{
    public class DragHost : Canvas
    {
    }

    public class SnapItem
    {
    }
}
