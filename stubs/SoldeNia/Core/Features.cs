// Stand-in for SoldeNia.Core.Features, part of the maker's SoldeNia libraries, which no registry
// serves.
namespace SoldeNia.Core.Features
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// Reports an exception that was caught, with what was being done, to the trace.
        /// </summary>
        public static void Handle(this Exception exception, string context)
        {
            System.Diagnostics.Trace.TraceError($"{context}: {exception}");
        }
    }
}
