/*
 * Groups the identity, MAPI management and peer services used for presentation sources, each held
 * in a read-only field that only a constructor can set, together with a GroupId that callers can
 * read and change.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using MPLATFORMLib;
using SoldeNia.Core.Features;
using SoldeNia.Core.Features.Client;
using SoldeNia.Core.Features.MAPI;
using SoldeNia.Core.Interfaces;
using SoldeNia.Core.Models;
using SoldeNia.Standard;
using SoldeNia.Standard.Models;
using DravaFen.Features.Channels;
using SymeBex;
using DravaFen.Features.Cloud;
using SymeBex.Attributes;
using SymeBex.Factories;
using SymeBex.Interfaces;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using SymeBex.SoldeNiaLive.Services;
using SymeBex.SoldeNiaLive.ViewModels;
using System.Net.Http.Headers;
using System.Net.Http;
using System.Net.Sockets;
using System.Runtime.Intrinsics.Arm;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using System.Net.Cache;
using System.Net.Security;
using DravaFen.Features.Rayfin;
using SoldeNia.Core.Features.Identity;
using System.Net.NetworkInformation;
using System.IO.Compression;
using SymeBex.Settings;

namespace DravaFen.Features.Clients;

public class PresentationSourcesService
{
    private readonly SoldeNia.Core.Features.Identity.IdentityService identityService;
    private readonly MAPIService managementService;
    private readonly PeerService peerService;

    public string GroupId { get; set; }
}
