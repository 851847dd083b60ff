// Stand-in for the string extensions of the maker's SymeBex library, which no registry serves.
namespace SymeBex
{
    public static class StringExtensions
    {
        /// <summary>
        /// True when the text holds at least one character.
        /// </summary>
        public static bool IsNotEmpty(this string text) => !string.IsNullOrEmpty(text);
    }
}
