// Stand-in for the maker's SoldeNia.Core.Features.CodeMeter, the access to the licence runtime
// (CodeMeter) that no registry serves. There is no licence runtime or dongle here: every request
// is refused, so no licence is ever found.
namespace SoldeNia.Core.Features.CodeMeter
{
    /// <summary>
    /// A licence that the licence runtime holds for a product.
    /// </summary>
    public class License
    {
        public uint ProductCode { get; init; }

        public DateTime Expiration { get; init; }

        /// <summary>
        /// The number of channels that the licence grants.
        /// </summary>
        public int NumberOfChannels { get; init; }
    }

    /// <summary>
    /// Asks the licence runtime for the licences that it holds.
    /// </summary>
    public static class LicenseRuntime
    {
        /// <summary>
        /// Gets the valid licences; the stand-in refuses, so there are none.
        /// </summary>
        public static IReadOnlyList<License> GetLicenses()
        {
            return Array.Empty<License>();
        }
    }
}
