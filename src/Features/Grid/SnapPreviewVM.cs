/*
 * Setting that wraps one preview view model for the snap grid, together with its grid rectangle
 * and snap item. Preview and SnapItem are JsonIgnore'd, so the stored setting carries Id and
 * GridPosition, and the preview is supplied through the constructor each time.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Newtonsoft.Json;
using SoldeNia.Standard.Interfaces;
using DravaFen.API.Interfaces;
using DravaFen.Features.Rayfin;
using DravaFen.Features.RDI;
using DravaFen.Features.Recording;
using SymeBex.Attributes;
using SymeBex.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using SymeBex.SoldeNiaLive.Services;
using System;
using System.Reflection;
using System.Windows;
using Point = System.Windows.Point;

namespace DravaFen.Features.Grid
{
    [Obfuscation(Exclude = true)]
    public class SnapPreviewVM : ObservableObject, ISetting
    {
        private Rect gridPosition;
        private SymeBex.SubCUI.Controls.SnapItem snapItem;

        [PrimaryKey]
        public int Id { get; set; }

        public SnapPreviewVM(SymeBex.SoldeNiaLive.ViewModels.PreviewVM preview)
        {
            Preview = preview;
        }
        public Rect GridPosition => gridPosition;
        [JsonIgnore]
        public SymeBex.SubCUI.Controls.SnapItem SnapItem => snapItem;
        [JsonIgnore]
        public SymeBex.SoldeNiaLive.ViewModels.PreviewVM Preview { get; private set; }

        /// <summary>
        /// Nullable bool, so subscribers can receive a third, unknown state besides started and
        /// stopped.
        /// </summary>
        public event EventHandler<bool?> IsStartedChanged;
    }
}
