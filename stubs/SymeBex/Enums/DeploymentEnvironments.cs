// Stand-in for the maker's SymeBex.Enums, which no registry serves.
namespace SymeBex.Enums
{
    /// <summary>
    /// The environment a build is deployed to.
    /// </summary>
    public enum DeploymentEnvironments
    {
    }
}
