using MLCHARGENLib;
using MPLATFORMLib;
using QRCoder;
using SoldeNia.Core.Interfaces;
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
    /// Draws the relayed data as a QR code over the mixer's video, at the frequency set.
    /// </summary>
    public DataMixer(MMixerClass mixer, DataRelayService dataOutput)
    {
        this.mixer = mixer;
        this.dataOutput = dataOutput;
        qrCodeOverlay = new CoMLCharGenClass();
        qrGenerator = new QRCodeGenerator();
        qrId = nameof(DataMixer);
        encodeTimer = new System.Timers.Timer(1000);
        encodeTimer.Elapsed += EncodeTimer_Elapsed;
        encodeTimer.Start();
        mixer.FrameProcessed += Mixer_FrameProcessed;
    }

    /// <summary>
    /// The character generator that draws the QR code.
    /// </summary>
    public CoMLCharGenClass Overlay => qrCodeOverlay;

    /// <summary>
    /// Encodes the data this many times a second.
    /// </summary>
    public void SetFrequency(int value)
    {
        encodeTimer.Interval = 1000.0 / value;
    }

    /// <summary>
    /// Puts the character generator onto the mixer, once.
    /// </summary>
    public void AddOverlay()
    {
        if (!overlayAdded)
        {
            mixer.PluginsAdd(qrCodeOverlay, 0);
            overlayAdded = true;
        }
    }

    /// <summary>
    /// Stops encoding and takes the character generator off the mixer.
    /// </summary>
    public void Close()
    {
        encodeTimer.Stop();
        mixer.FrameProcessed -= Mixer_FrameProcessed;
        if (overlayAdded)
        {
            mixer.PluginsRemove(qrCodeOverlay);
            overlayAdded = false;
        }
    }

    /// <summary>
    /// Draws text as a QR code of QrCodeSize pixels, as a BMP image.
    /// </summary>
    internal static byte[] DrawQrCode(QRCodeGenerator generator, string text)
    {
        using var code = generator.CreateQrCode(text, QRCodeGenerator.ECCLevel.M);
        return new BitmapByteQRCode(code).GetGraphic(Math.Max(1, QrCodeSize / code.ModuleMatrix.Count));
    }

    /// <summary>
    /// On the first frame after the encode flag was set, draws the latest relayed data (or
    /// DefaultData when there is none, cut to MaxDataLength characters).
    /// </summary>
    private void Mixer_FrameProcessed(object sender, EventArgs e)
    {
        if (!encodeFlag)
        {
            return;
        }
        encodeFlag = false;
        var data = dataOutput.LatestData;
        var text = string.IsNullOrEmpty(data) ? DefaultData : data[..Math.Min(data.Length, MaxDataLength)];
        qrCodeOverlay.ShowImage(qrId, DrawQrCode(qrGenerator, text));
    }

    /// <summary>
    /// Only sets a flag; the encoding itself runs on the next frame or pass that checks the flag,
    /// which keeps the timer thread out of the mixer.
    /// </summary>
    private void EncodeTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
        encodeFlag = true;
    }
}
