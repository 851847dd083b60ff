/*
 * Tracks the camera's current and latest ROM versions and download state as read-only bindable
 * values, with NewRomAvailable to announce a new version. VersionNumberPattern is the format these
 * version strings are matched against.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Threading;

using SoldeNia.Core.Desktop.Messaging.Interfaces;
using SoldeNia.Core.Models;

using DravaFen.Services;

using SymeBex.Extensions;
using SymeBex.Interfaces;
using SymeBex.SoldeNiaLive.ViewModels;

using System;
using System.Collections.Generic;

namespace DravaFen.Features.Rayfin
{
    public class RayfinRomService : ObservableObject
    {
        private const string RomFolder = "SoldeNiaSoftwareUpdate/Rom";

        private const string VersionNumberPattern = @"(\d+)\.(\d+)\.(\d+)(?:\.(\d+))?";

        private readonly string container;

        private readonly SoldeNiaVersion defaultVersion;

        private readonly IDialogService dialog;

        private readonly IDispatcher dispatcher;

        private readonly EnvironmentService envService;

        private readonly SoldeNiaVersion myVersion;

        private string currentVersion;

        private int downloadProgress;

        private RelayCommand downloadRomCmd;

        private bool hasDownloadFailed;

        private bool isDownloading;

        private bool isUpdateAvailable;

        private string latestVersion;

        public bool HasDownloadFailed => hasDownloadFailed;

        public bool IsUpdateAvailable => isUpdateAvailable;

        public string CurrentVersion => currentVersion;

        public event EventHandler<SoldeNiaVersion> NewRomAvailable;

        public string LatestVersion => latestVersion;

        public Dictionary<ValueTuple<string, SoldeNiaVersion>, SoldeNiaVersion> MatchedRayfinVersion { get; }

        public bool IsDownloading => isDownloading;

        public RelayCommand DownloadRomCmd { get; }

        public int DownloadProgress => downloadProgress;
    }
}
