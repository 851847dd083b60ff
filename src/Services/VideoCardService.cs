namespace DravaFen.Services
{
    /// <summary>
    /// Only the Quadro flag is exposed; it is set at construction and never changes afterwards.
    /// </summary>
    public class VideoCardService
    {

        /// <summary>
        /// Gets a value indicating whether the specified GPU is a Quadro GPU.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is quadro; otherwise, <c>false</c>.
        /// </value>
        public bool IsQuadro { get; }
    }
}
