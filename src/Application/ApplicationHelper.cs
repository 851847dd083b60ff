using System.IO;
using System.Reflection;

namespace DravaFen.Application
{
    /// <summary>
    /// Reads facts about the program's own assembly.
    /// </summary>
    public static class ApplicationHelper
    {
        /// <summary>
        /// Gets the file version of the executing assembly.
        /// </summary>
        public static string GetFileVersion()
        {
            return Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version;
        }

        /// <summary>
        /// Gets the time at which the assembly was built, from the time stamp that the linker
        /// writes into its PE header (the build is not deterministic, so that stamp is the time).
        /// </summary>
        public static DateTime GetLinkerTime(this Assembly assembly)
        {
            using var stream = File.OpenRead(assembly.Location);
            using var reader = new System.Reflection.PortableExecutable.PEReader(stream);
            return DateTimeOffset.FromUnixTimeSeconds(reader.PEHeaders.CoffHeader.TimeDateStamp).LocalDateTime;
        }
    }
}
