using DravaFen.Services;
using DravaFen.ViewModels;
using SoldeNia.Standard.Models;
using SymeBex.ViewModels;
using SoldeNia.Standard.Enum;

namespace DravaFen.Features.Data;

public class PresentationDataInputService
{
    /// <summary>
    /// Incoming data collection; the reference cannot change during the service's life.
    /// </summary>
    private readonly DataIOCollectionVM dataIOCollection;
    private readonly SignalRDataReceivingService receivingService;
}
