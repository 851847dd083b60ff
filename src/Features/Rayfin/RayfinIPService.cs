using System.Reflection;
using SoldeNia.Standard.Interfaces;
using SymeBex.Attributes;

namespace DravaFen.Features.Rayfin
{
    [Obfuscation(Exclude = true)]
    public class RayfinIPService : ISetting, IId
    {
        /// <summary>
        /// The channel whose camera this is.
        /// </summary>
        [PrimaryKey]
        public int Id { get; set; }

        /// <summary>
        /// Address used to reach the camera.
        /// </summary>
        public string IPAddress { get; set; }
    }
}
