using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using DravaFen.Application;
using SoldeNia.Standard.Interfaces;
using SymeBex;
using SymeBex.Attributes;

namespace DravaFen
{
    /// <summary>
    /// Models a class holding application information
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class ApplicationInfo : ISetting, IId
    {
        /// <summary>
        /// Gets the application title
        /// </summary>
        public string ApplicationTitle { get; } = RealApplication.Title;

        /// <summary>
        /// Gets the license details
        /// </summary>
        public string LicenseDetails { get; } = RealApplication.GetLicenseInformation();

        /// <summary>
        /// Gets the application version
        /// </summary>
        public string Version { get; } = ApplicationHelper.GetFileVersion();

        /// <summary>
        /// Gets the compile date
        /// </summary>
        public DateTime CompileDate { get; } = Assembly.GetExecutingAssembly().GetLinkerTime();

        /// <summary>
        /// Gets the id of the object (AKA primary key)
        /// </summary>
        [PrimaryKey]
        public int Id { get; set; }
    }
}
