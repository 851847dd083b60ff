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
        Assert.Null(locator.GridVM);
        Assert.False(locator.IsInitializing);
    }
}
