// Stand-in for SymeBex.Communicators.DataTypes, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.Communicators.DataTypes
{
    public class CommunicationData
    {
    }
}
