using System;
using System.Timers;
using System.Windows;

using Newtonsoft.Json;

using SoldeNia.Core.Desktop.Extensions;
using SoldeNia.Core.Desktop.Services;
using SoldeNia.Core.Features.Validation.Services;
using SoldeNia.Standard.Commands;
using SoldeNia.Standard.Extensions;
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
    /// settings on a repating timer and soon after applying a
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
        /// Runs on a timer thread rather than the UI thread, so Save must tolerate being called off
        /// the dispatcher.
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs __)
        {
            this.Save();
        }
    }
}
