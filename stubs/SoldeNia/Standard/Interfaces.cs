// Stand-in for the interfaces of the maker's SoldeNia.Standard library, which no registry serves.
namespace SoldeNia.Standard.Interfaces
{
    /// <summary>
    /// Marks an object whose public properties are kept as settings.
    /// </summary>
    public interface ISetting
    {
    }

    /// <summary>
    /// An object with an id (its primary key).
    /// </summary>
    public interface IId
    {
        int Id { get; set; }
    }

    public interface ICRUD
    {
    }
}
