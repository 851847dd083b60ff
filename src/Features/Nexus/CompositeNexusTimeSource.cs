using SoldeNia.Core.Interfaces;
using DravaFen.Features.MSAL;
using DravaFen.ViewModels;
using SymeBex.DVR.ViewModels;
using SymeBex.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Timers;

namespace DravaFen.Features.Nexus
{
    /// <summary>
    /// A time source that holds other time sources in a concurrent bag, so they can be added from
    /// more than one thread.
    /// </summary>
    public class CompositeNexusTimeSource : ITimeSourceService
    {
        /// <summary>
        /// Keeps the last time reported, so a later reading can be compared against it.
        /// </summary>
        private DateTime previousNexusNow;

        private ConcurrentBag<ITimeSourceService> timeSourceServices;

        public override string ToString() => "Nexus Survery Time Source";

        public CompositeNexusTimeSource(IEnumerable<ITimeSourceService> timeSourceServices)
        {
            this.timeSourceServices = new ConcurrentBag<ITimeSourceService>(timeSourceServices);
        }

        /// <summary>
        /// The latest time that the sources report, or the local time when there are none; it
        /// never goes back before the time reported last.
        /// </summary>
        public DateTime Now()
        {
            var now = timeSourceServices.Select(s => s.Now()).DefaultIfEmpty(DateTime.Now).Max();
            if (now < previousNexusNow)
            {
                now = previousNexusNow;
            }
            previousNexusNow = now;
            return now;
        }
    }
}
