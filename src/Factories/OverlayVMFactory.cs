/*
 * Creates the settings service: each call to GetSettingsService returns a new SubCXDoc opened on
 * the overlay settings path, so two callers get two separate objects over the same path.
 */
using SoldeNia.Core.Features;
using SoldeNia.Core.Interfaces;
using DravaFen.Features.DataRouting;
using DravaFen.Features.DataSync;
using DravaFen.ViewModels;
using SymeBex;
using SymeBex.Attributes;
using SymeBex.Factories;
using SymeBex.Interfaces;
using SymeBex.Services;
using SymeBex.Settings;
using SymeBex.Settings.Interfaces;
using SymeBex.SoldeNiaLive.Interfaces;
using SymeBex.SoldeNiaLive.Models;
using SymeBex.SoldeNiaLive.ViewModels;
using SymeBex.SubCUI;
using SymeBex.ViewModels;
using System.Reflection;
using DravaFen.Features.Data;
using SymeBex.SoldeNiaLive.Services;

namespace DravaFen.Factories;

public static class OverlayVMFactory
{
    [Obfuscation()]
    public static ISettingsService GetSettingsService()
    {
        return new SubCXDoc(Settings.Paths.SettingsPaths.GetOverlaySettingsPath());
    }
}
