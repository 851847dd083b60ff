// Stand-in for SymeBex.SoldeNiaLive.Services, part of the maker's SymeBex libraries, which no registry serves.
using SymeBex.SoldeNiaLive.Interfaces;

namespace SymeBex.SoldeNiaLive.Services
{
    public class FilteredOnvifCameraService
    {
    }

    public class ForegroundWindowService
    {
    }

    public interface IRTSPCamera
    {
    }

    public class InputConfigurationService
    {
    }

    public class InputMonitorService
    {
    }

    public class NetworkStatsService
    {
    }

    public class OnvifCameraService
    {
    }

    public class ProgressService
    {
    }

    /// <summary>
    /// Makes scaled copies of inputs. The stand-in's copy names the size and rate it stands for
    /// in its path; no video is scaled.
    /// </summary>
    public class VideoScalingService
    {
        private readonly List<IPreviewInput> scaledInputs = new List<IPreviewInput>();

        public IReadOnlyList<IPreviewInput> ScaledInputs => scaledInputs;

        public IPreviewInput CreateScaledInput(IPreviewInput input, System.Drawing.Size size, float framerate)
        {
            var scaled = new ScaledInput(input, $"{input.GetPath()}#{size.Width}x{size.Height}@{framerate}");
            scaledInputs.Add(scaled);
            return scaled;
        }

        public void DestroyScaledInput(IPreviewInput input)
        {
            scaledInputs.Remove(input);
        }

        private class ScaledInput(IPreviewInput source, string path) : IPreviewInput
        {
            public bool? IsStarted => source.IsStarted;

            public string GetPath() => path;
        }
    }
}
