using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;

using SoldeNia.Core.Desktop.Services;
using SoldeNia.Core.Features.MAPI;
using SoldeNia.Core.Models;
using SoldeNia.Standard.Models;

using SymeBex.SoldeNiaLive.Services;

using System;
using System.Collections.Generic;

namespace DravaFen.Services
{
    /// <seealso cref="ObservableObject" />
    public class StreamLogInService
        : ObservableObject
    {
        /// <summary>
        /// Validation depends on the activation, management and validation services held below; all
        /// are set once and never reassigned.
        /// </summary>
        private readonly ActivationService activationService;
        private readonly SimpleIoc ioc;
        private readonly MAPIService managementService;
        private readonly List<StreamClientInfo> streamClientRepo;
        /// <summary>
        /// Fixed when the service is created; changing the channel count needs a new instance.
        /// </summary>
        private readonly int numberOfChannels;
        private readonly ValidationService validationService;

        /// <summary>
        /// Stays false both when the service cannot be reached and when validation fails, so check
        /// IsValidationComplete to tell the cases apart.
        /// </summary>
        private bool isValidated;
        private bool isValidationComplete;

        /// <summary>
        /// Group identifier received at sign-in; null until login succeeds.
        /// </summary>
        private string groupId;

        /// <summary>
        /// Gets a value indicating whether validation has completed.
        /// </summary>
        /// <value>
        /// <c>true</c> if is validation complete; otherwise, <c>false</c>.
        /// </value>
        public bool IsValidationComplete => this.isValidationComplete;

        /// <summary>
        /// Gets a value indicating whether this instance is validated by the eyeball service.
        /// False if the service is unavailable or this instance has failed validation.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is validated; otherwise, <c>false</c>.
        /// </value>
        public bool IsValidated => this.isValidated;

        /// <summary>
        /// Occurs when [logged in].
        /// </summary>
        public event EventHandler<string> LoggedIn;

        /// <summary>
        /// Gets the group identifier.
        /// </summary>
        /// <value>
        /// The group identifier.
        /// </value>
        public string GroupId => this.groupId;
    }
}
