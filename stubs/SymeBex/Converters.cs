// Stand-in for SymeBex.Converters, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.Converters
{
    public class AutoSettingConverter
    {
    }

    public class StringToDateTime
    {
    }
}
