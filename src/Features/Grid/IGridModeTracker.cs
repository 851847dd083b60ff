/*
 * Exposes a single read-only IsActive flag for implementers to report.
 */
using System.Windows;
using System.Windows.Threading;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;

namespace DravaFen.Features.Grid
{
    public interface IGridModeTracker
    {
        bool IsActive { get; }
    }
}
