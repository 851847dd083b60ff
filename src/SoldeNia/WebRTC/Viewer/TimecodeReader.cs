using GalaSoft.MvvmLight;
using MPLATFORMLib;
using SoldeNia.Core.Interfaces;
using System;

namespace SoldeNia.WebRTC.Viewer
{
    /// <summary>
    /// Provides time source functionality for timecode
    /// </summary>
    public class TimecodeReader : ObservableObject, ITimeSourceService
    {
        /// <summary>
        /// The live source whose timecodes are read.
        /// </summary>
        readonly MLiveClass mLiveClass;

        bool isStarted;
        /// <summary>
        /// Holds its default value until something assigns a timecode.
        /// </summary>
        DateTime timecode;

        /// <summary>
        /// Gets the timecode
        /// </summary>
        public DateTime Timecode => timecode;

        /// <summary>
        /// Reads the timecodes of the live source.
        /// </summary>
        public TimecodeReader(MLiveClass mLiveClass)
        {
            this.mLiveClass = mLiveClass;
            mLiveClass.TimecodeReceived += MLiveClass_TimecodeReceived;
        }

        /// <summary>
        /// Keeps the live source's timecode while started.
        /// </summary>
        private void MLiveClass_TimecodeReceived(object sender, DateTime e)
        {
            if (isStarted)
            {
                Set(nameof(Timecode), ref timecode, e);
            }
        }

        /// <summary>
        /// Gets the current date and time
        /// </summary>
        /// <returns></returns>
        public DateTime Now()
        {
            return Timecode;
        }

        /// <summary>
        /// Starts the date service
        /// </summary>
        public void Start()
        {
            // Only the flag changes here; the timecode handler keeps timecodes while it is set.
            isStarted = true;
        }

        /// <summary>
        /// Stops the date service
        /// </summary>
        public void Stop()
        {
            // Clearing the flag leaves the last timecode in place, so Now keeps returning it.
            isStarted = false;
        }
    }
}
