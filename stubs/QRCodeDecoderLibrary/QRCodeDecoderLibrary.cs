// Stand-in for QRCodeDecoderLibrary, part of the QRCodeDecoderLibrary library, which no registry serves.
namespace QRCodeDecoderLibrary
{
    public class QRDecoder
    {
    }
}
