/*
 * Acts as an EmbedIO Web API controller, a class whose methods EmbedIO can map to HTTP routes, for
 * stream deck requests. It keeps one PictureTakingVM named asyncPictureTaker in a read-only field.
 */
using EmbedIO;
using EmbedIO.WebApi;
using DravaFen.Features.Stills;
using DravaFen.Features.Signalling;
using DravaFen.Services;
using SymeBex.SoldeNiaLive.Services;
using System.Net.Http.Json;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.Json;
using static DravaFen.Features.Stills.PictureTakingVM;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Microsoft.AspNetCore.SignalR.Client;
using SymeBex.SoldeNiaLive;
using SymeBex.DVR.Services;
using DravaFen.API;
using QRCoder;
using QRCodeDecoderLibrary;

namespace DravaFen.Features.StreamDeck
{
    public class RESTStreamDeckController : WebApiController
    {
        /// <summary>
        /// Readonly, so this controller uses the same view model for its whole lifetime.
        /// </summary>
        private readonly PictureTakingVM asyncPictureTaker;
    }
}
