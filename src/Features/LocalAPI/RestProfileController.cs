/*
 * An EmbedIO Web API controller for profiles that holds the channel, client IO and profile
 * services and an auto-increment CRUD store of Profile objects.
 */
using EmbedIO;
using EmbedIO.WebApi;
using MPLATFORMLib;
using DravaFen.Features.Clients;
using DravaFen.Features.ClientIO;
using SymeBex.Settings;
using Microsoft.Extensions.Logging;
using SoldeNia.Core.Features.Client;
using DravaFen.Features.Profiles;

namespace DravaFen.Features.LocalAPI
{
    internal class RestProfileController : WebApiController
    {
        private readonly ChannelService channelService;
        private readonly ClientIOService clientService;
        private readonly AutoIncrementCRUD<Profile> profileCRUD;
        private readonly ProfileService profileService;
    }
}
