using DravaFen.Services;
using DravaFen.ViewModels;
using SoldeNia.Standard.Models;
using SymeBex.ViewModels;
using SoldeNia.Standard.Enum;

namespace DravaFen.Features.Data;

public class PresentationDataInputService
{
    /// <summary>
    /// The program's data inputs and outputs.
    /// </summary>
    private readonly DataIOCollectionVM dataIOCollection;
    private readonly SignalRDataReceivingService receivingService;
}
