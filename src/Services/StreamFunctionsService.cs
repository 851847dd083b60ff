/*
 * Keeps a read-only Uri named address and a read-only string authCode, both fixed once
 * constructed.
 */
using SymeBex.DVR.Services;
using C = System.Console;
using System.Windows.Threading;
using DravaFen.API;
using System.Windows;
using SymeBex.SoldeNiaLive.Services;

namespace DravaFen.Services
{
    public class StreamFunctionsService
    {
        readonly Uri address;
        readonly string authCode;
    }
}
