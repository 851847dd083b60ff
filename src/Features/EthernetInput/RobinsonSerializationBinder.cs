using Newtonsoft.Json.Serialization;

namespace DravaFen.Features.EthernetInput
{
    /// <summary>
    /// Controls which types the JSON serializer may resolve.
    /// </summary>
    public class RobinsonSerializationBinder : ISerializationBinder
    {
    }
}
