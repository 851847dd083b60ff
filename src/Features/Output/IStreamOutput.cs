namespace DravaFen.Features.Output
{
    using System.Threading.Tasks;

    /// <summary>
    /// Describes a StreamOutput.
    /// </summary>
    public interface IStreamOutput
    {
        /// <summary>
        /// Starts the asynchronous.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns></returns>
        Task StartAsync(object input);
        /// <summary>
        /// Stops the asynchronous.
        /// </summary>
        /// <returns></returns>
        Task StopAsync();
        /// <summary>
        /// Occurs when [is started changed].
        /// </summary>
        event System.EventHandler<bool> IsStartedChanged;
        /// <summary>
        /// Gets a value indicating whether this instance is started.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is started; otherwise, <c>false</c>.
        /// </value>
        bool IsStarted { get; }
    }
}
