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
        /// Takes a plain Int32; this interface sets no range for the value.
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
		/// Adds and Overlay to the mixer
		/// </summary>
		void AddOverlay();
	}
}
