/*
 * Holds a file source, exposed through its MFileClass base type, together with an audio writer and
 * a timer, and reports a started state through IsStarted and an IsStartedChanged event carrying a
 * nullable flag.
 */
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight;
using Microsoft.Win32;
using NAudio.Wave;
using SoldeNia.Core.Interfaces;
using DravaFen.Features.Cloud;
using DravaFen.Services;
using DravaFen.ViewModels;
using SymeBex.SoldeNiaLive.Models;
using System;
using System.Timers;
using System.Windows;
using SymeBex.Interfaces;
using SymeBex.SoldeNiaLive.ViewModels;
using MPLATFORMLib;

namespace DravaFen.Features.AudioInput;

public class RemoteAudioInputService
{
    private readonly SoldeNiaFileClass mFileClass;
    private MWriterClass audioWriter;
    private bool isStarted;
    private System.Timers.Timer timer;

    public event EventHandler<bool?> IsStartedChanged;

    public bool IsStarted => isStarted;

    public MFileClass MFileClass => mFileClass;
}
