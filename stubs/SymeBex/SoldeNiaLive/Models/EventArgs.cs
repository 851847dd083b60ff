// Stand-in for SymeBex.SoldeNiaLive.Models.EventArgs, part of the maker's SymeBex libraries, which no registry serves.
using MLPROXYLib;
using SymeBex.SoldeNiaLive.Interfaces;

namespace SymeBex.SoldeNiaLive.Models.EventArgs
{
    /// <summary>
    /// Reports streams that became available, with the SDK's licence proxy they run under and any
    /// extra values that came with them.
    /// </summary>
    public class VideoStreamEventArgs : System.EventArgs
    {
        public ISoldeNiaStream[] Streamers { get; init; } = [];

        public CoMLProxyClass MLProxy { get; init; }

        public IReadOnlyDictionary<string, object> Extras { get; init; } = new Dictionary<string, object>();

        /// <summary>
        /// Gets the extra value under the key when it is a T.
        /// </summary>
        public (bool Flag, T Data) HasExtra<T>(string key) => Extras.TryGetValue(key, out var value) && value is T data ? (true, data) : (false, default);
    }
}
