// Stand-in for MPLATFORMLib, part of the COM video SDK's libraries, which no registry serves.
namespace MPLATFORMLib
{
    /// <summary>
    /// A source or sink of the SDK that is started on a device and closed. The stand-in keeps the
    /// device it was set to and whether it runs; no video passes.
    /// </summary>
    public interface IMObject
    {
        void DeviceSet(string type, string name, string parameters);

        void ObjectStart(object source);

        void ObjectClose();
    }

    /// <summary>
    /// The state that each of the SDK's objects keeps.
    /// </summary>
    public abstract class MObject : IMObject
    {
        /// <summary>
        /// The device that the object was last set to: its type, name and parameters.
        /// </summary>
        public (string Type, string Name, string Parameters) Device { get; private set; }

        public bool IsStarted { get; private set; }

        public void DeviceSet(string type, string name, string parameters)
        {
            Device = (type, name, parameters);
        }

        public void ObjectStart(object source)
        {
            IsStarted = true;
        }

        public void ObjectClose()
        {
            IsStarted = false;
        }
    }

    /// <summary>
    /// An object that plugins, such as a character generator, draw onto.
    /// </summary>
    public interface IMPlugins
    {
        void PluginsAdd(object plugin, int index);

        void PluginsRemove(object plugin);
    }

    /// <summary>
    /// The SDK's file (and network stream) source.
    /// </summary>
    public class MFileClass : MObject
    {
    }

    /// <summary>
    /// The SDK's live source. The stand-in receives nothing; it reports the timecodes that its
    /// owner gives it.
    /// </summary>
    public class MLiveClass : MObject
    {
        /// <summary>
        /// Raised with the timecode of each frame.
        /// </summary>
        public event EventHandler<DateTime> TimecodeReceived;

        public void ReceiveTimecode(DateTime timecode) => TimecodeReceived?.Invoke(this, timecode);
    }

    /// <summary>
    /// The SDK's mixer. The stand-in keeps its plugins, and reports a processed frame each time
    /// its owner hands it one; no video is mixed.
    /// </summary>
    public class MMixerClass : MObject, IMPlugins
    {
        private readonly List<object> plugins = new List<object>();

        /// <summary>
        /// Raised after each frame that the mixer processed.
        /// </summary>
        public event EventHandler FrameProcessed;

        public IReadOnlyList<object> Plugins => plugins;

        public void PluginsAdd(object plugin, int index) => plugins.Insert(Math.Min(index, plugins.Count), plugin);

        public void PluginsRemove(object plugin) => plugins.Remove(plugin);

        public void ProcessFrame() => FrameProcessed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// The SDK's playlist, a source that plays items in turn. The stand-in plays nothing, so its
    /// name is not kept.
    /// </summary>
    public class MPlaylistClass : MObject
    {
        public void ObjectNameSet(string name)
        {
        }
    }

    public class MRendererClass : MObject
    {
    }

    /// <summary>
    /// The SDK's writer: encodes a source to a file or a stream. The stand-in keeps where it
    /// writes and whether it writes; nothing is encoded.
    /// </summary>
    public class MWriterClass : MObject
    {
        public string Path { get; private set; }

        public string Encoder { get; private set; }

        public string RTSPPort { get; private set; }

        public bool IsWriting { get; private set; }

        public void Init(string path, string encoder, int flags)
        {
            Path = path;
            Encoder = encoder;
        }

        public void AddRTSPStreaming(string port)
        {
            RTSPPort = port;
        }

        public void Start(double framerate, int flags, int width, int height, decimal[] size)
        {
            IsWriting = true;
        }

        public void Stop()
        {
            IsWriting = false;
        }
    }

    public enum eMFCC
    {
    }

    public enum eMVideoFormat
    {
    }
}
