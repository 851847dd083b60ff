using GalaSoft.MvvmLight;
using Newtonsoft.Json;
using System.Collections.ObjectModel;
using System.Collections.Generic;

using DravaFen.ViewModels;

using SoldeNia.Core.Features.CodeMeter;

using SymeBex.Enums;
using DravaFen.Models;

namespace DravaFen.Services
{
    /// <summary>
    /// Service that checks if a SoldeNia License is valid.
    /// </summary>
    public class LicenseService
    {
        /// <summary>
        /// Holds every known license, while ValidLicenses exposes only the ones that passed
        /// checking.
        /// </summary>
        private Collection<License> licenses;

        /// <summary>
        /// Gets the selected license.
        /// </summary>
        /// <value>
        /// The selected license.
        /// </value>
        public LicenseInfo SelectedLicense { get; private set; }

        /// <summary>
        /// Gets the valid licenses.
        /// </summary>
        /// <value>
        /// The valid licenses.
        /// </value>
        public List<LicenseInfo> ValidLicenses { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseService"/> class with the licences
        /// that the licence runtime reports as valid; the first of them is selected.
        /// </summary>
        public LicenseService()
        {
            licenses = new Collection<License>(LicenseRuntime.GetLicenses().ToList());
            ValidLicenses = licenses.Select(l => new LicenseInfo { Expiration = l.Expiration, ProductCode = l.ProductCode, NumberOfChannels = l.NumberOfChannels }).ToList();
            SelectedLicense = ValidLicenses.FirstOrDefault();
        }
    }
}
