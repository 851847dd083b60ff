using Embedded.OnvifDeviceManager;
using EmbedIO;
using EmbedIO.WebApi;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Asn1.Ocsp;
using SoldeNia.Core.Desktop;
using DravaFen.Features.Channels;
using DravaFen.Features.DataSync;
using DravaFen.Features.Stills;
using DravaFen.Features.Time;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SoldeNia.Core.Data;
using SoldeNia.Core.Interfaces;
using SoldeNia.SSDP.Service;
using SymeBex.Drive;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json.Nodes;


namespace DravaFen.Features.Edge
{
    [Obfuscation(Exclude = true, ApplyToMembers = false)]
    public class RestEdgeController : WebApiController
    {
        /// <summary>
        /// Output services that the REST endpoints act on.
        /// </summary>
        private readonly IEnumerable<EdgeOutputService> edgeOutputs;
        private readonly EdgeSourcesService edgeSourcesService;


    }
}
