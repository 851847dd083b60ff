// Stand-in for SymeBex.Factories, part of the maker's SymeBex libraries, which no registry serves.
using SymeBex.Services;
using SymeBex.SoldeNiaLive.Services;
using SymeBex.SoldeNiaLive.ViewModels;

namespace SymeBex.Factories
{
    public static class OutputSelectorFactory
    {
        public static OutputSelector GetOutputSelector(SourceGroupManagementService sources) => new OutputSelector(sources);
    }

    public static class TaskBarFactory
    {
        public static TaskBarService GetTaskBarService() => new TaskBarService();
    }

    public static class DataOutputServiceFactory
    {
        public static DataRelayService GetDataOutputService() => new DataRelayService();
    }
}
