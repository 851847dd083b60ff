using Newtonsoft.Json.Serialization;

namespace DravaFen.Features.EthernetInput
{
    /// <summary>
    /// Controls which types the JSON serializer may resolve.
    /// </summary>
    public class RobinsonSerializationBinder : ISerializationBinder
    {
        /// <summary>
        /// Resolves only the program's own types; any other type named in the JSON is refused.
        /// </summary>
        public Type BindToType(string? assemblyName, string typeName)
        {
            return typeof(RobinsonSerializationBinder).Assembly.GetType(typeName)
                ?? throw new Newtonsoft.Json.JsonSerializationException($"Type {typeName} may not be read.");
        }

        /// <summary>
        /// Names a type by its full name alone, since only the program's own types are bound.
        /// </summary>
        public void BindToName(Type serializedType, out string? assemblyName, out string? typeName)
        {
            assemblyName = null;
            typeName = serializedType.FullName;
        }
    }
}
