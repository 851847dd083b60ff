// Stand-in for SoldeNia.Core.Desktop.ViewModels, part of the maker's SoldeNia libraries, which no registry serves.
namespace SoldeNia.Core.Desktop.ViewModels
{
    public class DataRoutingVM
    {
    }

    public class DataSelectionVM
    {
    }

    public class DivePlanVM
    {
    }

    public class EventsVM
    {
    }

    public class ProxyVM
    {
    }

    public class SnackbarVM
    {
    }

    public class TagsVM
    {
    }

    public class TimeSourceVM
    {
    }
}
