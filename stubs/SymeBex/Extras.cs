// Stand-in for SymeBex.Extras, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.Extras
{
    public class ObservableDictionary<TKey, TValue>
    {
    }
}
