/*
 * Chooses which picture taker stills come from, and acts as a picture taker itself by passing each
 * request on to the selected one. The view reads the choice through SelectedPictureTaker, its name
 * and a change event.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Newtonsoft.Json;
using SoldeNia.Standard.Interfaces;
using DravaFen.API.Interfaces;
using DravaFen.Features.Rayfin;
using DravaFen.Services;
using SymeBex.Attributes;
using SymeBex.SoldeNiaLive.Services;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace DravaFen.Features.Stills
{
    [Obfuscation(Exclude = true)]
    public class PictureSourceSelectionService : ObservableObject, IAsyncPictureTaker, ISetting, IId
    {
        private readonly InputMonitorService inputMonitorService;

        private RelayCommand selectCmd;
        /// <summary>
        /// TakePictureAsync reads this on each call, so a change of selection applies to the next
        /// still.
        /// </summary>
        private IAsyncPictureTaker selectedPictureTaker;

        private bool wasRayfinOnFramegrab;


        public event EventHandler<IAsyncPictureTaker> SelectedPictureTakerChanged;

        [JsonIgnore]
        public IAsyncPictureTaker SelectedPictureTaker => selectedPictureTaker;

        [PrimaryKey]
        public int Id { get; set; }


        [JsonIgnore]
        public RelayCommand SelectCmd => selectCmd;

        [JsonIgnore]
        public IEnumerable<IAsyncPictureTaker> PictureTakers { get; }

        /// <summary>
        /// Takes the still through the selected picture taker.
        /// </summary>
        public Task<byte[]> TakePictureAsync() => selectedPictureTaker.TakePictureAsync();

        public string SelectedPictureTakerName { get; set; }
    }
}
