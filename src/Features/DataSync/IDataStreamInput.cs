using System;
using System.Threading.Tasks;
using System.Drawing;
using DravaFen.ViewModels;
using SoldeNia.Core.Models;
using SoldeNia.Standard.Enum;
namespace DravaFen.Features.DataSync
{
    /// <summary>
    /// Interface for data stream input types
    /// </summary>
    public interface IDataStreamInput
	{   
		/// <summary>
		/// Gets the type of the transmission.
		/// </summary>
		/// <value>
		/// The type of the transmission.
		/// </value>
		TransmissionTypes TransmissionType { get; }

		/// <summary>
		/// Occurs when [connected].
		/// </summary>
		event EventHandler Connected;

		/// <summary>
		/// Sets the name.
		/// </summary>
		/// <param name="name">The name.</param>
		void SetName(string name);

		/// <summary>
		/// Locks the resolution.
		/// </summary>
		/// <param name="resolution">The resolution.</param>
		void LockResolution(Size resolution);
		/// <summary>
		/// Gets a value indicating whether this instance is data embedded.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is data embedded; otherwise, <c>false</c>.
		/// </value>
		bool IsDataEmbedded { get; set; }

		/// <summary>
		/// Gets or sets the embedded data rate.
		/// </summary>
		/// <value>
		/// The embedded data rate.
		/// </value>
		int EmbeddedDataFrequency { get; set; } 

		/// <summary>
		/// Occurs when [disconnected].
		/// </summary>
		event EventHandler Disconnected;

		/// <summary>
		/// Gets the address.
		/// </summary>
		/// <returns></returns>
		string GetAddress();
		/// <summary>
		/// Stops this instance.
		/// </summary>
		/// <returns></returns>
		Task StopAsync();
		/// <summary>
		/// Restarts the input.
		/// </summary>
		/// <returns></returns>
		Task RestartInput();

		/// <summary>
		/// Starts the specified address.
		/// </summary>
		/// <param name="address">The address.</param>
		/// <returns></returns>
		Task StartAsync(string address);
    }
}
