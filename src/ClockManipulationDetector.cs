using DravaFen.Application;
using SymeBex;
using SymeBex.Tools;

namespace DravaFen
{
    /// <summary>
    /// Detects clock manipulation
    /// </summary>
    class ClockManipulationDetector
    {
    }
}
