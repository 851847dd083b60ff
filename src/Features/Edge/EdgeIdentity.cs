/*
 * Identifies an edge source; records with equal name and id compare equal.
 */
namespace DravaFen.Features.Edge
{
    public record EdgeIdentity
    {
        public string ComputerName { get; init; }

        public string ConnectionId { get; init; }
    }
}
