using SoldeNia.Core.Features;
using SoldeNia.Core.Interfaces;
using DravaFen.Features.DataRouting;
using DravaFen.Features.DataSync;
using DravaFen.Features.Overlay;
using DravaFen.ViewModels;
using SymeBex;
using SymeBex.Attributes;
using SymeBex.Factories;
using SymeBex.Interfaces;
using SymeBex.Services;
using SymeBex.Settings;
using SymeBex.Settings.Interfaces;
using SymeBex.SoldeNiaLive.Factories;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using SymeBex.SoldeNiaLive.ViewModels;
using SymeBex.SubCUI;
using SymeBex.SubCUI.Interfaces;
using SymeBex.ViewModels;
using System.Reflection;
using SymeBex.Services;
using DravaFen.Features.Data;
using DravaFen.Distribution.Main;
using RTSPResolver;
using SymeBex.SoldeNiaLive.Services;
using SymeBex;
using DevExpress.Mvvm.Native;

namespace DravaFen.Factories;

public static class OverlayVMFactory
{
    [Obfuscation()]
    public static ISettingsService GetSettingsService()
    {
        var oSettings = new SubCXDoc(Settings.Paths.SettingsPaths.GetOverlaySettingsPath());
        return oSettings;
    }
}
