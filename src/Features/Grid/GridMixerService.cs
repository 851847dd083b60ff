/*
 * Holds the preview inputs and an MMixerClass mixer together with grid row and column counts,
 * their converters and a preview flag. PreviewCmd exposes the preview command for binding.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using MPLATFORMLib;
using DravaFen.Features.Rayfin;
using SymeBex.SoldeNiaLive.Models;
using System.Collections.Generic;
using System.Windows.Controls;

namespace DravaFen.Features.Grid
{
    public class GridMixerService : ObservableObject
    {
        private readonly IEnumerable<SoldeNiaPreview> inputs;
        private readonly MMixerClass mixer;

        private GridColumnConverter columnConverter;
        private int columns;
        private bool isPreviewing;
        private RelayCommand previewCmd;
        private GridRowConverter rowConverter;
        private int rows;

        public RelayCommand PreviewCmd => previewCmd;
    }
}
