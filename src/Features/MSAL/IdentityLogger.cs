using System.Reflection;
using Microsoft.IdentityModel.Abstractions;
using SymeBex.Utilities;

namespace DravaFen.Features.MSAL
{
    /// <summary>
    /// Kept out of renaming so its members keep their names at run time.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class IdentityLogger : IIdentityLogger
    {
        private readonly EventLogLevel _minLogLevel;

        /// <summary>
        /// The body is empty, so MSAL log entries are dropped whatever the minimum level is.
        /// </summary>
        public void Log(LogEntry entry)
        {
        }
    }
}
