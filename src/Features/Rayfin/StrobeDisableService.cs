/*
 * Holds a read-only InputMonitorService and an LEDSettingsVM field that, not being read-only, can
 * be swapped after construction.
 */
using SymeBex.SoldeNiaLive.Services;
using System.Windows.Threading;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using System.Timers;
using Timer = System.Timers.Timer;

namespace DravaFen.Features.Rayfin;

public class StrobeDisableService
{
    private readonly InputMonitorService inputMonitorService;
    private LEDSettingsVM ledSettings;
}
