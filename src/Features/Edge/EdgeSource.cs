/*
 * Pairs an edge source's identity with its channels; the channels are left out of JSON.
 */
using Newtonsoft.Json;
using DravaFen.Features.DataSync;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Text.Json;

namespace DravaFen.Features.Edge
{
    public class EdgeSource
    {
        public EdgeIdentity Identity { get; set; }
        [JsonIgnore]
        public IEnumerable<EdgeChannel>? Channels { get; set; }
    }
}
