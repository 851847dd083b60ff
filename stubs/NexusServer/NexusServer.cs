// Stand-in for NexusServer, part of the NexusServer library, which no registry serves.
namespace NexusServer
{
    /// <summary>
    /// Draws the overlay fields that Nexus sends.
    /// </summary>
    public interface INexusOverlay
    {
        void SetOverlayFields(IEnumerable<OverlayField> fields);
    }

    public class Layout
    {
    }

    public class OverlayField
    {
    }
}
