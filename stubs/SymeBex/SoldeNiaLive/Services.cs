// Stand-in for SymeBex.SoldeNiaLive.Services, part of the maker's SymeBex libraries, which no registry serves.
using SymeBex.SoldeNiaLive.Interfaces;

namespace SymeBex.SoldeNiaLive.Services
{
    /// <summary>
    /// Finds the ONVIF cameras whose names contain a filter. Finding devices on a network is not
    /// rebuilt: the stand-in knows the cameras announced to it.
    /// </summary>
    public class FilteredOnvifCameraService : OnvifCameraService
    {
        private readonly List<IOnvifCamera> announced = new List<IOnvifCamera>();
        private readonly string nameFilter;

        public FilteredOnvifCameraService(string nameFilter)
        {
            this.nameFilter = nameFilter;
        }

        /// <summary>
        /// The cameras last found, as the owner keeps them.
        /// </summary>
        public IReadOnlyList<IOnvifCamera> AvailableCameras { get; set; }

        public void Announce(IOnvifCamera camera) => announced.Add(camera);

        /// <summary>
        /// A camera announced by its name.
        /// </summary>
        public class OnvifCamera(string name) : IOnvifCamera
        {
            public string Name => name;
        }

        public IReadOnlyList<IOnvifCamera> FindCameras() => announced.Where(c => c.Name.Contains(nameFilter)).ToList();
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

    /// <summary>
    /// Watches an input. The stand-in watches nothing; it keeps whether it runs.
    /// </summary>
    public class InputMonitorService
    {
        public bool IsStarted { get; private set; }

        public void Start() => IsStarted = true;
    }

    /// <summary>
    /// Counts what a channel receives over the network.
    /// </summary>
    public class NetworkStatsService
    {
        public int Frames { get; private set; }

        public long Bytes { get; private set; }

        public void AddFrame(int bytes)
        {
            Frames++;
            Bytes += bytes;
        }
    }

    public class OnvifCameraService
    {
    }

    /// <summary>
    /// Shows that the program is busy.
    /// </summary>
    public class ProgressService
    {
        public bool IsBusy { get; set; }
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

    /// <summary>
    /// Groups the sources that outputs can take, as the settings keep them.
    /// </summary>
    public class SourceGroupManagementService
    {
        public SourceGroupManagementService(SymeBex.Settings.Interfaces.ISettingsService settings)
        {
            Settings = settings;
        }

        public SymeBex.Settings.Interfaces.ISettingsService Settings { get; }
    }

    /// <summary>
    /// Shows the program's state on the task bar. The stand-in shows nothing.
    /// </summary>
    public class TaskBarService
    {
    }

    /// <summary>
    /// Keeps the video SDK's licence proxy for the streams that run under it. Licensing is not
    /// rebuilt: the stand-in does nothing with the proxy.
    /// </summary>
    public class AutoMLProxyService
    {
        public AutoMLProxyService(MLPROXYLib.CoMLProxyClass proxy)
        {
        }
    }
}
