/*
 * Web API controller for edge requests, holding the edge output services and the edge sources
 * service it works with.
 */
using EmbedIO;
using EmbedIO.WebApi;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Asn1.Ocsp;
using SoldeNia.Core.Desktop;
using DravaFen.Features.Channels;
using DravaFen.Features.DataSync;
using DravaFen.Features.Stills;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SoldeNia.Core.Interfaces;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json.Nodes;


namespace DravaFen.Features.Edge
{
    [Obfuscation(Exclude = true, ApplyToMembers = false)]
    public class RestEdgeController : WebApiController
    {
        private readonly IEnumerable<EdgeOutputService> edgeOutputs;
        /// <summary>
        /// The same kind of sources service that follows the edge server's reported sources.
        /// </summary>
        private readonly EdgeSourcesService edgeSourcesService;


    }
}
