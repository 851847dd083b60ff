/*
 * Keeps what is needed to overlay Nexus fields on a channel's preview: a character-generator
 * object, layouts, a map from key strings to overlay fields, the selected layout id, and the
 * channel id and name. It also declares two GDI functions, one that makes bitmaps and one that
 * frees GDI objects.
 */
using MLCHARGENLib;
using NexusServer;
using SoldeNia.Core.Interfaces;
using SymeBex.SoldeNiaLive.ViewModels;
using System;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Timers;

namespace DravaFen.Features.Nexus
{
    public class NexusOverlayer : INexusOverlay
    {
        private readonly List<Layout> layouts;
        private readonly CoMLCharGenClass overlay;
        private readonly Dictionary<string, OverlayField> overlayKeys;
        private readonly PreviewVM preview;

        private string channelId;
        private string channelName;

        private IEnumerable<OverlayField> fields;
        private Guid selectedLayout;

        /// <summary>
        /// Draws the overlay over the channel's preview.
        /// </summary>
        public NexusOverlayer(PreviewVM preview)
        {
            this.preview = preview;
        }

        public void SetOverlayFields(IEnumerable<OverlayField> fields)
        {
            // Stores the caller's sequence itself, not a copy, so a lazy query runs again each
            // time it is enumerated.
            this.fields = fields;
        }

        /// <summary>
        /// A handle from CreateBitmap must be freed with DeleteObject, which is declared below.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "CreateBitmap")]
        public static extern IntPtr CreateBitmap(int nWidth, int nHeight, uint cPlanes, uint cBitsPerPel, IntPtr lpvBits);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        public string ChannelName => channelName;

    }
}
