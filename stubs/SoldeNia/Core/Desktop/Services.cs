// Stand-in for SoldeNia.Core.Desktop.Services, part of the maker's SoldeNia libraries, which no registry serves.
namespace SoldeNia.Core.Desktop.Services
{
    public class ActivationService
    {
    }

    public class DataRoutingService
    {
    }

    public class DataWizardService
    {
    }

    public class FolderPickingService
    {
    }

    public class InspectionFilePickingService
    {
    }

    public class LastReceivedService
    {
    }

    /// <summary>
    /// The settings objects of the program.
    /// </summary>
    public class SettingsService
    {
        private readonly List<SoldeNia.Standard.Interfaces.ISetting> settings = new List<SoldeNia.Standard.Interfaces.ISetting>();

        public IReadOnlyList<SoldeNia.Standard.Interfaces.ISetting> Settings
        {
            get
            {
                lock (settings)
                {
                    return settings.ToList();
                }
            }
        }

        public void Add(SoldeNia.Standard.Interfaces.ISetting setting)
        {
            lock (settings)
            {
                settings.Add(setting);
            }
        }
    }

    public class StreamTransitionerService
    {
    }

    public class TransitionerService
    {
    }

    public class ValidationService
    {
    }
}
