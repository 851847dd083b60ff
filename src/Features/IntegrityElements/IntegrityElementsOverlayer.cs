/*
 * Holds the text lines, the preview and the character-generator overlay for integrity elements,
 * with constants of 35 for the most lines and 30 for the line height.
 */
using MLCHARGENLib;
using DravaFen.API.Interfaces;
using SymeBex.SoldeNiaLive.ViewModels;

namespace DravaFen.Features.IntegrityElements
{
    public class IntegrityElementsOverlayer : IIntegrityElementsOverlayer
    {
        private const int MaxLine = 35;

        private const int LineHeight = 30;

        private readonly PreviewVM preview;
        private readonly CoMLCharGenClass overlay;

        public string[] OverlaysText { get; set; }
    }
}
