/*
 * Links the priority video service with the camera detection service by keeping both references
 * and subscribing to the priority video service's PropertyChanged in the constructor. Each of the
 * three handlers only writes an empty line to the console.
 */
using GalaSoft.MvvmLight;

using DravaFen.Services;

using SymeBex.SoldeNiaLive.ViewModels;

using System;
using System.Runtime.CompilerServices;

namespace DravaFen.Features.Rayfin
{
    public class RayfinInputSelectedService
    {
        private readonly PriorityVideoService priorityVideoService;

        private readonly RayfinDetectionService rayfinDetection;        

        public RayfinInputSelectedService(PriorityVideoService priorityVideoService, RayfinDetectionService rayfinDetection)
        {
            this.priorityVideoService = priorityVideoService;
            this.rayfinDetection = rayfinDetection;
            // The priority video service now holds a reference to this object through the handler
            // for as long as it lives.
            priorityVideoService.PropertyChanged += PriorityVideoService_PropertyChanged;
        }

        private void PriorityVideoService_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) =>             Console.WriteLine();

        private void Ims_SelectedInputTypeChanged(object sender, SymeBex.SoldeNiaLive.Interfaces.IPreviewInputVM e) => Console.WriteLine();

        private void InputService_IsStartedChanged(object sender, bool? e) => Console.WriteLine();
    }
}
