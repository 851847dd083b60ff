namespace DravaFen.API.Interfaces
{
    /// <summary>
    /// Takes framegrabs during an inspection.
    /// </summary>
    public interface IInspectionFramegrabService
    {
        /// <summary>
        /// Takes a framegrab and gives the path it was saved to.
        /// </summary>
        Task<string> TakeFramegrabAsync();
    }
}
