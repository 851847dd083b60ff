// Stand-in for SymeBex.Enums, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.Enums
{
    /// <summary>
    /// Where a recorder is in its recording.
    /// </summary>
    public enum RecordingStates
    {
        Inactive,
        Starting,
        Active,
        Stopped,
    }

    /// <summary>
    /// The environment a build is deployed to.
    /// </summary>
    public enum DeploymentEnvironments
    {
    }
}
