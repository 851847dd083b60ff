// Stand-in for SymeBex.Settings, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.Settings
{
    public class AutoIncrementCRUD<T>
    {
    }

    public class SubCXDoc
    {
    }
}
