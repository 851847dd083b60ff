namespace DravaFen.Features.DataSync
{
    using MPLATFORMLib;
    using System;

    /// <summary>
    /// Mixer interface
    /// </summary>
    public interface IMixer
    {
        /// <summary>
        /// Sets how many times a second the overlay is drawn.
        /// </summary>
        void SetFrequency(Int32 value);

        /// <summary>
        /// Gets the mixer.
        /// </summary>
        /// <value>
        /// The mixer.
        /// </value>
        IMPlugins Mixer { get; }

        /// <summary>
        /// Close the instance
        /// </summary>
        void Close();

		/// <summary>
		/// Adds an overlay to the mixer
		/// </summary>
		void AddOverlay();
	}
}
