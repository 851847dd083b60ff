/*
 * Collects the streamers, servers and streaming configurations together with the camera,
 * window-grabbing, Rayfin detection and input-configuration services that client input and output
 * work with. The cloud streaming factory builds it on a background task from the multi-streaming
 * view model's collections. The constructor stores references to what it is given and copies
 * nothing.
 */
namespace DravaFen.Features.ClientIO;

using SoldeNia.Core.Models;
using SymeBex.SoldeNiaLive.Abstractions;
using SymeBex.Interfaces;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using SymeBex.SoldeNiaLive.Services;
using SymeBex.SoldeNiaLive.ViewModels;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using DravaFen.Features.Output;

public class ClientIOService
{
    private readonly OnvifCameraService cameraFinder;
    private readonly IDispatcher dispatcher;
    private readonly InputConfigurationService inputConfigurationService;
    private readonly RayfinDetectionService rayfinDetectionService;
    private readonly IEnumerable<ServerId> servers;
    private readonly IEnumerable<ISoldeNiaStream> streamers;
    private readonly IStreamConfiguration[] streamingVMs;
    private readonly IWindowGrabber windowGrabber;

    /// <summary>
    /// Links the streamers, servers, streaming configurations, camera finder, window grabber,
    /// Rayfin detection and input configuration; the outputs and inputs are what they serve.
    /// </summary>
    public ClientIOService(IEnumerable<ISoldeNiaStream> streamers, IEnumerable<object> outputs, IEnumerable<ServerId> servers, IStreamConfiguration[] streamingVMs, OnvifCameraService cameraFinder, IWindowGrabber windowGrabber, RayfinDetectionService rayfinDetectionService, InputConfigurationService inputConfigurationService, IPreviewInput[] inputs)
    {
        // Stored as given: when the caller passes a Select projection, as the cloud streaming
        // factory does, the projection runs again each time this field is enumerated.
        this.streamers = streamers;
        this.servers = servers;
        this.streamingVMs = streamingVMs;
        this.cameraFinder = cameraFinder;
        this.windowGrabber = windowGrabber;
        this.rayfinDetectionService = rayfinDetectionService;
        this.inputConfigurationService = inputConfigurationService;
    }
}
