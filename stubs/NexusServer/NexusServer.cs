// Stand-in for NexusServer, part of the NexusServer library, which no registry serves.
namespace NexusServer
{
    public interface INexusOverlay
    {
    }

    public class Layout
    {
    }

    public class OverlayField
    {
    }
}
