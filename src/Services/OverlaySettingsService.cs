using SymeBex.SoldeNiaLive.Services;

using SoldeNia.Core.Desktop.Messaging.Interfaces;

namespace DravaFen.Services
{
    /// <summary>
    /// Holds no state or members in this part.
    /// </summary>
    public class OverlaySettingsService
    {
    }
}
