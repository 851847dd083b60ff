/*
 * Checks start-up helpers. ForeverRetryPolicy must give a positive delay however many retries or
 * hours have passed. The ApplicationInfo helpers must report the licence text, the file version
 * attribute and a linker time close to the assembly's write time.
 */
using System.Reflection;
using DravaFen.Application;
using DravaFen.Models;
using Microsoft.AspNetCore.SignalR.Client;
using Xunit;

namespace DravaFen.Tests;

public class StartTests
{
    [Fact]
    public void ForeverRetryPolicyKeepsRetrying()
    {
        var policy = new ForeverRetryPolicy();

        foreach (var retries in new long[] { 0, 1, 1000 })
        {
            // Elapsed time grows with the count, up to 1000 hours, so neither a retry cap nor a
            // time limit may stop the retries.
            var context = new RetryContext { PreviousRetryCount = retries, ElapsedTime = TimeSpan.FromHours(retries) };
            Assert.True(policy.NextRetryDelay(context) > TimeSpan.Zero);
        }
    }

    /// <summary>
    /// ApplicationInfo's initializers, all but the title: SKUService, which gives the title,
    /// holds WPF colours and cannot load without WPF.
    /// </summary>
    [Fact]
    public void ApplicationInfoReadsLicenceVersionAndBuildTime()
    {
        var assembly = typeof(ApplicationInfo).Assembly;

        Assert.Equal("No valid license", RealApplication.GetLicenseInformation());
        Assert.Equal(assembly.GetCustomAttribute<AssemblyFileVersionAttribute>().Version, ApplicationHelper.GetFileVersion());
        var written = File.GetLastWriteTime(assembly.Location);
        // The linker time must fall between ten minutes before and one second after the file's
        // last write time.
        Assert.InRange(assembly.GetLinkerTime(), written.AddMinutes(-10), written.AddSeconds(1));
    }
}
