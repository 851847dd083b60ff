// Stand-in for SymeBex.Services, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.Services
{
    /// <summary>
    /// Relays the data received from inputs to the outputs; keeps the latest.
    /// </summary>
    public class DataRelayService
    {
        public string LatestData { get; private set; }

        public void Relay(string data)
        {
            LatestData = data;
        }
    }

    public class RelaySender
    {
    }
}
