/*
 * Holds named text values in an observable dictionary for binding, alongside a per-key timestamp
 * dictionary, a cleanup timer and two TimeSpan fields; DataChanged hands a key-value dictionary to
 * listeners.
 */
using GalaSoft.MvvmLight;

using SymeBex.Extras;

using System;
using System.Collections.Generic;
using System.Timers;
using Timer = System.Timers.Timer;

namespace DravaFen.Features.Rayfin
{
    public class RayfinDefinedDataVM : ObservableObject
    {
        private readonly Timer cleanupTimer;

        private readonly Dictionary<string, DateTime> dataTimestamps;

        private readonly RayfinNetworkVM networkVM;

        private readonly TimeSpan tts;

        private readonly TimeSpan ttl;

        public ObservableDictionary<string, string> Data { get; }

        public event EventHandler<IDictionary<string, string>> DataChanged;
    }
}
