/*
 * Coordinates still capture and RDI across several cameras, each reached through a
 * MediaCaptureService that supplies a PictureTakingVM and an RDIVM. The constructor builds every
 * command as a closure over lazy LINQ projections of those services. Picture commands dispatch one
 * capture per matching camera and pass each finished still on as StillTaken. StartRDICmd marks a
 * multi-RDI run. During that run, every picture-taken notification sends its camera to
 * StopInRDIAsync, and StopRDICmd ends the run once all running cameras are toggled off.
 */
using CommonServiceLocator;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using SoldeNia.Core.Desktop.CommonServiceLocator;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using DravaFen.API.Interfaces;
using DravaFen.Features.RDI;
using DravaFen.Features.Stills;
using DravaFen.MediaCaptureWizard;
using DravaFen.Services;
using SymeBex.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DravaFen.Features.Rayfin;

public class MultiRayfinStillVM : ObservableObject
{
    private readonly IDispatcher dispatcher;
    private readonly IDialogService dialog;
    private readonly List<PathService> picturePathServices;
    private readonly IEnumerable<MediaCaptureService> mediaCaptureServices;
    private readonly MultiRayfinControlVM multiRayfinControlVM;
    private readonly PathService pathService;
    private readonly GridPathSourceService gridPathSourceService;
    private RelayCommand takeInternalPictureCmd;
    private RelayCommand startRDICmd;
    private RelayCommand startInternalRDICmd;
    private RelayCommand takePictureCmd;
    private RelayCommand stopRDICmd;
    private RelayCommand stopInternalRDICmd;
    /// <summary>
    /// Flipped by MultiSelectCmd; PerformAsyncPictureTaking reads it to choose between 10 and 1 as
    /// the capture argument.
    /// </summary>
    private bool isMultiRDI;
    private RelayCommand multiSelectCmd;
    /// <summary>
    /// True from StartRDICmd until StopRDICmd has awaited every stop; while it is true, each
    /// camera's OnPictureTaken handler calls StopInRDIAsync for that camera.
    /// </summary>
    private bool isMultiRDIing;

    public RelayCommand StopRDICmd { get; }

    /// <summary>
    /// Raised once per still from cameras hooked up through PerformAsyncPictureTaking, with this
    /// view model as sender and empty args.
    /// </summary>
    public event EventHandler StillTaken;

    public bool IsMultiRDIing => isMultiRDIing;

    public RelayCommand MultiSelectCmd { get; }
    public RelayCommand TakePictureCmd { get; }

    public bool IsMultiRDI => isMultiRDI;
    public RelayCommand TakeInternalPictureCmd { get; }
    public RelayCommand StartInternalRDICmd { get; }
    public RelayCommand StopInternalRDICmd { get; }
    public RelayCommand StartRDICmd { get; }

    public MultiRayfinStillVM(IEnumerable<MediaCaptureService> mediaCaptureServices, IDispatcher dispatcher)
    {
        this.mediaCaptureServices = mediaCaptureServices;
        this.dispatcher = dispatcher;

        // Select is deferred, so these are queries, not snapshots: each foreach below re-runs the
        // projection over mediaCaptureServices.
        IEnumerable<PictureTakingVM> pictureTakingVMs = mediaCaptureServices.Select(m => m.PictureTakingVM);
        IEnumerable<RDIVM> rdiVMs = mediaCaptureServices.Select(m => m.RDIVM);
        foreach (PictureTakingVM pictureTaking in pictureTakingVMs)
        {
            // The sender is cast back to PictureTakingVM so StopInRDIAsync can find the service
            // that owns it.
            pictureTaking.OnPictureTaken += async (s, p) =>
            {
                if (IsMultiRDIing)
                {
                    await StopInRDIAsync(s as PictureTakingVM);
                }
            };
        }

        // These lambdas close over the local sequences. MVVM Light holds a command's target weakly
        // unless told to keep it alive, and the closure would otherwise be collected.
        TakeInternalPictureCmd = new RelayCommand(() =>
        {
            // Only cameras whose PictureTaker is a RayfinInternalStillService; TakePictureCmd does
            // the same for RayfinStillService.
            foreach (PictureTakingVM pictureTaking in pictureTakingVMs.Where(p => p.PictureTaker is RayfinInternalStillService))
            {
                PerformAsyncPictureTaking(pictureTaking);
            }
        }, keepTargetAlive: true);

        StartInternalRDICmd = new RelayCommand(() =>
        {
            foreach (RDIVM r in rdiVMs)
            {
                // Cameras already in internal RDI are skipped; the task is discarded, so the
                // command returns before any start finishes.
                if (!r.IsInternalRDIing)
                {
                    _ = r.ToggleInternalRDIAsync(true);
                }
            }
        }, keepTargetAlive: true);

        StopInternalRDICmd = new RelayCommand(() =>
        {
            foreach (RDIVM r in rdiVMs)
            {
                // Unlike the start command, this sends false to every RDIVM whether or not it is
                // running.
                _ = r.ToggleInternalRDIAsync(false);
            }
        }, keepTargetAlive: true);

        StartRDICmd = new RelayCommand(() =>
        {
            // Set before the toggles, so a picture taken while RDI is starting already reaches
            // StopInRDIAsync.
            isMultiRDIing = true;
            foreach (RDIVM r in rdiVMs)
            {
                if (!r.IsRDIing)
                {
                    _ = r.ToggleInRDIAsync(true, false);
                }
            }
        }, keepTargetAlive: true);

        TakePictureCmd = new RelayCommand(() =>
        {
            foreach (PictureTakingVM pictureTaking in pictureTakingVMs.Where(p => p.PictureTaker is RayfinStillService))
            {
                PerformAsyncPictureTaking(pictureTaking);
            }
        }, keepTargetAlive: true);

        StopRDICmd = new RelayCommand(() =>
        {
            // Runs on the dispatcher and awaits each stop in turn, so the next camera is toggled
            // only after the previous one completes.
            _ = dispatcher.DispatchAsync(async () =>
            {
                foreach (RDIVM rdiVM in rdiVMs.Where(r => r.IsRDIing))
                {
                    // Each running camera's RDI type is reset to Stereo before it is toggled off.
                    rdiVM.CurrentRDIType = RDIType.Stereo;
                    await rdiVM.ToggleInRDIAsync(false, false);
                }
                // Cleared only after every stop has completed; until then the OnPictureTaken
                // handlers still act.
                isMultiRDIing = false;
            });
        }, keepTargetAlive: true);

        MultiSelectCmd = new RelayCommand(() =>
        {
            isMultiRDI = !isMultiRDI;
        });
    }

    private void PerformAsyncPictureTaking(PictureTakingVM pictureTaking)
    {
        _ = dispatcher.DispatchAsync(() =>
        {
            // Unsubscribing before subscribing keeps one copy of the handler per camera, however
            // often the command is pressed.
            pictureTaking.PictureTaken -= PictureTaking_PictureTaken;
            pictureTaking.PictureTaken += PictureTaking_PictureTaken;
            // Passes 10 when multi-select is on, otherwise 1.
            pictureTaking.TakePictureCmd.Execute(isMultiRDI ? 10 : 1);
        });
    }

    /// <summary>
    /// Plays the camera sound and passes each still on as StillTaken.
    /// </summary>
    private void PictureTaking_PictureTaken(object sender, EventArgs e)
    {
        // The audio service is resolved from the global locator on every still rather than held in
        // a field.
        GlobalCommonServiceLocator.Resolve<AudioFeedbackService>().PlayCameraSound();
        this.StillTaken?.Invoke(this, new EventArgs());
    }

    private async Task StopInRDIAsync(PictureTakingVM source)
    {
        // First throws InvalidOperationException when no service's PictureTakingVM equals the
        // source.
        MediaCaptureService service = mediaCaptureServices.Where(m => m.PictureTakingVM == source).First();
        if (service.RDIVM != null)
        {
            await service.RDIVM.ToggleInRDIAsync(true);
        }
    }
}
