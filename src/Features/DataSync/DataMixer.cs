using LineChart.DataModel;
using MLCHARGENLib;
using MPLATFORMLib;
using QRCoder;
using SoldeNia.Core.Interfaces;
using SymeBex.Encryption;
using SymeBex.Services;
using System.Windows;
using System.Drawing.Imaging;

namespace DravaFen.Features.DataSync;

public class DataMixer : IMixer
{
    /// <summary>
    /// Text used when no data is available to encode.
    /// </summary>
    private const string DefaultData = "No Data";
    /// <summary>
    /// Upper limit on the payload length.
    /// </summary>
    private const int MaxDataLength = 300;
    /// <summary>
    /// QR code size in pixels.
    /// </summary>
    private const int QrCodeSize = 480;
    private readonly DataRelayService dataOutput;
    private readonly MMixerClass mixer;
    private readonly CoMLCharGenClass qrCodeOverlay;
    private readonly QRCodeGenerator qrGenerator;
    private bool encodeFlag;
    private System.Timers.Timer encodeTimer;
    private bool overlayAdded;
    private string qrId;

    public IMPlugins Mixer => mixer;

    /// <summary>
    /// Only sets a flag; the encoding itself runs on the next frame or pass that checks the flag,
    /// which keeps the timer thread out of the mixer.
    /// </summary>
    private void EncodeTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
        encodeFlag = true;
    }
}
