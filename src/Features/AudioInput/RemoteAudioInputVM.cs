/*
 * Exposes an audio file source, a started flag and an open command as get-only properties for
 * binding.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using DravaFen.Features.Cloud;
using DravaFen.Features.ClientIO;
using DravaFen.ViewModels;
using SymeBex.Services;
using SymeBex.SoldeNiaLive.Models;
using System.IO.Ports;
using MPLATFORMLib;

namespace DravaFen.Features.AudioInput;

public class RemoteAudioInputVM
{
    private RelayCommand openCmd;

    public bool IsStarted { get; }

    public MFileClass AudioInput { get; }
    public RelayCommand OpenCmd { get; }
}
