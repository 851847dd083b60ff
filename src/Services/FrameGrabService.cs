using GalaSoft.MvvmLight;

using Microsoft.AspNetCore.SignalR;

using Newtonsoft.Json;

using SoldeNia.Core.Desktop.Messaging;
using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SoldeNia.Core.Features.CodeMeter;
using SoldeNia.Core.Features.MAPI;
using SoldeNia.Standard.Interfaces;
using SoldeNia.Standard.Models;

using DravaFen.API.Interfaces;
using DravaFen.Features;
using DravaFen.Features.AudioInput;
using DravaFen.Features.Data;
using DravaFen.Features.Edge;
using DravaFen.Features.EthernetInput;
using DravaFen.Features.Orphie;
using DravaFen.Features.RDI;
using DravaFen.Features.Rayfin;
using DravaFen.Features.Recording;
using DravaFen.Features.Stills;
using DravaFen.Features.RTSPOutput;
using DravaFen.Models;
using DravaFen.ViewModels;

using SymeBex;
using SymeBex.Attributes;
using SymeBex.Enums;
using SymeBex.Extras;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using SymeBex.SoldeNiaLive.ViewModels;
using SymeBex.SoldeNiaLive.Services;

using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Timers;

namespace DravaFen.Services
{
    /// <summary>
    /// A service that grabs frames from a preview.
    /// </summary>
    /// <seealso cref="ObservableObject" />
    [Obfuscation(Exclude = true)]
    public partial class FrameGrabService
        : ObservableObject
        , IAsyncPictureTaker
        , ISetting
        , IId
    {
        /// <summary>
        /// Backing field for IsJpeg; it defaults to false, so the non-JPEG format applies until it
        /// is set.
        /// </summary>
        private bool isJpeg;

        /// <summary>
        /// Gets a value indicating whether this instance is JPEG.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is JPEG; otherwise, <c>false</c>.
        /// </value>
        public bool IsJpeg => this.isJpeg;

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        [PrimaryKey]
        public int Id { get; set; }

        /// <summary>
        /// Gets the preview from which frames are grabbed.
        /// </summary>
        /// <value>
        /// The preview from which frames are grabbed.
        /// </value>
        [JsonIgnore]
        public PreviewVM Preview { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FrameGrabService"/> class, which grabs
        /// the preview's frames.
        /// </summary>
        /// <param name="preview">The preview.</param>
        public FrameGrabService(PreviewVM preview)
        {
            this.Preview = preview;
        }

        /// <summary>
        /// Grabs the preview's current frame, as a JPEG when IsJpeg is set.
        /// </summary>
        /// <returns>The encoded frame.</returns>
        public Task<byte[]> TakePictureAsync() => this.Preview.GrabFrameAsync(this.isJpeg);
    }
}
