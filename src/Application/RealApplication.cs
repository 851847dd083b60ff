using System.Linq;
using SoldeNia.Core.Features.CodeMeter;
using DravaFen.Services;

namespace DravaFen.Application
{
    /// <summary>
    /// The running program as its settings and about pages show it.
    /// </summary>
    public static class RealApplication
    {
        /// <summary>
        /// Gets the title of the program.
        /// </summary>
        public static string Title => SKUService.ApplicationTitle;

        /// <summary>
        /// Describes the licences that the licence runtime reports, one a line.
        /// </summary>
        public static string GetLicenseInformation()
        {
            var licenses = LicenseRuntime.GetLicenses();
            if (licenses.Count == 0)
            {
                return "No valid license";
            }

            return string.Join(Environment.NewLine, licenses.Select(l => $"Product {l.ProductCode}, valid until {l.Expiration:d}"));
        }
    }
}
