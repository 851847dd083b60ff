// Stand-in for SoldeNia.Standard.Enum, part of the maker's SoldeNia libraries, which no registry serves.
namespace SoldeNia.Standard.Enum
{
    /// <summary>
    /// How a stream is carried.
    /// </summary>
    public enum TransmissionTypes
    {
        SRT,
    }
}
