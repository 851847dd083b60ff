/*
 * Lists the resolutions, frame rates and bit rates on offer, each as a read-only sequence.
 */
using SoldeNia.Standard.Models;
using System.Collections.Generic;
using System.Drawing;

namespace DravaFen.Features.Output
{
    public interface IStreamConfiguration
    {
        IEnumerable<Size> Resolutions { get; }
        IEnumerable<double> FrameRates { get; }
        IEnumerable<int> BitRates { get; }
    }

}
