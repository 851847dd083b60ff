/*
 * Exercises several services through their public commands and events: the priority video
 * service's preview toggle and selection, the access code service starting a channel's inputs, the
 * timed settings service saving to and loading from a file store, and a channel's cloud streaming
 * setup. Locators get an ImmediateDispatcher, so dispatched work runs at once on the test thread.
 * Channels come from StartLocatorTests.Channel with no camera.
 */
using DravaFen.Factories;
using DravaFen.Features.Channels;
using DravaFen.Features.DataSync;
using DravaFen.Services;
using DravaFen.Settings.Paths;
using DravaFen.ViewModels;
using MPLATFORMLib;
using SoldeNia.Core.Desktop.Services;
using SoldeNia.Standard.Interfaces;
using SoldeNia.WebRTC.Viewer;
using SymeBex.Communicators;
using SymeBex.Overlay.ViewModels.Overlays;
using SymeBex.SoldeNiaLive.Services;
using SymeBex.SoldeNiaLive.ViewModels;
using Xunit;

namespace DravaFen.Tests;

public class ServicesTests
{
    [Fact]
    public void PriorityVideoIsPreviewedAndSet()
    {
        var service = new PriorityVideoService();
        var video = new PriorityVideo();
        var changed = new List<PriorityVideo>();
        // Every PriorityVideoChanged argument is recorded, so the test can check that setting the
        // video raised the event once, with that video.
        service.PriorityVideoChanged += (s, e) => changed.Add(e);

        // One toggle is expected to leave preview on, so the service must start with preview off.
        service.ToggleIsPreviewingCmd.Execute(null);
        service.SetPriorityVideoCmd.Execute(video);
        Assert.True(service.IsPreviewing);
        Assert.Equal([video], changed);
        Assert.Same(video, service.PriorityVideo);
    }

    [Fact]
    public async Task AccessCodeDialogStartsInputsMonitorsAndVideos()
    {
        var locator = new ViewModelLocator(new GalaSoft.MvvmLight.Ioc.SimpleIoc(), new ImmediateDispatcher());
        var channel = StartLocatorTests.Channel(locator, 0, null);

        locator.AccessCodeService.StartInputsCmd.Execute(null);

        // The preview may start only after Execute returns, so the test polls for up to ten
        // seconds before it checks the input monitor.
        await Wait.Until(() => channel.PreviewVM.IsStarted);
        Assert.True(channel.InputMonitorService.IsStarted);
    }

    [Fact]
    public void SettingsAreSavedAndLoadedThroughTheStore()
    {
        var directory = Directory.CreateTempSubdirectory().FullName;
        var store = new FileCRUD(directory);
        var saved = new SettingsService();
        saved.Add(new ChannelNameVM { StartChannelOnStartup = true });
        // One instance writes the saved entries into the temporary directory, and a second
        // instance reads them back into a fresh ChannelNameVM.
        new TimedSettingsService(store, saved).Save();

        var loaded = new SettingsService();
        var channel = new ChannelNameVM();
        loaded.Add(channel);
        var service = new TimedSettingsService(store, loaded);
        var loadedEvents = 0;
        var errors = new List<string>();
        service.SettingsLoaded += (s, e) => loadedEvents++;
        service.ApplySettingsError += (s, e) => errors.Add(e);
        service.Load();
        Assert.True(channel.StartChannelOnStartup);
        Assert.Equal(1, loadedEvents);

        // The key is the type's full name plus ".0", the one Load reads for this ChannelNameVM.
        // After the bad JSON, Load reports one ApplySettingsError but still raises SettingsLoaded,
        // so the count becomes 2.
        store.Write(typeof(ChannelNameVM).FullName + ".0", "{ not json");
        service.Load();
        Assert.Single(errors);
        Assert.Equal(2, loadedEvents);
        Directory.Delete(directory, true);
    }

    [Fact]
    public void CloudStreamingIsBuiltWithItsInputsAndOutputs()
    {
        var multiVM = StartLocatorTests.Channel(new ViewModelLocator(new GalaSoft.MvvmLight.Ioc.SimpleIoc(), new ImmediateDispatcher()), 0, null).SoldeNiaStreamingVM;
        // RestoreChannels must leave this mapped output as the only streamer, alongside a single
        // embedded data input.
        var output = (SymeBex.SoldeNiaLive.Models.SoldeNiaWebRTCOutput)multiVM.MappedChannel;

        multiVM.RestoreChannels();
        Assert.IsType<EmbeddedDataInput>(Assert.Single(multiVM.Inputs));
        Assert.Same(output, Assert.Single(multiVM.Streamers));
        Assert.Equal(SettingsPaths.GetOverlaySettingsPath(), OverlayVMFactory.GetSettingsService().Path);
        Assert.EndsWith("Overlays.xml", SettingsPaths.GetOverlaySettingsPath());
    }
}
