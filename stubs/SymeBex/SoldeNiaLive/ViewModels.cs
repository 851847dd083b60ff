// Stand-in for SymeBex.SoldeNiaLive.ViewModels, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.SoldeNiaLive.ViewModels
{
    public class CaptureSourceVM
    {
    }

    public class DetectedVideoVM
    {
    }

    public class LiveSourceVM
    {
    }

    public class PreviewVM
    {
    }

    public class RayfinCameraControlVM
    {
    }
}
