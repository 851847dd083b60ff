/*
 * Keeps the state that guards profile changes: the last profile run, as an int paired with the
 * DateTime of that run, and a flag raised while a change is under way, which CanExecuteProfile
 * turns into a yes or no.
 */
#region Packages

using SoldeNia.Core.Features.Client;
using DravaFen.Features.Clients;
using SymeBex.Droid;
using SymeBex.Settings;
using SymeBex.SoldeNiaLive.Services;
using System;

#endregion

namespace DravaFen.Features.Profiles
{
    public class ProfileService
    {
        #region private

        private readonly ChannelService channelService;

        private readonly int numberOfChannels;

        // for profiles
        private readonly AutoIncrementCRUD<Profile> profileCRUD;

        private readonly ProgressService progressService;
        #endregion

        #region public

        #region properties

        public Tuple<int, DateTime> LastExecutedProfile { get; private set; }

        /// <summary>
        ///     Flagged when the system is changing profile
        /// </summary>
        public bool IsExecutingProfile { get; private set; }
        #endregion

        #endregion

        /// <summary>
        /// Gives false for as long as IsExecutingProfile is set.
        /// </summary>
        private bool CanExecuteProfile()
        {
            return !IsExecutingProfile;
        }
    }
}
