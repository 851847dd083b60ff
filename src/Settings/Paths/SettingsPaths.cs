using System.IO;

namespace DravaFen.Settings.Paths
{
    /// <summary>
    /// Where the program keeps its settings files: a folder named after the program in the
    /// user's application data.
    /// </summary>
    public static class SettingsPaths
    {
        /// <summary>
        /// Gets the folder that the settings files are kept in.
        /// </summary>
        public static string GetSettingsDirectory() => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), typeof(SettingsPaths).Assembly.GetName().Name);

        /// <summary>
        /// Gets the path of the overlay settings file.
        /// </summary>
        public static string GetOverlaySettingsPath() => Path.Combine(GetSettingsDirectory(), "Overlays.xml");
    }
}
