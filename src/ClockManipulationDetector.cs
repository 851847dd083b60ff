using DravaFen.Application;
using SymeBex;

namespace DravaFen
{
    /// <summary>
    /// Detects clock manipulation
    /// </summary>
    class ClockManipulationDetector
    {
    }
}
