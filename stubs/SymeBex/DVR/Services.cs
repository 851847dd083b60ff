// Stand-in for SymeBex.DVR.Services, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.DVR.Services
{
    public class RecordingStatsService
    {
    }
}
