namespace DravaFen.Features.MediaCaptureWizard
{
    /// <summary>
    /// Has no state or members yet.
    /// </summary>
    public class MediaReviewService
    {
        public MediaReviewService()
        {
        }
    }
}
