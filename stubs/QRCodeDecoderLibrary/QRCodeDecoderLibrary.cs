// Stand-in for QRCodeDecoderLibrary, part of the QRCodeDecoderLibrary library, which no registry serves.
namespace QRCodeDecoderLibrary
{
    /// <summary>
    /// Reads QR codes from images. Hands on to ZXing.Net.
    /// </summary>
    public class QRDecoder
    {
        private readonly ZXing.BarcodeReaderGeneric reader = new ZXing.BarcodeReaderGeneric
        {
            Options = { PossibleFormats = [ZXing.BarcodeFormat.QR_CODE], TryHarder = true },
        };

        /// <summary>
        /// Reads the QR code in a 24-bit BMP image; null when it holds none.
        /// </summary>
        public string ImageDecoder(byte[] bmp)
        {
            var offset = BitConverter.ToInt32(bmp, 10);
            var width = BitConverter.ToInt32(bmp, 18);
            var height = BitConverter.ToInt32(bmp, 22);
            var stride = (width * 3 + 3) & ~3;
            var rows = new byte[width * 3 * Math.Abs(height)];
            for (var y = 0; y < Math.Abs(height); y++)
            {
                // Rows are stored bottom-up when the height is positive.
                var source = offset + (height > 0 ? Math.Abs(height) - 1 - y : y) * stride;
                Array.Copy(bmp, source, rows, y * width * 3, width * 3);
            }
            var luminance = new ZXing.RGBLuminanceSource(rows, width, Math.Abs(height), ZXing.RGBLuminanceSource.BitmapFormat.BGR24);
            return reader.Decode(luminance)?.Text;
        }
    }
}
