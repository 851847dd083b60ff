// Stand-in for SoldeNia.Core.Interfaces, part of the maker's SoldeNia libraries, which no registry serves.
namespace SoldeNia.Core.Interfaces
{
    /// <summary>
    /// Builds paths from templates.
    /// </summary>
    public interface IPathParsingService
    {
        /// <summary>
        /// Gives the path that the template stands for now.
        /// </summary>
        string Parse(string template);
    }

    public interface IPathTimeParsingService
    {
    }

    /// <summary>
    /// A clock: the local one, or one that another source (a video's timecode, a data feed)
    /// keeps.
    /// </summary>
    public interface ITimeSourceService
    {
        DateTime Now();
    }
}
