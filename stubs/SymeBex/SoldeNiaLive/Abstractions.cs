// Stand-in for SymeBex.SoldeNiaLive.Abstractions, part of the maker's SymeBex libraries, which no
// registry serves. Capturing windows is not rebuilt: the grabbers keep nothing.
using SymeBex.SoldeNiaLive.Interfaces;

namespace SymeBex.SoldeNiaLive.Abstractions
{
    /// <summary>
    /// Grabs the frames of a window.
    /// </summary>
    public class SpringDynamicsGrabber
    {
    }

    /// <summary>
    /// Captures a window at a size, through a grabber.
    /// </summary>
    public class WindowGrabber : IWindowGrabber
    {
        public WindowGrabber(int width, int height, bool withCursor, SpringDynamicsGrabber grabber)
        {
        }
    }
}
