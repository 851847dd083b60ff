using DravaFen.Services;
using GalaSoft.MvvmLight.Ioc;
using Xunit;

namespace DravaFen.Tests;

public class StartLocatorTests
{
    /// <summary>
    /// The start as the licence runtime's stand-in leaves it: it refuses, so no channel is made.
    /// </summary>
    [Fact]
    public void LocatorStartsWithTheChannelsThatTheLicenceGrants()
    {
        var locator = new ViewModelLocator(new SimpleIoc(), new ImmediateDispatcher());

        Assert.Equal(0, locator.SKUVM.NumberOfChannels);
        Assert.Empty(locator.PriorityVideoService.Videos);
        Assert.Null(locator.GridVM);
        Assert.False(locator.IsInitializing);
    }

    /// <summary>
    /// A channel made by the locator's channel method, its camera at the address that the
    /// settings give (here the camera stand-in's). Its camera service has no pan and tilt unit,
    /// which holds a WPF type.
    /// </summary>
    public static PriorityVideo Channel(ViewModelLocator locator, int id, Camera camera) =>
        locator.AddChannel(id, address =>
        {
            address.IPAddress = camera?.Address;
            return new DravaFen.Features.Rayfin.RayfinService(address);
        });

    [Fact]
    public async Task ChannelIsHeldAndItsCameraPartsTalkToItsCamera()
    {
        using var camera = new Camera();
        var locator = new ViewModelLocator(new SimpleIoc(), new ImmediateDispatcher());

        var channel = Channel(locator, 0, camera);
        var noCamera = Channel(locator, 1, null);

        Assert.Equal([channel, noCamera], locator.PriorityVideoService.Videos);
        Assert.Equal([channel, noCamera], locator.PriorityVideoService.ActiveVideos);
        channel.RayfinService.Network.StaticIPAddress = "192.0.2.10";
        await Wait.Until(() => channel.RayfinService.Network.IsStaticIP);
        // With no address nothing is sent, and the camera is taken as not answering.
        await Wait.Until(() => noCamera.RayfinService.RayfinfileVM.IsRefreshRequired);
    }
}
