using SoldeNia.Core.Models;
using SoldeNia.Standard.Enum;
using SoldeNia.Standard.Models;
using System.Drawing;

namespace DravaFen.Features.Output
{
	/// <summary>
	/// Interface for a Stream Control
	/// </summary>
	public interface IStreamControl
	{
        /// <summary>
        /// Gets or sets the resolution.
        /// </summary>
        /// <value>
        /// The resolution.
        /// </value>
        Size Resolution { get; set; }
        /// <summary>
        /// Gets or sets the frame rate.
        /// </summary>
        /// <value>
        /// The frame rate.
        /// </value>
        double FrameRate { get; set; }

		/// <summary>
		/// Sets the new transmission type with the SelectedServer Url.
		/// </summary>
		/// <param name="transmissionType">Type of the transmission.</param>
		void SetTransmissionType(TransmissionTypes transmissionType);
		/// <summary>
		/// Gets or sets the name of the computer.
		/// </summary>
		/// <value>
		/// The name of the computer.
		/// </value>
		string ComputerName { get; set; }
		/// <summary>
		/// Gets or sets the encoder.
		/// </summary>
		/// <value>
		/// The encoder.
		/// </value>
		string Encoder { get; set; }
		/// <summary>
		/// Gets or sets the bit rate.
		/// </summary>
		/// <value>
		/// The bit rate.
		/// </value>
		int BitRate { get; set; }
		/// <summary>
		/// Gets or sets the selected streamer.
		/// </summary>
		/// <value>
		/// The selected streamer.
		/// </value>
		IStreamOutput SelectedStreamer { get; set; }
		/// <summary>
		/// Gets or sets the selected server.
		/// </summary>
		/// <value>
		/// The selected server.
		/// </value>
		ServerId SelectedServer { get; set; }
		/// <summary>
		/// Gets or sets the presentation.
		/// </summary>
		/// <value>
		/// The presentation.
		/// </value>
		Presentation Presentation { get; set; }
	}
}
