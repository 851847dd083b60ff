namespace DravaFen.Features.MediaCaptureWizard
{
    /// <summary>
    /// Has no state or members.
    /// </summary>
    public class MediaReviewService
    {
        public MediaReviewService()
        {
        }
    }
}
