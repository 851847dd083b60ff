namespace DravaFen.Features.RDI
{
    /// <summary>
    /// How repeated stills are captured: from one camera, or as stereo pairs.
    /// </summary>
    public enum RDIType
    {
        Mono,
        Stereo,
    }
}
