/*
 * A stream input view model for the camera, built on EthernetInputVM and marked as a setting with
 * an id. It exposes the encoder, resolution, bitrate and buffer bounds as read-only values over
 * private fields, alongside commands for connecting, restarting the stream and the quality levels.
 * Most members carry JsonIgnore, so besides the base class's members only SelectedEncoder,
 * BufferMin and BufferMax are written when Newtonsoft.Json serializes it.
 */
using System.Collections.Generic;
using System.Reflection;
using GalaSoft.MvvmLight.CommandWpf;
using Newtonsoft.Json;
using SoldeNia.Standard.Interfaces;
using DravaFen.Features.EthernetInput;
using SymeBex.SoldeNiaLive.Models;

namespace DravaFen.Features.Rayfin
{
    [Obfuscation(Exclude = true)]
    public class RayfinRTSPInputVM : EthernetInputVM, ISetting, IId
    {
        #region private
        private readonly double defaultBufferMax;
        private readonly double defaultBufferMin;
        private readonly SoldeNiaFileClass mFileClass;
        private readonly RayfinRentalAssets rayfinRentalAssets;
        private readonly RestHelper restHelper;
        private double bufferMax;
        private double bufferMin;
        private RelayCommand connectCmd;
        private RelayCommand highCmd;
        private RelayCommand lowCmd;
        private RelayCommand mediumCmd;
        private RelayCommand restartRtspCmd;
        private int rtspBitrate;
        private string rtspEncoder;
        private string rtspResolution;
        private string selectedEncoder;
        private RelayCommand setQualityCmd;
        private RelayCommand ultraCmd;
        #endregion

        /// <summary>
        /// Passes the id to EthernetInputVM; no field is set here, so each field keeps its type's
        /// default until something else assigns it.
        /// </summary>
        public RayfinRTSPInputVM(int id) : base(id)
        {
        }

        #region public

        #region properties
        [JsonIgnore]
        public string RTSPEncoder => rtspEncoder;

        /// <summary>
        /// Unlike RTSPEncoder this one has no JsonIgnore, so it is written out with the input.
        /// </summary>
        public string SelectedEncoder => selectedEncoder;

        [JsonIgnore]
        public RelayCommand SetQualityCmd { get; }

        public double BufferMin => bufferMin;
        [JsonIgnore]
        public string RtspResolution => rtspResolution;

        [JsonIgnore]
        public IEnumerable<string> Encoders { get; }

        [JsonIgnore]
        public RelayCommand UltraCmd { get; }

        #endregion

        #region methods
        [JsonIgnore]
        public RelayCommand ConnectCmd { get; }

        public override string ToString()
        {
            return "Rayfin";
        }
        #endregion

        [JsonIgnore]
        public RelayCommand RestartRtspCmd { get; }

        public double BufferMax => bufferMax;

        [JsonIgnore]
        public RelayCommand MediumCmd { get; }

        [JsonIgnore]
        public RelayCommand HighCmd { get; }

        #endregion
        [JsonIgnore]
        public int RTSPBitrate => rtspBitrate;

        [JsonIgnore]
        public RelayCommand LowCmd { get; }
    }
}
