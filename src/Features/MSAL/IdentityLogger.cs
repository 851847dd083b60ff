using System.Reflection;
using Microsoft.IdentityModel.Abstractions;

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
        /// Takes the entries at minLogLevel and the more severe ones.
        /// </summary>
        public IdentityLogger(EventLogLevel minLogLevel)
        {
            _minLogLevel = minLogLevel;
        }

        /// <summary>
        /// A level is enabled when it is at least as severe as the minimum; the more severe a
        /// level, the lower its value.
        /// </summary>
        public bool IsEnabled(EventLogLevel eventLogLevel)
        {
            return eventLogLevel <= _minLogLevel;
        }

        /// <summary>
        /// The body is empty, so MSAL log entries are dropped whatever the minimum level is.
        /// </summary>
        public void Log(LogEntry entry)
        {
        }
    }
}
