using DravaFen.Features.StreamTo.Services;
using DravaFen.Features.Addresses.Services;
using DravaFen.Features.AddressCard;
using DravaFen.Windows;
using SoldeNia.Core.Extensions;
using SymeBex.DVR.Services;
using DravaFen.Features.RTC;
using SoldeNia.Encryption;
using C = System.Console;
using System.Windows.Threading;
using DravaFen.API;
using DravaFen.Features.Signalling.Services;
using DravaFen.Features.Users.Models;
using DravaFen.Features.Cloud.Services;
using System.Windows;
using DravaFen.Features.StartupSettings.Model;
using DravaFen.Features.DVRControl;
using SymeBex.SoldeNiaLive.Services.Interfaces;
using SymeBex.SoldeNiaLive.Services;

namespace DravaFen.Services
{
    /// <summary>
    /// Groups the streaming functions that work against one server address.
    /// </summary>
    public class StreamFunctionsService
    {
        /// <summary>
        /// The target address is fixed at construction; pointing somewhere else needs a new
        /// instance.
        /// </summary>
        readonly Uri address;
        /// <summary>
        /// This code is sent with the address and is held for the lifetime of the instance
        /// alongside it.
        /// </summary>
        readonly string authCode;
    }
}
