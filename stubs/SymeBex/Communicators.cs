// Stand-in for SymeBex.Communicators, part of the maker's SymeBex libraries, which no registry serves.
namespace SymeBex.Communicators
{
    /// <summary>
    /// How a matcher reads its expression: as text that the data contains, or as a regular
    /// expression.
    /// </summary>
    public enum MatchTypes
    {
        Contains,
        Regex,
    }

    /// <summary>
    /// Looks for an expression in data, in data that holds the header when one is set, and
    /// reports each match.
    /// </summary>
    public class Matcher
    {
        public event EventHandler<string> MatchUpdated;

        public string Expression { get; set; }

        public string Header { get; set; }

        public MatchTypes MatchType { get; set; }

        /// <summary>
        /// Looks for the expression in the data; a regular expression reports the text it
        /// matched, a plain expression the whole data.
        /// </summary>
        public void Match(string data)
        {
            if (string.IsNullOrEmpty(Expression) || (!string.IsNullOrEmpty(Header) && !data.Contains(Header)))
            {
                return;
            }
            if (MatchType == MatchTypes.Regex)
            {
                var match = System.Text.RegularExpressions.Regex.Match(data, Expression);
                if (match.Success)
                {
                    MatchUpdated?.Invoke(this, match.Value);
                }
            }
            else if (data.Contains(Expression))
            {
                MatchUpdated?.Invoke(this, data);
            }
        }
    }
}
