using System;
using System.Timers;
using Timer = System.Timers.Timer;
using System.Windows;

using Newtonsoft.Json;

using SoldeNia.Core.Desktop.Services;
using SoldeNia.Standard.Interfaces;

using DravaFen.Features.EthernetInput;
using DravaFen.Features.Stills;
using DravaFen.ViewModels;

using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.ViewModels;

namespace DravaFen.Services
{
    /// <summary>
    /// A service that saves the page system and object
    /// settings on a repeating timer and soon after applying a
    /// new settings to the application
    /// </summary>
    public partial class TimedSettingsService
    {
        /// <summary>
        /// Persistence store the settings are saved to; set once and never reassigned.
        /// </summary>
        private readonly ICRUD settingsCrud;
        private SettingsService settings;

        /// <summary>
        /// Occurs when [failed to apply settings].
        /// </summary>
        public event EventHandler<string> ApplySettingsError;

        /// <summary>
        /// Occurs when [on settings loaded].
        /// </summary>
        public event EventHandler SettingsLoaded;

        /// <summary>
        /// Time between saves, in milliseconds.
        /// </summary>
        private const int SaveInterval = 60000;

        /// <summary>
        /// Keeps one save at a time.
        /// </summary>
        private readonly object saveLock = new object();

        private readonly Timer timer;

        /// <summary>
        /// Initializes a new instance of the <see cref="TimedSettingsService"/> class, which
        /// saves the settings to the store every SaveInterval.
        /// </summary>
        public TimedSettingsService(ICRUD settingsCrud, SettingsService settings)
        {
            this.settingsCrud = settingsCrud;
            this.settings = settings;
            this.timer = new Timer(SaveInterval);
            this.timer.Elapsed += this.Timer_Elapsed;
            this.timer.Start();
        }

        /// <summary>
        /// Reads the stored settings into the settings objects; a setting that cannot be read is
        /// reported through ApplySettingsError, and SettingsLoaded follows.
        /// </summary>
        public void Load()
        {
            foreach (var setting in this.settings.Settings)
            {
                var stored = this.settingsCrud.Read(Key(setting));
                if (stored == null)
                {
                    continue;
                }

                try
                {
                    JsonConvert.PopulateObject(stored, setting);
                }
                catch (JsonException e)
                {
                    this.ApplySettingsError?.Invoke(this, e.Message);
                }
            }

            this.SettingsLoaded?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Writes each setting to the store. It runs on the timer's thread, so it works on a
        /// snapshot of the settings and keeps to one save at a time.
        /// </summary>
        public void Save()
        {
            lock (this.saveLock)
            {
                foreach (var setting in this.settings.Settings)
                {
                    this.settingsCrud.Write(Key(setting), JsonConvert.SerializeObject(setting));
                }
            }
        }

        /// <summary>
        /// The key a setting is stored under: its type and its primary key (its IId's Id), so that
        /// the settings of one type that each channel has do not overwrite each other.
        /// </summary>
        private static string Key(ISetting setting)
        {
            var primaryKey = setting.GetType().GetProperties().FirstOrDefault(p => p.IsDefined(typeof(SymeBex.Attributes.PrimaryKeyAttribute), true));
            return $"{setting.GetType().FullName}.{primaryKey?.GetValue(setting)}";
        }

        /// <summary>
        /// Runs on a timer thread rather than the UI thread, so Save must tolerate being called off
        /// the dispatcher.
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs __)
        {
            this.Save();
        }
    }
}
