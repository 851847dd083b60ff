using System.Collections.Generic;

using SoldeNia.Core.Features.CodeMeter;

using DravaFen.ViewModels;

namespace DravaFen.Services
{
    /// <summary>
    /// Class that provides values that may be used to determine the behavior (SKU)
    /// of the client application.
    /// </summary>
    public static class SKUService
    {
        /// <summary>
        /// Gets the filename of the application manual.
        /// </summary>
        /// <value>
        /// The filename of the application manual.
        /// </value>
        public static string ManualFilename => "Blackbox Manual.pdf";

        /// <summary>
        /// Gets the title of the application.
        /// </summary>
        /// <value>
        /// The title of the application.
        /// </value>
        public static string ApplicationTitle => "SoldeNia Blackbox";

        /// <summary>
        /// Gets a value indicating whether [show local media capture].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show local media capture]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowLocalMediaCapture => false;

        /// <summary>
        /// Gets a value indicating whether [show inspection].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show inspection]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowInspection => false;

        /// <summary>
        /// Gets the accent light color.
        /// </summary>
        /// <value>
        /// The accent light color.
        /// </value>
        public static System.Windows.Media.Color AccentLightColor { get; }

        /// <summary>
        /// Gets the accent color.
        /// </summary>
        /// <value>
        /// The accent color.
        /// </value>
        public static System.Windows.Media.Color AccentColor { get; }

        /// <summary>
        /// Gets a value indicating whether [show monitor output].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show monitor output]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowMonitorOutput => true;

        /// <summary>
        /// Gets the layout.
        /// </summary>
        /// <value>
        /// The layout.
        /// </value>
        public static string Layout => "";

        /// <summary>
        /// Gets a value indicating whether [skip activation].
        /// </summary>
        /// <value>
        /// <c>true</c> if [skip activation]; otherwise, <c>false</c>.
        /// </value>
        public static bool SkipActivation => true;

        /// <summary>
        /// Gets a value indicating whether this instance is audio enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is audio enabled; otherwise, <c>false</c>.
        /// </value>
        public static bool IsAudioEnabled => true;

        /// <summary>
        /// Gets a value indicating whether [show presets].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show presets]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowPresets => false;

        /// <summary>
        /// Gets a value indicating whether [show rayfin].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show rayfin]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowRayfin => false;

        /// <summary>
        /// Gets a value indicating whether [show sign in].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show sign in]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowSignIn => true;

        /// <summary>
        /// Gets a value indicating whether [use local API].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [use local API]; otherwise, <c>false</c>.
        /// </value>
        public static bool UseLocalAPI => false;

        /// <summary>
        /// Gets a value indicating whether [show administrator settings].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show administrator settings]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowAdminSettings => true;

        /// <summary>
        /// Gets a value indicating whether [show gallery].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show gallery]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowGallery => true;

        /// <summary>
        /// Gets a value indicating whether [show channel sync button].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show channel sync button]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowChannelSyncButton => false;

        /// <summary>
        /// Gets a value indicating whether this instance is timecode enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is timecode enabled; otherwise, <c>false</c>.
        /// </value>
        public static bool IsTimecodeEnabled => false;

        /// <summary>
        /// Gets a value indicating whether this instance is RTSP output.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is RTSP output; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowRTSPOutput => true;

        /// <summary>
        /// Gets a value indicating whether [show named data].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show named data]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowNamedData => true;

        /// <summary>
        /// Gets a value indicating whether [show edge default].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show edge default]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowEdgeDefault => false;

        /// <summary>
        /// Gets a value indicating whether [show overlay].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show overlay]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowOverlay => false;

        /// <summary>
        /// Gets a value indicating whether this instance is data log enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is data log enabled; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowDataLog => false;

        /// <summary>
        /// Gets a value indicating whether [show rayfin only].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show rayfin only]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowRayfinOnly => false;

        /// <summary>
        /// Gets a value indicating whether [h264 enabled].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [h264 enabled]; otherwise, <c>false</c>.
        /// </value>
        public static bool HasGPU_h264 => false;

        /// <summary>
        /// Gets a value indicating whether [use code meter].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [use code meter]; otherwise, <c>false</c>.
        /// </value>
        public static bool UseCodeMeter => true;

        /// <summary>
        /// Gets a value indicating whether the data output is enabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show data output]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowDataOutput => true;

        /// <summary>
        /// Gets a value indicating whether [only rental assets may be downloaded].
        /// </summary>
        /// <value>
        /// <c>true</c> if [only rental assets may be downloaded]; otherwise, <c>false</c>.
        /// </value>
        public static bool AllowOnlyRentalAssets => false;

        /// <summary>
        /// Gets a value indicating whether the video sync is shown.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show video sync]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowVideoSync => false;

        /// <summary>
        /// Gets a value indicating whether the network factor is shown.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show network].
        /// </value>
        public static bool ShowNetworkFactor => false;

        /// <summary>
        /// Gets the number of inputs.
        /// </summary>
        /// <value>
        /// The number of inputs.
        /// </value>
        public static int NumberOfInputs => 1;

        /// <summary>
        /// Gets a value indicating whether the video output is shown.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show video output]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowVideoOutput => true;

        /// <summary>
        /// Gets a value indicating whether [programmed eventing may be used].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show eventing]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowEventing => false;

        /// <summary>
        /// Gets a value indicating whether [show streaming].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show streaming]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowStreaming => true;

        /// <summary>
        /// Gets a value indicating whether [show update button].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show update button]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowUpdateButton => true;

        /// <summary>
        /// Gets a value indicating whether [show eyeball].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show eyeball]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowEyeball => false;

        /// <summary>
        /// Gets the application abbrev.
        /// </summary>
        /// <value>
        /// The application abbrev.
        /// </value>
        public static string ApplicationAbbrev => "Blackbox";

        /// <summary>
        /// Gets a value indicating whether [show blackbox].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show blackbox]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowBlackbox => true;

        /// <summary>
        /// Gets a value indicating whether [show orphie].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show orphie]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowOrphie => false;

        /// <summary>
        /// Gets a value indicating whether [show sea view].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show sea view]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowSeaView => false;

        /// <summary>
        /// Gets a value indicating whether [show screen capture].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show screen capture]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowScreenCapture => true;

        /// <summary>
        /// Gets the codemeter product code.
        /// </summary>
        /// <value>
        /// The codemeter product code.
        /// </value>
        public static IEnumerable<uint> CodemeterProductCode { get; }

        /// <summary>
        /// Gets the container.
        /// </summary>
        /// <value>
        /// The container.
        /// </value>
        public static string Container => "quaveto";

        /// <summary>
        /// Gets a value indicating whether [video log in data] is enabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [video log in data]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowDataInput => true;

        /// <summary>
        /// Gets a value indicating whether [RD emulator is enabled].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [RD emulator is enabled]; otherwise, <c>false</c>.
        /// </value>
        public static bool IsRDIEnabled => false;

        /// <summary>
        /// Gets a value indicating whether [audio chat].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [audio chat]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowAudioChat => true;

        /// <summary>
        /// Gets a value indicating whether [dive plan].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [dive plan]; otherwise, <c>false</c>.
        /// </value>
        public static bool ShowDivePlan => false;

        /// <summary>
        /// Gets a value indicating whether profiles are saved across sessions via MAPI.
        /// </summary>
        /// <value>
        ///   <c>true</c> if profiles are saved across sessions; otherwise, <c>false</c>.
        /// </value>
        public static bool UseProfiles => false;
    }
}
