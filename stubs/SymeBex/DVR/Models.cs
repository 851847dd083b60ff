// Stand-in for SymeBex.DVR.Models, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.DVR.Models
{
    /// <summary>
    /// Encodes an input and sends it over a transport.
    /// </summary>
    public interface IEncoder
    {
        /// <summary>
        /// Starts encoding the input to the address, and gives the transport that carries it.
        /// </summary>
        Task<ITransport> StartAsync(object input, string address);

        Task StopAsync();
    }

    /// <summary>
    /// Carries an encoded stream to an address.
    /// </summary>
    public interface ITransport
    {
        string Address { get; }
    }

    /// <summary>
    /// The SRT encoder. Encoding and sending are the streaming engine's part and are not rebuilt:
    /// the stand-in keeps its input and transport.
    /// </summary>
    public class SrtEncoder : IEncoder
    {
        public object Input { get; private set; }

        public ITransport Transport { get; private set; }

        public Task<ITransport> StartAsync(object input, string address)
        {
            Input = input;
            Transport = new SrtTransport(address);
            return Task.FromResult(Transport);
        }

        public Task StopAsync()
        {
            Transport = null;
            return Task.CompletedTask;
        }

        private class SrtTransport(string address) : ITransport
        {
            public string Address => address;
        }
    }
}
