/*
 * Holds the command words a Coabis command can use as lowercase string constants. It also keeps a
 * list of command strings, two recorder references and a still-taking view model, and exposes an
 * anomaly status that only this class can set.
 */
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using System.Collections.Generic;
using DravaFen.Features.Recording;
using DravaFen.Features.Stills;

namespace SymeBex.DVR.Models
{
    /// <summary>
    /// Models a Coabis command
    /// </summary>
    public class CoabisInterpretation
    {
        const string a = "a";
        /// <summary>
        /// Several verbs have synonyms, such as start_recording next to record and clipstart, and
        /// take_still next to still.
        /// </summary>
        const string anom = "anom";
        /// <summary>
        /// These are compile-time constants, so each verb is spelled in one place and a change here
        /// applies wherever the constant is used.
        /// </summary>
        const string clipstart = "clipstart";
        const string clipstatus = "clipstatus";
        const string clipstop = "clipstop";
        const string close = "close";
        const string get = "get";
        const string load = "load";
        const string open = "open";
        const string record = "record";
        const string recording_path = "recording_path";
        const string recording_prefix = "recording_prefix";
        const string save = "save";
        const string set = "set";
        const string start_recording = "start_recording";
        const string status = "status";
        const string still = "still";
        const string stop = "stop";
        const string stop_recording = "stop_recording";
        const string store_path = "store_path";
        const string store_prefix = "store_prefix";
        const string take_still = "take_still";
        const string update_status = "update_status";

        /// <summary>
        /// readonly fixes only the list reference once it is set; items can still be added or
        /// removed.
        /// </summary>
        readonly List<string> soldeNiaCommands;

        /// <summary>
        /// Two fields of the same recorder type let the anom and record paths point at different
        /// recorder objects.
        /// </summary>
        readonly SoldeNiaRecorder anomRecording;
        readonly PictureTakingVM framegrabClass;
        readonly SoldeNiaRecorder recordingClass;

        /// <summary>
        /// Gets the anomaly status
        /// </summary>
        public string AnomalyStatus { get; private set; }
    }
}
