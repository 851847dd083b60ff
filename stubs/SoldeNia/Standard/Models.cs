// Stand-in for the models of the maker's SoldeNia.Standard library, which no registry serves.
namespace SoldeNia.Standard.Models
{
    /// <summary>
    /// A presentation (a set of streams shared under an access code).
    /// </summary>
    public class Presentation
    {
    }
}
