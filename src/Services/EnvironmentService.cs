using GalaSoft.MvvmLight;
using Microsoft.Identity.Client;


using SymeBex;
using SymeBex.Enums;

namespace DravaFen.Services
{
    /// <seealso cref="ObservableObject" />
    public class EnvironmentService : ObservableObject
    {
        /// <summary>
        /// Backing field for DeploymentEnvironment; DisplayEnvironment is the text shown for it.
        /// </summary>
        private DeploymentEnvironments deploymentEnvironment;

        /// <summary>
        /// Gets the display environment.
        /// </summary>
        /// <value>
        /// The display environment.
        /// </value>
        public string DisplayEnvironment { get; }

        /// <summary>
        /// Gets the environment configuration.
        /// </summary>
        /// <value>
        /// The environment configuration.
        /// </value>
        public DeploymentEnvironments DeploymentEnvironment => this.deploymentEnvironment;
    }
}
