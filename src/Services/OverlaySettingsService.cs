using SymeBex.SoldeNiaLive.Services;

using SoldeNia.Core.Desktop.Messaging.Interfaces;

namespace DravaFen.Services
{
    /// <summary>
    /// Holds no state or members.
    /// </summary>
    public class OverlaySettingsService
    {
    }
}
