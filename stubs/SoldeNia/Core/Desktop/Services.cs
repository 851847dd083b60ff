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

    public class SettingsService
    {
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
