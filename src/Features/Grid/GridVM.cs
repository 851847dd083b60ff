/*
 * Holds the preview tiles laid out in the grid and an automatic-alignment flag. Adding, removing
 * or replacing tiles, or any tile's preview changing its parameter-set focus, leads to one shared
 * handler that sets IsAutoAlign to false. In this way, manual changes to the layout switch
 * automatic alignment off.
 */
using GalaSoft.MvvmLight;
using SymeBex.Interfaces;
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace DravaFen.Features.Grid;

public partial class GridVM : ObservableObject
{
    private readonly IDispatcher dispatcher;

    private bool isAutoAlign;
    public ObservableCollection<SymeBex.SubCUI.Controls.SnapItem> SnapItems { get; private set; }

    /// <summary>
    /// Its arguments are optional, so the other handlers can call it with none; with no arguments
    /// this overload is the only match.
    /// </summary>
    private void SnapPreviewVMs_CollectionChanged(object? sender = null, EventArgs __ = null)
    {
        IsAutoAlign = false;
    }
    
    private void PreviewVM_IsParameterSetFocusChanged(object? sender, bool? __)
    {
        SnapPreviewVMs_CollectionChanged();
    }
    
    public bool IsAutoAlign
    {
        get => isAutoAlign;
        set => Set(ref isAutoAlign, value);
    }

    /// <summary>
    /// The collection event binds to this overload, because its NotifyCollectionChangedEventArgs
    /// parameter matches the delegate exactly.
    /// </summary>
    private void SnapPreviewVMs_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs __)
    {
        SnapPreviewVMs_CollectionChanged();
    }
    
    public ObservableCollection<SnapPreviewVM> SnapPreviewVMs { get; }

    /// <summary>
    /// Lays out the previews; a change to them turns automatic alignment off.
    /// </summary>
    public GridVM(IDispatcher dispatcher, IEnumerable<SnapPreviewVM> snapPreviewVMs)
    {
        this.dispatcher = dispatcher;
        // Copies the injected sequence, so only changes made to this collection raise
        // CollectionChanged.
        SnapPreviewVMs = new ObservableCollection<SnapPreviewVM>(snapPreviewVMs);
        SnapPreviewVMs.CollectionChanged += SnapPreviewVMs_CollectionChanged;
        // Focus handlers are attached only to the tiles present at construction; a tile added
        // later changes alignment only through the collection event.
        foreach (var snapPreviewVM in SnapPreviewVMs)
        {
            snapPreviewVM.Preview.IsParameterSetFocusChanged += PreviewVM_IsParameterSetFocusChanged;
        }
    }
}
