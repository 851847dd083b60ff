using Microsoft.AspNetCore.SignalR;
using DravaFen.API.Interfaces;
using System.Collections.Concurrent;
using System.Net.Http.Json;
using System.Text.Json;

namespace DravaFen.Features.Output
{
    /// <summary>
    /// Has no members.
    /// </summary>
    public class WebRTCOutputSignalRController
    {
     
    }
}
